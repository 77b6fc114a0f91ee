/*
 * Defines three declaration printouts, H1-H5, I1 and I2, which differ only in the header fields
 * and item columns they show. Each constructor calls the shared layout helper in the same order:
 * Title adds the heading band, Fields adds the detail band of caption and value lines for the
 * declaration itself, and List adds a detail report bound to the named item collection, so items
 * print below the header data. No data source is set in these classes; the expressions are
 * resolved against whatever declaration object the report is given.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace lit.Module.Reports
{
    /// <summary>"1 - Osnovni podaci" of an H1-H5 declaration: header data and goods items.</summary>
    public class HRAIS2H1H5BasicData : XtraReport
    {
        public HRAIS2H1H5BasicData()
        {
            HRAIS2ReportLayout.Title(this, "Uvozna deklaracija H1-H5 - osnovni podaci");
            // Fourteen caption and expression pairs give a detail band of 14 × 20 + 5 = 285 units;
            // gross and net mass are read from the declaration itself here.
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[LRN]", "MRN", "[MRN]", "Datum", "[IssueDate]",
                "Vrsta deklaracije", "[DeclarationType.Code]", "Vrsta dodatne deklaracije", "[AdditionalDeclarationType.Code]",
                "Carinski ured", "[CustomsOffice.ReferenceNumber]", "Uvoznik", "[Importer.Name]", "Deklarant", "[Declarant.Name]",
                "Zastupnik", "[Representative.Name]", "Fakturirani iznos", "[GoodsShipment.TotalAmountInvoiced]",
                "Valuta", "[GoodsShipment.InvoiceCurrency.a3Code]", "Bruto masa", "[GrossMass]", "Neto masa", "[NetMass]",
                "Status", "[CustomsStatus.StatusCode]");
            // Item lines are indented 20, so values start at 270 and are 380 wide, still ending at
            // 650 like the header values above them.
            HRAIS2ReportLayout.List(this, "HRAIS2H1H5GoodsShipmentItem", 0, "Stavke",
                "Broj stavke", "[DeclarationGoodsItemNumber]", "Tarifna oznaka", "[CommodityCode.goodsNomenclatureCode]",
                "Naziv robe", "[DescriptionOfGoods]", "Podrijetlo", "[CountryOfOrigin.a2Code]", "Bruto masa", "[GrossMass]",
                "Neto masa", "[NetMass]", "Iznos", "[ItemAmountInvoiced]", "Carinska vrijednost", "[CustomsValue]");
        }
    }

    /// <summary>"1 - Osnovni podaci" of an I1 declaration: header data and goods items.</summary>
    public class HRAIS2I1BasicData : XtraReport
    {
        public HRAIS2I1BasicData()
        {
            HRAIS2ReportLayout.Title(this, "Deklaracija I1 - osnovni podaci");
            // Twelve pairs give a 245-unit band; unlike H1-H5, gross mass comes from GoodsShipment
            // and there is no net mass or additional declaration type.
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[LRN]", "MRN", "[MRN]", "Datum", "[IssueDate]",
                "Vrsta deklaracije", "[DeclarationType.Code]", "Carinski ured", "[CustomsOffice.ReferenceNumber]",
                "Uvoznik", "[Importer.Name]", "Deklarant", "[Declarant.Name]", "Zastupnik", "[Representative.Name]",
                "Fakturirani iznos", "[GoodsShipment.TotalAmountInvoiced]", "Valuta", "[GoodsShipment.InvoiceCurrency.a3Code]",
                "Bruto masa", "[GoodsShipment.GrossMass]", "Status", "[CustomsStatus.StatusCode]");
            HRAIS2ReportLayout.List(this, "HRAIS2I1GoodsShipmentItem", 0, "Stavke",
                "Broj stavke", "[DeclarationGoodsItemNumber]", "Tarifna oznaka", "[CommodityCode.goodsNomenclatureCode]",
                "Naziv robe", "[DescriptionOfGoods]", "Bruto masa", "[GrossMass]", "Neto masa", "[NetMass]", "Iznos", "[ItemAmountInvoiced]");
        }
    }

    /// <summary>"1 - Osnovni podaci" of an I2 declaration: header data and goods items.</summary>
    public class HRAIS2I2BasicData : XtraReport
    {
        public HRAIS2I2BasicData()
        {
            HRAIS2ReportLayout.Title(this, "Deklaracija I2 - osnovni podaci");
            // Ten pairs give a 205-unit band; I2 shows no date, invoice amount or currency, only
            // the requested and previous procedure codes.
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[LRN]", "MRN", "[MRN]", "Carinski ured", "[CustomsOffice.ReferenceNumber]",
                "Zatraženi postupak", "[RequestedProcedure.Code]", "Prethodni postupak", "[PreviousProcedure.Code]",
                "Uvoznik", "[Importer.Name]", "Deklarant", "[Declarant.Name]", "Zastupnik", "[Representative.Name]",
                "Bruto masa", "[GoodsShipment.GrossMass]", "Status", "[CustomsStatus.StatusCode]");
            HRAIS2ReportLayout.List(this, "HRAIS2I2GoodsShipmentItem", 0, "Stavke",
                "Broj stavke", "[DeclarationGoodsItemNumber]", "Naziv robe", "[DescriptionOfGoods]", "Bruto masa", "[GrossMass]");
        }
    }
}
