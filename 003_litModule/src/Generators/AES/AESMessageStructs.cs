/*
 * Holds the value structs that the AES serializers read when they write message parts. Each is a
 * set of public fields filled by a constructor that copies its arguments in the order callers pass
 * them, and that order does not always match the field declarations. As structs they are copied on
 * assignment and are never null: an unset one has null strings, zero numbers, false flags and
 * DateTime.MinValue. Array fields inside them are references and can still be null. Those that
 * implement IStructEmpty add IsEmpty, which reports whether the part carries any content, and each
 * sets its own threshold for that.
 */
using System;
using System.Linq;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.AES
{
    // Message parts the AES generator builds and no file defined; the fields are those its
    // serializers write, in the order of the callers' constructor arguments.

    internal struct MessageType
    {
        /// <summary>
        /// SerializeEcsMessage fills these with the sender, the fixed recipient, the current time,
        /// a time-based identification, the message name and an empty correlation identifier.
        /// </summary>
        public string MessageSender, MessageRecipient, MessageIdentification, MsgType, CorrelationIdentifier;
        public DateTime PreparationDateAndTime;
        /// <summary>
        /// The preparation time is the third argument, between the recipient and the
        /// identification; call sites must keep this positional order.
        /// </summary>
        public MessageType(string messageSender, string messageRecipient, DateTime preparationDateAndTime, string messageIdentification, string msgType, string correlationIdentifier)
        { MessageSender = messageSender; MessageRecipient = messageRecipient; PreparationDateAndTime = preparationDateAndTime; MessageIdentification = messageIdentification; MsgType = msgType; CorrelationIdentifier = correlationIdentifier; }
    }

    internal struct ExportOperationType04
    {
        public string MRN, ArrivalNotificationPlace; public DateTime ArrivalNotificationDateAndTime; public bool StoringFlag, DiscrepanciesExist;
        /// <summary>
        /// The arguments take the arrival time before the place, the reverse of the field
        /// declarations.
        /// </summary>
        public ExportOperationType04(string mRN, DateTime arrivalNotificationDateAndTime, string arrivalNotificationPlace, bool storingFlag, bool discrepanciesExist)
        { MRN = mRN; ArrivalNotificationDateAndTime = arrivalNotificationDateAndTime; ArrivalNotificationPlace = arrivalNotificationPlace; StoringFlag = storingFlag; DiscrepanciesExist = discrepanciesExist; }
    }

    /// <summary>
    /// Carries both LRN and MRN; ExportOperationType10 has the same fields without MRN.
    /// </summary>
    internal struct ExportOperationType07
    {
        public string LRN, MRN, DeclarationType, AdditionalDeclarationType, Security, SpecificCircumstanceIndicator, InvoiceCurrency;
        public DateTime PresentationOfTheGoodsDateAndTime; public decimal TotalAmountInvoiced;
        /// <summary>
        /// In the arguments, the presentation time sits between the additional declaration type and
        /// the security value.
        /// </summary>
        public ExportOperationType07(string lRN, string mRN, string declarationType, string additionalDeclarationType, DateTime presentationOfTheGoodsDateAndTime, string security, string specificCircumstanceIndicator, decimal totalAmountInvoiced, string invoiceCurrency)
        { LRN = lRN; MRN = mRN; DeclarationType = declarationType; AdditionalDeclarationType = additionalDeclarationType; PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime; Security = security; SpecificCircumstanceIndicator = specificCircumstanceIndicator; TotalAmountInvoiced = totalAmountInvoiced; InvoiceCurrency = invoiceCurrency; }
    }

    /// <summary>
    /// Both CC614C methods build this from the stored LRN and MRN, which they pass unchanged even
    /// when null, plus the request time and a reason they coerce to empty.
    /// </summary>
    internal struct ExportOperationType09
    {
        public string LRN, MRN, InvalidationReason; public DateTime InvalidationRequestDateAndTime;
        /// <summary>
        /// The time comes before the reason, the reverse of the field list.
        /// </summary>
        public ExportOperationType09(string lRN, string mRN, DateTime invalidationRequestDateAndTime, string invalidationReason)
        { LRN = lRN; MRN = mRN; InvalidationRequestDateAndTime = invalidationRequestDateAndTime; InvalidationReason = invalidationReason; }
    }

    /// <summary>
    /// Because the argument order otherwise matches ExportOperationType07, a call here differs only
    /// by the missing MRN argument.
    /// </summary>
    internal struct ExportOperationType10
    {
        public string LRN, DeclarationType, AdditionalDeclarationType, Security, SpecificCircumstanceIndicator, InvoiceCurrency;
        public DateTime PresentationOfTheGoodsDateAndTime; public decimal TotalAmountInvoiced;
        public ExportOperationType10(string lRN, string declarationType, string additionalDeclarationType, DateTime presentationOfTheGoodsDateAndTime, string security, string specificCircumstanceIndicator, decimal totalAmountInvoiced, string invoiceCurrency)
        { LRN = lRN; DeclarationType = declarationType; AdditionalDeclarationType = additionalDeclarationType; PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime; Security = security; SpecificCircumstanceIndicator = specificCircumstanceIndicator; TotalAmountInvoiced = totalAmountInvoiced; InvoiceCurrency = invoiceCurrency; }
    }

    internal struct ExportOperationType19
    {
        public string ManifestReferenceNumber; public DateTime PresentationOfTheGoodsDateAndTime; public bool DiscrepanciesExist;
        public ExportOperationType19(string manifestReferenceNumber, DateTime presentationOfTheGoodsDateAndTime, bool discrepanciesExist)
        { ManifestReferenceNumber = manifestReferenceNumber; PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime; DiscrepanciesExist = discrepanciesExist; }
    }

    /// <summary>
    /// The exit date comes before the enquiry information code in the arguments.
    /// </summary>
    internal struct ExportOperationType29
    {
        public string MRN, EnquiryInformationCode; public DateTime ExitDate;
        public ExportOperationType29(string mRN, DateTime exitDate, string enquiryInformationCode) { MRN = mRN; ExitDate = exitDate; EnquiryInformationCode = enquiryInformationCode; }
    }

    /// <summary>
    /// AuthorisationType03 and AuthorisationType05 have identical fields and constructors but are
    /// distinct types, so one cannot be passed where the other is expected.
    /// </summary>
    internal struct AuthorisationType03
    {
        public string Type, ReferenceNumber, HolderOfTheAuthorisation;
        public AuthorisationType03(string type, string referenceNumber, string holderOfTheAuthorisation) { Type = type; ReferenceNumber = referenceNumber; HolderOfTheAuthorisation = holderOfTheAuthorisation; }
    }

    internal struct AuthorisationType05
    {
        public string Type, ReferenceNumber, HolderOfTheAuthorisation;
        public AuthorisationType05(string type, string referenceNumber, string holderOfTheAuthorisation) { Type = type; ReferenceNumber = referenceNumber; HolderOfTheAuthorisation = holderOfTheAuthorisation; }
    }

    internal struct CurrencyExchangeType03 : IStructEmpty
    {
        public string InternalCurrencyUnit; public decimal ExchangeRate;
        public CurrencyExchangeType03(string internalCurrencyUnit, decimal exchangeRate) { InternalCurrencyUnit = internalCurrencyUnit; ExchangeRate = exchangeRate; }
        /// <summary>
        /// Empty only when both parts are missing: a unit that is null or only whitespace, and a
        /// rate of exactly zero. Unit EUR with rate 0 is not empty, and neither is a blank unit
        /// with rate 7.5 or a negative rate.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(InternalCurrencyUnit) && ExchangeRate == 0;
    }

    internal struct PreviousDocumentType
    {
        public string Type, ReferenceNumber;
        public PreviousDocumentType(string type, string referenceNumber) { Type = type; ReferenceNumber = referenceNumber; }
    }

    /// <summary>
    /// DocumentLineItemNumber is stored as text, although the constructor takes an int.
    /// </summary>
    internal struct SupportingDocumentType
    {
        public string Type, ReferenceNumber, IssuingAuthorityName, DocumentLineItemNumber; public DateTime DateOfValidity;
        public SupportingDocumentType(string type, string referenceNumber, string issuingAuthorityName, DateTime dateOfValidity, int documentLineItemNumber)
        { Type = type; ReferenceNumber = referenceNumber; IssuingAuthorityName = issuingAuthorityName; DateOfValidity = dateOfValidity; DocumentLineItemNumber = documentLineItemNumber == 0 ? "" : documentLineItemNumber.ToString(); }
    }

    /// <summary>
    /// This struct has no constructor, so callers set its fields by initializer. Any field left out
    /// keeps its default, including DateTime.MinValue for DateOfValidity and zero for Quantity and
    /// Amount.
    /// </summary>
    internal struct SupportingDocumentType04
    {
        public string Type, ReferenceNumber, IssuingAuthorityName, DocumentLineItemNumber, MeasurementUnitAndQualifier, Currency;
        public DateTime DateOfValidity; public decimal Quantity, Amount;
    }

    /// <summary>
    /// SupportingDocumentType06 and SupportingDocumentType08 share the same two fields, as do
    /// PreviousDocumentType and AdditionalReferenceType, and none of them defines emptiness.
    /// </summary>
    internal struct SupportingDocumentType06
    {
        public string Type, ReferenceNumber;
        public SupportingDocumentType06(string type, string referenceNumber) { Type = type; ReferenceNumber = referenceNumber; }
    }

    internal struct SupportingDocumentType08
    {
        public string Type, ReferenceNumber;
        public SupportingDocumentType08(string type, string referenceNumber) { Type = type; ReferenceNumber = referenceNumber; }
    }

    internal struct AdditionalReferenceType
    {
        public string Type, ReferenceNumber;
        public AdditionalReferenceType(string type, string referenceNumber) { Type = type; ReferenceNumber = referenceNumber; }
    }

    internal struct AdditionalInformationType
    {
        public string Code, CCQualifier, Text;
        public AdditionalInformationType(string code, string cCQualifier, string text) { Code = code; CCQualifier = cCQualifier; Text = text; }
    }

    internal struct DepartureTransportMeansType
    {
        public string TypeOfIdentification, IdentificationNumber, Nationality;
        public DepartureTransportMeansType(string typeOfIdentification, string identificationNumber, string nationality) { TypeOfIdentification = typeOfIdentification; IdentificationNumber = identificationNumber; Nationality = nationality; }
    }

    internal struct PackagingType01
    {
        public string TypeOfPackages, ShippingMarks; public int NumberOfPackages;
        /// <summary>
        /// The number of packages is the second argument, between the package type and the shipping
        /// marks; PackagingType04 and PackagingType05 use the same order.
        /// </summary>
        public PackagingType01(string typeOfPackages, int numberOfPackages, string shippingMarks) { TypeOfPackages = typeOfPackages; NumberOfPackages = numberOfPackages; ShippingMarks = shippingMarks; }
    }

    internal struct PackagingType04
    {
        public string TypeOfPackages, ShippingMarks; public int NumberOfPackages;
        public PackagingType04(string typeOfPackages, int numberOfPackages, string shippingMarks) { TypeOfPackages = typeOfPackages; NumberOfPackages = numberOfPackages; ShippingMarks = shippingMarks; }
    }

    internal struct PackagingType05
    {
        public string TypeOfPackages, ShippingMarks; public int NumberOfPackages;
        public PackagingType05(string typeOfPackages, int numberOfPackages, string shippingMarks) { TypeOfPackages = typeOfPackages; NumberOfPackages = numberOfPackages; ShippingMarks = shippingMarks; }
    }

    /// <summary>
    /// Holds one UN number per instance; CommodityType08 keeps an array of these.
    /// </summary>
    internal struct DangerousGoodsType01
    {
        public string UNNumber;
        public DangerousGoodsType01(string uNNumber) { UNNumber = uNNumber; }
    }

    internal struct GoodsMeasureType03 : IStructEmpty
    {
        public decimal GrossMass;
        public GoodsMeasureType03(decimal grossMass) { GrossMass = grossMass; }
        /// <summary>
        /// Only exactly zero counts as empty, so a negative gross mass is not empty.
        /// GoodsMeasureType09 is different: it treats anything at or below zero as missing.
        /// </summary>
        public bool IsEmpty() => GrossMass == 0;
    }

    internal struct GoodsMeasureType09 : IStructEmpty
    {
        /// <summary>
        /// Gross mass is decimal while net mass is double, and each mass has its own DE flag.
        /// </summary>
        public decimal GrossMass; public double NetMass; public bool GrossMassDE, NetMassDE;
        /// <summary>
        /// The arguments pair each mass with its flag: gross, gross flag, net, net flag.
        /// </summary>
        public GoodsMeasureType09(decimal grossMass, bool grossMassDE, double netMass, bool netMassDE) { GrossMass = grossMass; GrossMassDE = grossMassDE; NetMass = netMass; NetMassDE = netMassDE; }
        /// <summary>
        /// Empty when neither mass is positive, whatever the flags say. Gross 0 with net 1.5 is not
        /// empty; gross -2 with net 0 is empty.
        /// </summary>
        public bool IsEmpty() => GrossMass <= 0 && NetMass <= 0;
    }

    internal struct CommodityType05 : IStructEmpty
    {
        public GoodsMeasureType09 GoodsMeasure;
        public CommodityType05(GoodsMeasureType09 goodsMeasure) { GoodsMeasure = goodsMeasure; }
        /// <summary>
        /// Emptiness depends entirely on the embedded measure, so a commodity with gross 0 and net
        /// 0 counts as empty.
        /// </summary>
        public bool IsEmpty() => GoodsMeasure.IsEmpty();
    }

    internal struct CommodityType08
    {
        /// <summary>
        /// DangerousGoods is an array reference and can be null, even though the struct that holds
        /// it cannot.
        /// </summary>
        public string DescriptionOfGoods, CUSCode; public CommodityCodeType02 CommodityCode; public DangerousGoodsType01[] DangerousGoods; public GoodsMeasureType03 GoodsMeasure;
        public CommodityType08(string descriptionOfGoods, string cUSCode, CommodityCodeType02 commodityCode, DangerousGoodsType01[] dangerousGoods, GoodsMeasureType03 goodsMeasure)
        { DescriptionOfGoods = descriptionOfGoods; CUSCode = cUSCode; CommodityCode = commodityCode; DangerousGoods = dangerousGoods; GoodsMeasure = goodsMeasure; }
    }

    /// <summary>
    /// The exit carrier, the location of goods and the active border means are embedded structs.
    /// Transport equipment and transport documents are arrays that may be null.
    /// </summary>
    internal struct ConsignmentType02
    {
        public string ModeOfTransportAtTheBorder, ReferenceNumberUCR; public ExitCarrierType02 ExitCarrier; public TransportEquipmentType02[] TransportEquipment;
        public LocationOfGoodsType02 LocationOfGoods; public ActiveBorderTransportMeansType03 ActiveBorderTransportMeans; public TransportDocumentType01[] TransportDocument;
        public ConsignmentType02(string modeOfTransportAtTheBorder, string referenceNumberUCR, ExitCarrierType02 exitCarrier, TransportEquipmentType02[] transportEquipment, LocationOfGoodsType02 locationOfGoods, ActiveBorderTransportMeansType03 activeBorderTransportMeans, TransportDocumentType01[] transportDocument)
        { ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder; ReferenceNumberUCR = referenceNumberUCR; ExitCarrier = exitCarrier; TransportEquipment = transportEquipment; LocationOfGoods = locationOfGoods; ActiveBorderTransportMeans = activeBorderTransportMeans; TransportDocument = transportDocument; }
    }

    /// <summary>Export consignment of the CC513C amendment; the same parts as ConsignmentType06.</summary>
    internal struct ConsignmentType05
    {
        public string InlandModeOfTransport, ModeOfTransportAtTheBorder, ReferenceNumberUCR; public bool ContainerIndicator; public decimal GrossMass;
        public CarrierType01 Carrier; public ConsignorType03 Consignor; public ConsigneeType03 Consignee; public TransportEquipmentType07[] TransportEquipment;
        public LocationOfGoodsType LocationOfGoods; public ActiveBorderTransportMeansType ActiveBorderTransportMeans; public DepartureTransportMeansType[] DepartureTransportMeans;
        public CountryOfRoutingOfConsignmentType[] CountryOfRoutingOfConsignment; public TransportDocumentType[] TransportDocument; public TransportChargesType TransportCharges;
        /// <summary>
        /// The arguments do not follow the field order. Carrier, consignor and consignee come
        /// before the container indicator and gross mass, and departure means and routing countries
        /// come before the active border means, so positional callers must keep this order.
        /// </summary>
        public ConsignmentType05(string inlandModeOfTransport, string modeOfTransportAtTheBorder, string referenceNumberUCR, CarrierType01 carrier, ConsignorType03 consignor, ConsigneeType03 consignee,
            bool containerIndicator, decimal grossMass, TransportEquipmentType07[] transportEquipment, LocationOfGoodsType locationOfGoods, DepartureTransportMeansType[] departureTransportMeans,
            CountryOfRoutingOfConsignmentType[] countryOfRoutingOfConsignment, ActiveBorderTransportMeansType activeBorderTransportMeans, TransportDocumentType[] transportDocument, TransportChargesType transportCharges)
        {
            InlandModeOfTransport = inlandModeOfTransport; ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder; ReferenceNumberUCR = referenceNumberUCR; Carrier = carrier; Consignor = consignor; Consignee = consignee;
            ContainerIndicator = containerIndicator; GrossMass = grossMass; TransportEquipment = transportEquipment; LocationOfGoods = locationOfGoods; DepartureTransportMeans = departureTransportMeans;
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment; ActiveBorderTransportMeans = activeBorderTransportMeans; TransportDocument = transportDocument; TransportCharges = transportCharges;
        }
    }

    internal struct IETSCustomsOfficeType : IStructEmpty
    {
        public string ReferenceNumber;
        public IETSCustomsOfficeType(string referenceNumber) { ReferenceNumber = referenceNumber; }
        /// <summary>
        /// Empty when the reference number is null, empty or only whitespace.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(ReferenceNumber);
    }

    internal struct IETSPartyWithIdNumberOnlyType : IStructEmpty
    {
        public string IdentificationNumber;
        public IETSPartyWithIdNumberOnlyType(string identificationNumber) { IdentificationNumber = identificationNumber; }
        /// <summary>
        /// The identification number follows the same whitespace rule, so a party given as spaces
        /// counts as absent.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(IdentificationNumber);
    }
}
