/*
 * Maps the NCTS unloading-permission message onto plain classes that XmlSerializer can fill.
 * CC043CType is the root and adds the actual destination office, the holder, the trader at
 * destination and the control block. The header fields, transit operation and consignment come
 * from NCTSMessageType. The consignment nests house consignments, which nest consignment items,
 * and each level repeats its own document and reference lists. Readers walk down from the root.
 * Nothing here validates or converts values apart from the decimal masses, so codes, dates and
 * counts arrive as the text found in the XML.
 */
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.NCTS
{
    // The NCTS messages read by the program (CC043C unloading permission, and with CC029AVisualiser.CC029CType
    // the release for transit), as the XML serializer reads them: the root in the NCTS namespace,
    // every element below it unqualified. Only the members the callers and reports use.

    [XmlRoot("CC043C", Namespace = "http://ncts.dgtaxud.ec"), XmlType(Namespace = "")]
    public class CC043CType : NCTSMessageType
    {
        /// <summary>
        /// Each of these four is null when its element is missing from the message, because
        /// XmlSerializer creates a child object only when it meets the element.
        /// </summary>
        public CustomsOfficeType CustomsOfficeOfDestinationActual { get; set; }
        public TraderType HolderOfTheTransitProcedure { get; set; }
        public TraderType TraderAtDestination { get; set; }
        public CTLControlType CTLControl { get; set; }
    }

    /// <summary>
    /// The shared header and body of the messages: a caller holding an NCTSMessageType can read
    /// message identity, transit operation and consignment without knowing which message it has.
    /// </summary>
    [XmlType(Namespace = "")]
    public class NCTSMessageType
    {
        public string messageSender { get; set; }
        public string messageRecipient { get; set; }
        /// <summary>
        /// Kept as text, so reading does no date parsing; callers convert the value and handle a
        /// malformed or null value themselves.
        /// </summary>
        public string preparationDateAndTime { get; set; }
        public string messageIdentification { get; set; }
        public string messageType { get; set; }
        public string correlationIdentifier { get; set; }
        public TransitOperationType TransitOperation { get; set; }
        public ConsignmentType04 Consignment { get; set; }
    }

    [XmlType(Namespace = "")]
    public class TransitOperationType
    {
        public string LRN { get; set; }
        public string MRN { get; set; }
        public string declarationType { get; set; }
        public string additionalDeclarationType { get; set; }
        public string security { get; set; }
        public string reducedDatasetIndicator { get; set; }
        public string bindingItinerary { get; set; }
        /// <summary>
        /// Both dates also stay strings and are null when their element is missing.
        /// </summary>
        public string declarationAcceptanceDate { get; set; }
        public string releaseDate { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CustomsOfficeType
    {
        public string referenceNumber { get; set; }
    }

    [XmlType(Namespace = "")]
    public class TraderType
    {
        public string identificationNumber { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Null when the trader has no Address element. The same TraderType serves holder, trader
        /// at destination, carrier, consignor and consignee.
        /// </summary>
        public AddressType Address { get; set; }
    }

    [XmlType(Namespace = "")]
    public class AddressType
    {
        public string streetAndNumber { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CTLControlType
    {
        /// <summary>
        /// The flag stays as its text and is never turned into a boolean here, so callers compare
        /// the string.
        /// </summary>
        public string continueUnloading { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ConsignmentType04
    {
        public string countryOfDispatch { get; set; }
        public string countryOfDestination { get; set; }
        public string containerIndicator { get; set; }
        public string inlandModeOfTransport { get; set; }
        public string modeOfTransportAtTheBorder { get; set; }
        /// <summary>
        /// A missing grossMass leaves 0, which reads the same as a declared zero. A value that is
        /// not a valid xs:decimal makes deserialization throw.
        /// </summary>
        public decimal grossMass { get; set; }
        public string referenceNumberUCR { get; set; }
        public TraderType Carrier { get; set; }
        public TraderType Consignor { get; set; }
        public TraderType Consignee { get; set; }
        /// <summary>
        /// XmlElement on an array makes the list flat: each repeated sibling element of that name
        /// becomes one entry, with no wrapper element around them. Without the attribute the
        /// serializer would expect a wrapping element. Every array below follows the same pattern.
        /// </summary>
        [XmlElement("AdditionalSupplyChainActor")] public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor { get; set; }
        [XmlElement("TransportEquipment")] public TransportEquipmentType05[] TransportEquipment { get; set; }
        [XmlElement("DepartureTransportMeans")] public DepartureTransportMeansType02[] DepartureTransportMeans { get; set; }
        [XmlElement("ActiveBorderTransportMeans")] public ActiveBorderTransportMeansType[] ActiveBorderTransportMeans { get; set; }
        [XmlElement("PreviousDocument")] public PreviousDocumentType[] PreviousDocument { get; set; }
        [XmlElement("SupportingDocument")] public SupportingDocumentType02[] SupportingDocument { get; set; }
        [XmlElement("TransportDocument")] public TransportDocumentType02[] TransportDocument { get; set; }
        [XmlElement("AdditionalReference")] public AdditionalReferenceType03[] AdditionalReference { get; set; }
        [XmlElement("AdditionalInformation")] public AdditionalInformationType[] AdditionalInformation { get; set; }
        /// <summary>
        /// House consignments repeat the document lists one level down, so a document may sit at
        /// consignment, house-consignment or item level, and a reader looking for one checks each
        /// level.
        /// </summary>
        [XmlElement("HouseConsignment")] public HouseConsignmentType04[] HouseConsignment { get; set; }
    }

    [XmlType(Namespace = "")]
    public class AdditionalSupplyChainActorType
    {
        public string sequenceNumber { get; set; }
        public string role { get; set; }
        public string identificationNumber { get; set; }
    }

    [XmlType(Namespace = "")]
    public class TransportEquipmentType05
    {
        public string sequenceNumber { get; set; }
        public string containerIdentificationNumber { get; set; }
        /// <summary>
        /// The declared count is kept as text and is not compared with the number of Seal entries
        /// that follow.
        /// </summary>
        public string numberOfSeals { get; set; }
        [XmlElement("Seal")] public SealType04[] Seal { get; set; }
        [XmlElement("GoodsReference")] public GoodsReferenceType02[] GoodsReference { get; set; }
    }

    [XmlType(Namespace = "")]
    public class SealType04
    {
        public string sequenceNumber { get; set; }
        public string identifier { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsReferenceType02
    {
        public string sequenceNumber { get; set; }
        public string declarationGoodsItemNumber { get; set; }
    }

    [XmlType(Namespace = "")]
    public class DepartureTransportMeansType02
    {
        public string sequenceNumber { get; set; }
        public string typeOfIdentification { get; set; }
        public string identificationNumber { get; set; }
        public string nationality { get; set; }
    }

    /// <summary>
    /// Inherits sequence number, type and number of identification, and nationality, then adds the
    /// border office and conveyance reference. All of these are read as elements of the same level.
    /// </summary>
    [XmlType(Namespace = "")]
    public class ActiveBorderTransportMeansType : DepartureTransportMeansType02
    {
        public string customsOfficeAtBorderReferenceNumber { get; set; }
        public string conveyanceReferenceNumber { get; set; }
    }

    [XmlType(Namespace = "")]
    public class TransportDocumentType02
    {
        public string sequenceNumber { get; set; }
        public string type { get; set; }
        public string referenceNumber { get; set; }
    }

    /// <summary>
    /// The document types form a chain. This one adds complementOfInformation to the three
    /// transport-document fields, PreviousDocumentType inherits all four, and the
    /// additional-reference types carry only the three base fields.
    /// </summary>
    [XmlType(Namespace = "")]
    public class SupportingDocumentType02 : TransportDocumentType02
    {
        public string complementOfInformation { get; set; }
    }

    [XmlType(Namespace = "")]
    public class PreviousDocumentType : SupportingDocumentType02
    {
    }

    [XmlType(Namespace = "")]
    public class AdditionalReferenceType03 : TransportDocumentType02
    {
    }

    /// <summary>
    /// Same members as AdditionalReferenceType03. The consignment item's AdditionalReference list
    /// is declared with this type, while the consignment and house-consignment levels use the
    /// other.
    /// </summary>
    [XmlType(Namespace = "")]
    public class AdditionalReferenceType02 : AdditionalReferenceType03
    {
    }

    [XmlType(Namespace = "")]
    public class AdditionalInformationType
    {
        public string sequenceNumber { get; set; }
        public string code { get; set; }
        public string text { get; set; }
    }

    [XmlType(Namespace = "")]
    public class HouseConsignmentType04
    {
        public string sequenceNumber { get; set; }
        /// <summary>
        /// A missing house-level grossMass also reads as 0.
        /// </summary>
        public decimal grossMass { get; set; }
        public TraderType Consignor { get; set; }
        public TraderType Consignee { get; set; }
        [XmlElement("DepartureTransportMeans")] public DepartureTransportMeansType02[] DepartureTransportMeans { get; set; }
        [XmlElement("PreviousDocument")] public PreviousDocumentType[] PreviousDocument { get; set; }
        [XmlElement("SupportingDocument")] public SupportingDocumentType02[] SupportingDocument { get; set; }
        [XmlElement("TransportDocument")] public TransportDocumentType02[] TransportDocument { get; set; }
        [XmlElement("AdditionalReference")] public AdditionalReferenceType03[] AdditionalReference { get; set; }
        [XmlElement("AdditionalInformation")] public AdditionalInformationType[] AdditionalInformation { get; set; }
        [XmlElement("ConsignmentItem")] public ConsignmentItemType04[] ConsignmentItem { get; set; }
    }

    [XmlType(Namespace = "")]
    public class ConsignmentItemType04
    {
        public string goodsItemNumber { get; set; }
        public string declarationGoodsItemNumber { get; set; }
        /// <summary>
        /// Commodity, and its CommodityCode and GoodsMeasure, are each null when absent, so a
        /// reader going down to netMass checks every step.
        /// </summary>
        public CommodityType Commodity { get; set; }
        [XmlElement("Packaging")] public PackagingType02[] Packaging { get; set; }
        [XmlElement("PreviousDocument")] public PreviousDocumentType[] PreviousDocument { get; set; }
        [XmlElement("SupportingDocument")] public SupportingDocumentType02[] SupportingDocument { get; set; }
        [XmlElement("TransportDocument")] public TransportDocumentType02[] TransportDocument { get; set; }
        [XmlElement("AdditionalReference")] public AdditionalReferenceType02[] AdditionalReference { get; set; }
        [XmlElement("AdditionalInformation")] public AdditionalInformationType[] AdditionalInformation { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CommodityType
    {
        public string descriptionOfGoods { get; set; }
        public string cusCode { get; set; }
        public CommodityCodeType CommodityCode { get; set; }
        public GoodsMeasureType GoodsMeasure { get; set; }
    }

    [XmlType(Namespace = "")]
    public class CommodityCodeType
    {
        public string harmonizedSystemSubHeadingCode { get; set; }
        public string combinedNomenclatureCode { get; set; }
    }

    [XmlType(Namespace = "")]
    public class GoodsMeasureType
    {
        /// <summary>
        /// Both masses default to 0 when their element is missing.
        /// </summary>
        public decimal grossMass { get; set; }
        public decimal netMass { get; set; }
    }

    [XmlType(Namespace = "")]
    public class PackagingType02
    {
        public string sequenceNumber { get; set; }
        public string typeOfPackages { get; set; }
        /// <summary>
        /// numberOfPackages is text and is null when absent, so it has to be parsed before any
        /// counting or summing.
        /// </summary>
        public string numberOfPackages { get; set; }
        public string shippingMarks { get; set; }
    }
}
