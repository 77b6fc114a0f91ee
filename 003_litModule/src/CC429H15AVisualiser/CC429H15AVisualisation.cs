/*
 * Lays out a printable view of an IE429 duties-and-taxes calculation for H1-H5 declarations. The
 * constructor builds a title, then caption/value lines for the reply's header, then two lists: one
 * of the individual duties and taxes and one of the goods shipments. HRAIS2ReportLayout does all
 * the layout work. Each bracketed expression names a path in whatever data object the report is
 * bound to.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace cc429Visualiser
{
    /// <summary>IE429 (calculation of duties and taxes) of an H1-H5 declaration, over the reply's fields.</summary>
    public class CC429H15AVisualisation : XtraReport
    {
        public CC429H15AVisualisation()
        {
            HRAIS2ReportLayout.Title(this, "IE429 - Obračun carine i poreza");
            // The arguments after the report come in pairs: a caption, then the bracketed
            // expression that fills it.
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[BusinessHeader.ImportOperation.LRN]",
                "MRN", "[BusinessHeader.ImportOperation.MRN]",
                "Vrsta deklaracije", "[BusinessHeader.ImportOperation.DeclarationType]",
                "Datum prihvata", "[BusinessHeader.ImportOperation.DeclarationAcceptanceDate]",
                "Carinski ured", "[BusinessHeader.CustomsOffice]",
                "Uvoznik", "[BusinessHeader.Importer.IdentificationNumber]",
                "Ukupno davanja", "[BusinessHeader.CalculationOfTaxes.TotalDutiesAndTaxesAmount]",
                "Dodatno osiguranje", "[BusinessHeader.CalculationOfTaxes.TotalAmountAdditionalGuarantee]");
            // The list expressions are relative to each entry of the named collection, not to the
            // report's root object.
            HRAIS2ReportLayout.List(this, "BusinessHeader.CalculationOfTaxes.DutiesAndTaxes", 0, "Davanja",
                "Vrsta davanja", "[TaxType]", "Iznos", "[PayableTaxAmount]");
            HRAIS2ReportLayout.List(this, "GoodsShipment", 1, "Pošiljke",
                "Broj pošiljke", "[DeclarationGoodsShipmentNumber]", "Fakturirani iznos", "[TotalAmountInvoiced]",
                "Valuta", "[InvoiceCurrency]", "Bruto masa", "[Consignment.GrossMass]");
        }
    }
}
