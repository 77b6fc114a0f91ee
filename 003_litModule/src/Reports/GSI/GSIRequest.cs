/*
 * Builds the request printout entirely in code with the shared layout helper: a title heading, one
 * caption and value line for each request field, then a nested list bound to the shipment-item
 * collection so the items print below the request data.
 */
using DevExpress.XtraReports.UI;
using lit.Module.Reports.HRAIS2;

namespace lit.Module.Reports.GSI
{
    /// <summary>"Zahtjev": a sanitary inspection request and its shipment items.</summary>
    public class GSIRequest : XtraReport
    {
        public GSIRequest()
        {
            HRAIS2ReportLayout.Title(this, "Zahtjev za inspekcijski nadzor");
            // Arguments alternate caption then bracketed expression; keep them paired, because an
            // unpaired last caption is dropped by the helper.
            HRAIS2ReportLayout.Fields(this,
                "Vrsta zahtjeva", "[TypeofRequest]", "Broj zahtjeva (GSI)", "[GSIReferenceNumber]", "Naš broj", "[OurReferenceNumber]",
                "Datum", "[IssueDate]", "Uvoznik", "[Importer.Name]", "Primatelj", "[Consignee.Name]", "Pošiljatelj", "[Consignor.Name]",
                "Prijevoznik", "[Carrier.Name]", "Prijevozno sredstvo", "[TransportMeansReferenceNumber]", "Datum dolaska", "[DateOfArrival]",
                "Carinarnica", "[CustomsOfficeOfPresentation.ReferenceNumber]", "Carinska deklaracija", "[CustomsDeclarationReferenceNumber]",
                "Pristojbe", "[Fees]", "Naknade", "[Wages]");
            HRAIS2ReportLayout.List(this, "GSIRequestShipmentItem", 0, "Pošiljke",
                "Naziv robe", "[DescriptionOfGoods]", "Tarifni broj", "[CommodityCode.CommodityCode]", "Neto masa", "[NetMass]",
                "Broj koleta", "[NumberOfPackages]", "Podrijetlo", "[CountryOfOrigin.a2Code]");
        }
    }
}
