/*
 * Defines the XML shape of an IE429 reply to an I1 declaration and a report that prints it.
 * CC429I1A is the deserialisation target. Its root and type sit in the cc429i1a namespace. The
 * business header and shipment types come from the CC493I1AVisualiser namespace through the I1
 * alias. CC429I1AVisualisation binds header fields and a shipment list to paths under that object.
 */
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
using lit.Module.Reports.HRAIS2;
using I1 = CC493I1AVisualiser;

namespace CC429I1AVisualiser
{
    /// <summary>IE429 reply to an I1 declaration: technical header, business header and shipments.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://apisit.hr/b46/hrais2/i1/cc429i1a")]
    [XmlRoot(Namespace = "http://apisit.hr/b46/hrais2/i1/cc429i1a", IsNullable = false)]
    public class CC429I1A
    {
        public TechnicalHeaderType TechnicalHeader { get; set; }
        public I1.BusinessHeaderType BusinessHeader { get; set; }
        /// <summary>
        /// With XmlElement and no wrapper element, each GoodsShipment child of the root becomes one
        /// array entry.
        /// </summary>
        [XmlElement("GoodsShipment")] public I1.GoodsShipmentWithExchangeType[] GoodsShipment { get; set; }
    }

    /// <summary>IE429 of an I1 declaration, over the reply's fields.</summary>
    public class CC429I1AVisualisation : XtraReport
    {
        public CC429I1AVisualisation()
        {
            HRAIS2ReportLayout.Title(this, "IE429 - I1");
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[BusinessHeader.ImportOperation.LRN]",
                "MRN", "[BusinessHeader.ImportOperation.MRN]",
                "Vrsta deklaracije", "[BusinessHeader.ImportOperation.DeclarationType]",
                "Carinski ured", "[BusinessHeader.CustomsOffice]",
                "Uvoznik", "[BusinessHeader.Importer.IdentificationNumber]");
            // Shipment columns are paths inside each GoodsShipment entry: number, invoiced amount
            // and currency.
            HRAIS2ReportLayout.List(this, "GoodsShipment", 0, "Pošiljke",
                "Broj pošiljke", "[DeclarationGoodsShipmentNumber]", "Fakturirani iznos", "[TotalAmountInvoiced]", "Valuta", "[InvoiceCurrency]");
        }
    }
}
