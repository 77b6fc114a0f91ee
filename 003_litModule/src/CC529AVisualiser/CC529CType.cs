/*
 * Maps a CC529C message for XmlSerializer into the tree the release-for-export report reads. The
 * root holds the message header text, the export operation, the customs offices, the parties and
 * the goods shipment. The shipment holds a repeated GoodsItem list, each item with procedure,
 * origin, commodity (code and measures) and repeated packaging, document and information parts.
 * Dates and amounts of the root and operation stay as strings and print as received, while item
 * numbers, masses and values are parsed as int or decimal. No property renames its element, so
 * renaming one changes both the XML it matches and the report paths such as
 * [ExportOperation].[MRN].
 */
using System.Xml.Serialization;

namespace CC529AVisualiser
{
    // The release-for-export message (CC529C) as the customs reply carries it: the root in the
    // ECS namespace, its parts unqualified. Only the parts the visualisation prints.

    [XmlRoot("CC529C", Namespace = "http://ecs.dgtaxud.ec"), XmlType(Namespace = "")]
    public class CC529CType
    {
        public string messageSender { get; set; }
        public string messageRecipient { get; set; }
        public string preparationDateAndTime { get; set; }
        public string messageIdentification { get; set; }
        public string messageType { get; set; }
        public string correlationIdentifier { get; set; }
        /// <summary>
        /// A reference-type member whose element is absent stays null.
        /// </summary>
        public ExportOperationType529 ExportOperation { get; set; }
        public ReferenceNumberType CustomsOfficeOfExport { get; set; }
        public ReferenceNumberType CustomsOfficeOfExitDeclared { get; set; }
        public PartyType529 Exporter { get; set; }
        public PartyType529 Declarant { get; set; }
        public PartyType529 Representative { get; set; }
        public GoodsShipmentType529 GoodsShipment { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ExportOperationType529
    {
        public string LRN { get; set; }
        public string MRN { get; set; }
        public string declarationType { get; set; }
        public string additionalDeclarationType { get; set; }
        public string security { get; set; }
        public string declarationAcceptanceDate { get; set; }
        public string releaseDate { get; set; }
        /// <summary>
        /// Kept as text, so the amount is shown exactly as the message carries it, with no number
        /// formatting.
        /// </summary>
        public string totalAmountInvoiced { get; set; }
        public string invoiceCurrency { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ReferenceNumberType { public string referenceNumber { get; set; } }

    [XmlType(Namespace = "")]
    public class PartyType529
    {
        public string identificationNumber { get; set; }
        public string name { get; set; }
        public string status { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsShipmentType529
    {
        /// <summary>
        /// Each GoodsItem child becomes one entry, with no wrapping element; the report's goods
        /// subreport is bound to this array.
        /// </summary>
        [XmlElement("GoodsItem")] public GoodsItemType13[] GoodsItem { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsItemType13
    {
        /// <summary>
        /// A value-type member reads 0 when its element is absent, and text that is not a valid
        /// number makes deserialization fail.
        /// </summary>
        public int declarationGoodsItemNumber { get; set; }
        public string referenceNumberUCR { get; set; }
        /// <summary>
        /// Parsed as xs:decimal, so the result does not depend on the machine's culture.
        /// </summary>
        public decimal statisticalValue { get; set; }
        public string natureOfTransaction { get; set; }
        public string countryOfExport { get; set; }
        public string countryOfDestination { get; set; }
        public ProcedureType529 Procedure { get; set; }
        public OriginType529 Origin { get; set; }
        public CommodityType529 Commodity { get; set; }
        /// <summary>
        /// Packaging, the four document lists and the additional information each arrive as
        /// repeated elements of one name. Their property names match the columns of the
        /// CC529ListReport subclasses.
        /// </summary>
        [XmlElement("Packaging")] public PackagingType529[] Packaging { get; set; }
        /// <summary>
        /// All four document kinds share DocumentType529, so they differ only in their element
        /// name.
        /// </summary>
        [XmlElement("PreviousDocument")] public DocumentType529[] PreviousDocument { get; set; }
        [XmlElement("SupportingDocument")] public DocumentType529[] SupportingDocument { get; set; }
        [XmlElement("AdditionalReference")] public DocumentType529[] AdditionalReference { get; set; }
        [XmlElement("TransportDocument")] public DocumentType529[] TransportDocument { get; set; }
        [XmlElement("AdditionalInformation")] public AdditionalInformationType529[] AdditionalInformation { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ProcedureType529
    {
        public string requestedProcedure { get; set; }
        public string previousProcedure { get; set; }
    }

    [XmlType(Namespace = "")]
    public class OriginType529
    {
        public string countryOfOrigin { get; set; }
        public string regionOfDispatch { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CommodityType529
    {
        public string descriptionOfGoods { get; set; }
        public string cusCode { get; set; }
        public CommodityCodeType529 CommodityCode { get; set; }
        public GoodsMeasureType529 GoodsMeasure { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CommodityCodeType529
    {
        public string harmonizedSystemSubHeadingCode { get; set; }
        public string combinedNomenclatureCode { get; set; }
        /// <summary>
        /// Plain strings, one per repeated element; the list reports for these codes bind each row
        /// with [This].
        /// </summary>
        [XmlElement("TARICAdditionalCode")] public string[] TARICAdditionalCode { get; set; }
        /// <summary>
        /// The element name here starts lower-case, unlike the property, so the name given in the
        /// attribute is the one matched.
        /// </summary>
        [XmlElement("nationalAdditionalCode")] public string[] NationalAdditionalCode { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsMeasureType529
    {
        public decimal grossMass { get; set; }
        public decimal netMass { get; set; }
        public decimal supplementaryUnits { get; set; }
    }

    [XmlType(Namespace = "")]
    public class PackagingType529
    {
        public int sequenceNumber { get; set; }
        public string typeOfPackages { get; set; }
        public int numberOfPackages { get; set; }
        public string shippingMarks { get; set; }
    }

    [XmlType(Namespace = "")]
    public class DocumentType529
    {
        public int sequenceNumber { get; set; }
        public string type { get; set; }
        public string referenceNumber { get; set; }
    }

    [XmlType(Namespace = "")]
    public class AdditionalInformationType529
    {
        public int sequenceNumber { get; set; }
        public string code { get; set; }
        public string text { get; set; }
    }
}
