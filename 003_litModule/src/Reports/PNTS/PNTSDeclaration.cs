/*
 * Builds a temporary storage declaration report from HRAIS2ReportLayout helpers. It prints the
 * header fields of the declaration and of its master consignment, then two lists, goods items and
 * house consignments. Both lists are drawn from collections of the master consignment.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace lit.Module.Reports.PNTS
{
    /// <summary>"Deklaracija": a temporary storage declaration, its goods items and house consignments.</summary>
    public class PNTSDeclaration : XtraReport
    {
        public PNTSDeclaration()
        {
            HRAIS2ReportLayout.Title(this, "Deklaracija za privremeni smještaj");
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[LRN]", "MRN", "[MRN]", "Roba podnesena", "[GoodsPresentedIndicator]",
                "Nadzorna carinarnica", "[SupervisingCustomsOffice.ReferenceNumber]", "Carinarnica podnošenja", "[CustomsOfficeOfPresentation.ReferenceNumber]",
                "Deklarant", "[Declarant.Name]", "Zastupnik", "[Representative.Name]", "Osoba koja podnosi robu", "[PersonPresentingTheGoods.Name]",
                "Pošiljatelj", "[MasterConsignment.Consignor.Name]", "Primatelj", "[MasterConsignment.Consignee.Name]",
                "Mjesto utovara", "[MasterConsignment.PlaceOfLoadingLocation]", "Prijevozno sredstvo", "[MasterConsignment.ArrivalTransportMeansIdentificationNumber]",
                "Status", "[CustomsStatus.StatusCode]");
            // Level 0 and level 1 give the two sibling lists distinct levels, so the goods items
            // list precedes the house consignments list.
            HRAIS2ReportLayout.List(this, "MasterConsignment.ConsignmentItem", 0, "Stavke",
                "Broj stavke", "[GoodsItemNumber]", "Naziv robe", "[DescriptionOfGoods]", "Tarifna oznaka", "[CommodityCode.goodsNomenclatureCode]", "Bruto masa", "[GrossMass]");
            // House consignments report a total gross mass, where items report GrossMass, because
            // the two collections expose different members.
            HRAIS2ReportLayout.List(this, "MasterConsignment.HouseConsignment", 1, "Kućne pošiljke",
                "Broj", "[HouseConsignmentNumber]", "UCR", "[ReferenceNumberUCR]", "Pošiljatelj", "[Consignor.Name]", "Primatelj", "[Consignee.Name]", "Bruto masa", "[TotalGrossMass]");
        }
    }
}
