/*
 * Defines the XML root of an IE493 decision reply to an I1 declaration, and a report for it.
 * CC493I1A pairs the common technical header with this namespace's business header and its
 * repeated GoodsShipment elements. The IE429 I1 and I2 replies borrow those same two types through
 * their I1 alias. CC493I1AAVisualisation prints only caption/value lines for identifiers, decision
 * details and the importer, with no list of duties or shipments.
 */
using System.Xml.Serialization;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
using lit.Module.Reports.HRAIS2;

namespace CC493I1AVisualiser
{
    /// <summary>IE493 reply (decision) to an I1 declaration.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://apisit.hr/b46/hrais2/i1/cc493i1a")]
    [XmlRoot(Namespace = "http://apisit.hr/b46/hrais2/i1/cc493i1a", IsNullable = false)]
    public class CC493I1A
    {
        public TechnicalHeaderType TechnicalHeader { get; set; }
        public BusinessHeaderType BusinessHeader { get; set; }
        /// <summary>
        /// Each repeated GoodsShipment child maps straight onto one entry of this array.
        /// </summary>
        [XmlElement("GoodsShipment")] public GoodsShipmentWithExchangeType[] GoodsShipment { get; set; }
    }

    /// <summary>IE493 of an I1 declaration, over the reply's fields.</summary>
    public class CC493I1AAVisualisation : XtraReport
    {
        public CC493I1AAVisualisation()
        {
            HRAIS2ReportLayout.Title(this, "IE493 - I1");
            HRAIS2ReportLayout.Fields(this,
                "LRN", "[BusinessHeader.ImportOperation.LRN]",
                "MRN", "[BusinessHeader.ImportOperation.MRN]",
                "Klasa", "[BusinessHeader.ImportOperation.ClassificationNumber]",
                "Urudžbeni broj", "[BusinessHeader.ImportOperation.RegistrationNumber]",
                "Datum rješenja", "[BusinessHeader.ImportOperation.DateOfResolution]",
                "Obrazloženje", "[BusinessHeader.ImportOperation.AmendmentExplanation]",
                "Uvoznik", "[BusinessHeader.Importer.IdentificationNumber]");
        }
    }
}
