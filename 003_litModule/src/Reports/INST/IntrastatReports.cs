/*
 * Declares three Intrastat reports, each assembled entirely from HRAIS2ReportLayout helpers. Each
 * one gets a title, a block of caption/expression pairs and a list bound to a child collection.
 * The argument lists alternate a caption with a report expression, so their count must stay even.
 * The return report and the invoice specification share one header block through Header, so both
 * always print the same return fields.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace lit.Module.Reports
{
    /// <summary>"1. Intrastat - obrazac": the return's header and its items.</summary>
    public class Intrastat_report : XtraReport
    {
        public Intrastat_report()
        {
            // Title, field block and list are added in this order, which is the order the three
            // calls make for every report here.
            HRAIS2ReportLayout.Title(this, "Intrastat - obrazac");
            Header(this);
            // "Items" is the child collection printed as a list; the 0 before the caption is
            // passed as that list's level, and the rest are caption/expression pairs.
            HRAIS2ReportLayout.List(this, "Items", 0, "Stavke",
                "Redni broj", "[ItemNr]", "Oznaka KN8", "[CN8Code]", "Opis robe", "[GoodsDescription]",
                "Uvjeti isporuke", "[DeliveryTermsCode.Code]", "Vrsta posla", "[NatureOfTransaction.Code]", "Vrsta prijevoza", "[TransportMode.Code]",
                "Zemlja", "[DestinationCountry.a2Code]", "Zemlja podrijetla", "[CountryOfOrigin.a2Code]", "PDV broj", "[VATNumber]",
                "Neto masa", "[NetWeight]", "Količina u dopunskoj jedinici", "[QuantityInSU]", "Fakturirani iznos", "[InvoicedAmount]",
                "Statistička vrijednost", "[StatisticalValue]");
        }

        /// <summary>
        /// Shared by Intrastat_report and intrastat_invoice_specification, so a field added here
        /// appears in both reports.
        /// </summary>
        internal static void Header(XtraReport report)
        {
            // The period is one expression that joins the reference year and month with a hyphen,
            // so the two values print as a single text.
            HRAIS2ReportLayout.Fields(report,
                "LRN", "[LRN]", "Tok robe", "[LookupFlowOfGoods.Code]", "Razdoblje", "[ReferencePeriodYear] + '-' + [ReferencePeriodMonth]",
                "Izvještajna jedinica", "[PSI.Name]", "PDV broj", "[PSI.VATID]", "Deklarant", "[Declarant.Name]",
                "Vrsta izvješća", "[ReportType.Code]", "Datum izvješća", "[Reportdate]", "Registarski broj", "[Registration.RegistrationNumber]",
                "Broj stavaka", "[TotalItems]", "Neto masa", "[TotalNettoMass]", "Fakturirani iznos", "[TotalInvoicedAmount]",
                "Statistička vrijednost", "[TotalStatisticalValue]", "Status", "[CustomsStatus.StatusCode]");
        }
    }

    /// <summary>"Intrastat - specifikacija računa": the return's header and the invoices it was made from.</summary>
    public class intrastat_invoice_specification : XtraReport
    {
        public intrastat_invoice_specification()
        {
            HRAIS2ReportLayout.Title(this, "Intrastat - specifikacija računa");
            // Reuses the return header, so this report is bound to the return, and "Invoices"
            // below is a collection of that return.
            Intrastat_report.Header(this);
            HRAIS2ReportLayout.List(this, "Invoices", 0, "Računi",
                "Broj računa", "[ID]", "Datum", "[Issuedate]", "Prodavatelj", "[SellerSupplierPartyName]", "Kupac", "[BuyerCustomerPartyName]",
                "PDV broj kupca", "[BuyerCustomerPartyVATID]", "Valuta", "[DocumentCurrency.a3Code]", "Uvjeti isporuke", "[DeliveryTermsCode.Code]",
                "Neto masa", "[NetWeight]", "Iznos bez PDV-a", "[TaxExclusiveAmount]");
        }
    }

    /// <summary>"1. Intrastat - račun": an Intrastat invoice and its lines.</summary>
    public class Intrastat_invoice : XtraReport
    {
        public Intrastat_invoice()
        {
            HRAIS2ReportLayout.Title(this, "Intrastat - račun");
            // This report is bound to a single invoice, so its own fields form the header instead
            // of the shared return header.
            HRAIS2ReportLayout.Fields(this,
                "Broj računa", "[ID]", "Datum", "[Issuedate]", "Prodavatelj", "[SellerSupplierPartyName]", "Kupac", "[BuyerCustomerPartyName]",
                "PDV broj kupca", "[BuyerCustomerPartyVATID]", "Valuta", "[DocumentCurrency.a3Code]", "Uvjeti isporuke", "[DeliveryTermsCode.Code]",
                "Zemlja otpreme", "[CountryOfDispatch.a2Code]", "Zemlja odredišta", "[DestinationCountry.a2Code]", "Neto masa", "[NetWeight]",
                "Iznos stavaka", "[LineExtensionAmount]", "Iznos bez PDV-a", "[TaxExclusiveAmount]");
            // Each invoice line gets one row; the commodity and country values come through member
            // paths into related objects.
            HRAIS2ReportLayout.List(this, "InvoiceLine", 0, "Stavke",
                "Opis", "[Description]", "Tarifna oznaka", "[CommodityCode.goodsNomenclatureCode]", "Podrijetlo", "[CountryOfOrigin.a2Code]",
                "Količina", "[InvoicedQuantity]", "Neto masa", "[NetWeight]", "Iznos", "[LineExtensionAmount]", "Iznos bez PDV-a", "[TaxExclusiveAmount]");
        }
    }
}
