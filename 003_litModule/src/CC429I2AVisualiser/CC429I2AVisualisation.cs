/*
 * Defines the XML shape of an IE429 reply to an I2 declaration and a report that prints it. The
 * reply has its own cc429i2a namespace but reuses the I1 business-header and shipment types from
 * CC493I1AVisualiser. The report shows the reply's identifiers, customs office and importer, then
 * a one-column list of shipment numbers.
 */
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
using lit.Module.Reports.HRAIS2;
using I1 = CC493I1AVisualiser;

namespace CC429I2AVisualiser
{
    /// <summary>IE429 reply to an I2 declaration: technical header, business header and shipments.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://apisit.hr/b46/hrais2/i2/cc429i2a")]
    [XmlRoot(Namespace = "http://apisit.hr/b46/hrais2/i2/cc429i2a", IsNullable = false)]
    public class CC429I2A
    {
        public TechnicalHeaderType TechnicalHeader { get; set; }
        public I1.BusinessHeaderType BusinessHeader { get; set; }
        /// <summary>
        /// Each GoodsShipment element directly under the root becomes one array entry; no element
        /// wraps them.
        /// </summary>
        [XmlElement("GoodsShipment")] public I1.GoodsShipmentWithExchangeType[] GoodsShipment { get; set; }
    }

    /// <summary>IE429 of an I2 declaration, over the reply's fields.</summary>
    public class CC429I2AVisualisation : XtraReport
    {
        public CC429I2AVisualisation()
        {
            HRAIS2ReportLayout.Title(this, "IE429 - I2");
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[BusinessHeader.ImportOperation.LRN]",
                "MRN", "[BusinessHeader.ImportOperation.MRN]",
                "Carinski ured", "[BusinessHeader.CustomsOffice]",
                "Uvoznik", "[BusinessHeader.Importer.IdentificationNumber]");
            // Only the shipment number is listed, unlike the I1 report, which also shows amount
            // and currency.
            HRAIS2ReportLayout.List(this, "GoodsShipment", 0, "Pošiljke", "Broj pošiljke", "[DeclarationGoodsShipmentNumber]");
        }
    }
}
