/*
 * Maps a CC599C exit-results message for XmlSerializer. It reads the header text, the export
 * operation with exit date and results, the office of export and the actual exit office, the
 * exporter and declarant, and a repeated list of goods items. Goods items carry only number,
 * description and gross mass, the three columns CC599CVisualisation lists. Dates and results stay
 * as text.
 */
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.AES
{
    // The exit results message (CC599C) as the customs reply carries it: the root in the ECS
    // namespace, its parts unqualified. Only the parts the visualisation prints.

    [XmlRoot("CC599C", Namespace = "http://ecs.dgtaxud.ec"), XmlType(Namespace = "")]
    public class CC599CType
    {
        public string messageSender { get; set; }
        public string preparationDateAndTime { get; set; }
        public string messageIdentification { get; set; }
        public string correlationIdentifier { get; set; }
        public ExportOperationType599 ExportOperation { get; set; }
        public CustomsOfficeType599 CustomsOfficeOfExport { get; set; }
        public CustomsOfficeType599 CustomsOfficeOfExitActual { get; set; }
        public PartyType599 Exporter { get; set; }
        public PartyType599 Declarant { get; set; }
        public GoodsShipmentType599 GoodsShipment { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ExportOperationType599
    {
        public string LRN { get; set; }
        public string MRN { get; set; }
        public string exitDate { get; set; }
        public string exitResults { get; set; }
        public string controlResult { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CustomsOfficeType599 { public string referenceNumber { get; set; } }

    [XmlType(Namespace = "")]
    public class PartyType599
    {
        public string identificationNumber { get; set; }
        public string name { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsShipmentType599
    {
        /// <summary>
        /// Each GoodsItem child becomes one entry, with no wrapper element; this array is the data
        /// source of the report's goods subreport.
        /// </summary>
        [XmlElement("GoodsItem")] public GoodsItemType599[] GoodsItem { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsItemType599
    {
        /// <summary>
        /// A missing number or mass element reads as 0, and a non-numeric value makes
        /// deserialization fail.
        /// </summary>
        public int declarationGoodsItemNumber { get; set; }
        public string descriptionOfGoods { get; set; }
        public decimal grossMass { get; set; }
    }
}
