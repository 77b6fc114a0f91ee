// Message types of FINA's e-invoice web service (B2BFinaInvoiceWebService). Written from the
// callers (the service description is not in the repo): only the members they use, under the
// element names they read and write.
namespace Fina.B2B.Invoice {
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Every root message and its nested types live in their operation's namespace, while headers,
    /// acks, errors, filters and statuses use Iwsc. Elements are matched on namespace as well as
    /// name, so changing any of these strings stops the peer from recognising the elements.
    /// </summary>
    static class Ns {
        internal const string Iwsc = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1";
        internal const string Echo = "http://fina.hr/eracun/b2b/EchoBuyer/v0.1";
        internal const string ChangeIn = "http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1";
        internal const string ChangeOut = "http://fina.hr/eracun/b2b/ChangeB2BOutgoingInvoiceStatus/v0.1";
        internal const string InList = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1";
        internal const string In = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1";
        internal const string OutList = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1";
        internal const string Out = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1";
        internal const string Receiver = "http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1";
        /// <summary>
        /// Shared by the types with the suffixes 1 and 2. They reuse the GetReceiverList element
        /// names and are told apart from the plain types only by this namespace.
        /// </summary>
        internal const string ReceiverJT = "http://fina.hr/eracun/b2b/sync/GetReceiverListJT/v0.1";
        internal const string ReceiverOIB = "http://fina.hr/eracun/b2b/sync/GetReceiverListOIB/v0.1";
        internal const string InFisk = "http://fina.hr/eracun/b2b/GetB2BIncomingInvoiceFiskStatus/v0.1";
        internal const string OutFisk = "http://fina.hr/eracun/b2b/GetB2BOutgoingInvoiceFiskStatus/v0.1";
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class HeaderBuyerType {
        /// <summary>
        /// Written as child elements in the order the properties are declared. A null string is
        /// left out of the message rather than sent empty.
        /// </summary>
        public string MessageID { get; set; }
        public string BuyerID { get; set; }
        public string MessageType { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class HeaderSupplierType {
        /// <summary>
        /// Supplier-side twin of HeaderBuyerType, sent by the outgoing-invoice and receiver-list
        /// requests. Echo and the incoming-invoice requests send HeaderBuyer instead.
        /// </summary>
        public string MessageID { get; set; }
        public string SupplierID { get; set; }
        public string MessageType { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class MessageAckType {
        /// <summary>
        /// Read from every ack. An ack without this element leaves the value at 0, since an int
        /// cannot be null.
        /// </summary>
        public int AckStatusCode { get; set; }
        public string AckStatusText { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class ErrorType {
        /// <summary>
        /// Arrives in place of the result in the list and get acks, whose Item then holds an
        /// ErrorType.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class FilterType {
        /// <summary>
        /// Each entry is written as DateRange or TextSearch according to its runtime type. For
        /// example, { new DateRangeType(), new TextSearchType() } gives a DateRange element
        /// followed by a TextSearch element, and an entry of any other type makes serialization
        /// throw. A null array sends an empty Filter.
        /// </summary>
        [XmlElement("DateRange", typeof(DateRangeType))]
        [XmlElement("TextSearch", typeof(TextSearchType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class DateRangeType {
        /// <summary>
        /// Sent as xs:dateTime, so the DateTimeKind decides the offset. Utc values end in Z, Local
        /// values carry the machine's offset and Unspecified values carry none.
        /// </summary>
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class TextSearchType {
        public string SearchField { get; set; }
        public string SearchValue { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class InvoiceStatusType {
        /// <summary>
        /// An enum is always written, so an unset status goes out as RECEIVED, the first member.
        /// </summary>
        public InvoiceStatusTypeStatusCode StatusCode { get; set; }
        public InvoiceStatusTypeCodeReason CodeReason { get; set; }
        /// <summary>
        /// CodeReason is written only when this is true, and it is set to true when a message that
        /// contains CodeReason is read. Setting CodeReason alone sends nothing.
        /// </summary>
        [XmlIgnore] public bool CodeReasonSpecified { get; set; }
        public string Note { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class OutgoingInvoiceStatusType {
        public OutgoingInvoiceStatusTypeStatusCode StatusCode { get; set; }
        /// <summary>
        /// Always written, so an unset amount is sent as 0.
        /// </summary>
        public decimal PayedAmount { get; set; }
        /// <summary>
        /// DataType date keeps only the calendar day. The time part is dropped when sending, and a
        /// value that is read has a time of midnight.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime PayedDate { get; set; }
        public string PaymentMeansCode { get; set; }
    }

    [XmlType(Namespace = Ns.Iwsc)]
    public partial class InvoiceEnvelopeType {
        /// <summary>
        /// The bytes are sent base64-encoded under the element named by ItemElementName. For
        /// example, ItemElementName = InvoiceEnvelope writes an InvoiceEnvelope element, while
        /// leaving it unset writes CreditNoteEnvelope, the enum's first member. Reading sets both
        /// properties from the element found.
        /// </summary>
        [XmlElement("CreditNoteEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("InvoiceEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item { get; set; }
        [XmlIgnore] public ItemChoiceType ItemElementName { get; set; }
        /// <summary>
        /// Optional; a null value omits the element.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] PdfDocument { get; set; }
    }

    /// <summary>
    /// Members are sent and read by name, so renaming one changes the value on the wire. Text that
    /// matches no member makes deserialization throw.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Iwsc)]
    public enum InvoiceStatusTypeStatusCode { RECEIVED, DELIVERY_CONFIRMED, RECEIVING_CONFIRMED, APPROVED, REJECTED, PAYMENT_FULFILLED, PAYMENT_PARTIALLY_FULFILLED }

    /// <summary>
    /// With a single member, a CodeReason that is specified always reads OTHER_REASON.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Iwsc)]
    public enum InvoiceStatusTypeCodeReason { OTHER_REASON }

    /// <summary>
    /// Only these two payment states can be sent for an outgoing invoice.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Ns.Iwsc)]
    public enum OutgoingInvoiceStatusTypeStatusCode { PAYMENT_FULFILLED, PAYMENT_PARTIALLY_FULFILLED }

    /// <summary>
    /// Not a schema type: it only names which choice element InvoiceEnvelopeType.Item uses. Each
    /// member name must therefore equal one of Item's element names exactly.
    /// </summary>
    [XmlType(Namespace = Ns.Iwsc, IncludeInSchema = false)]
    public enum ItemChoiceType { CreditNoteEnvelope, InvoiceEnvelope }

    [XmlType(AnonymousType = true, Namespace = Ns.Echo)]
    [XmlRoot(Namespace = Ns.Echo, IsNullable = false)]
    public partial class EchoBuyerMsg {
        /// <summary>
        /// The header element is placed in the Iwsc namespace while its parent and Data stay in
        /// Echo. Every request below mixes namespaces the same way.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderBuyerType HeaderBuyer { get; set; }
        public EchoBuyerMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Echo)]
    public partial class EchoBuyerMsgData {
        public EchoBuyerMsgDataEchoData EchoData { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Echo)]
    public partial class EchoBuyerMsgDataEchoData {
        /// <summary>
        /// The text sent, and in EchoBuyerAckMsg the text returned.
        /// </summary>
        public string Echo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Echo)]
    [XmlRoot(Namespace = Ns.Echo, IsNullable = false)]
    public partial class EchoBuyerAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Reuses the request's EchoData type. The reply's text is read from EchoData.Echo directly
        /// under the ack root, without a Data wrapper.
        /// </summary>
        public EchoBuyerMsgDataEchoData EchoData { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeIn)]
    [XmlRoot(Namespace = Ns.ChangeIn, IsNullable = false)]
    public partial class ChangeB2BIncomingInvoiceStatusMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderBuyerType HeaderBuyer { get; set; }
        public ChangeB2BIncomingInvoiceStatusMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeIn)]
    public partial class ChangeB2BIncomingInvoiceStatusMsgData {
        public ChangeB2BIncomingInvoiceStatusMsgDataB2BIncomingInvoiceStatus B2BIncomingInvoiceStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeIn)]
    public partial class ChangeB2BIncomingInvoiceStatusMsgDataB2BIncomingInvoiceStatus {
        /// <summary>
        /// Kept as a string typed xs:integer, so identifiers of any length pass through with no
        /// numeric conversion.
        /// </summary>
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
        /// <summary>
        /// The new status; see InvoiceStatusType for which of its parts are always sent.
        /// </summary>
        public InvoiceStatusType InvoiceStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeIn)]
    [XmlRoot(Namespace = Ns.ChangeIn, IsNullable = false)]
    public partial class ChangeB2BIncomingInvoiceStatusAckMsg {
        /// <summary>
        /// The ack holds only MessageAck, so success or failure is judged from AckStatusCode and
        /// AckStatusText.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeOut)]
    [XmlRoot(Namespace = Ns.ChangeOut, IsNullable = false)]
    public partial class ChangeB2BOutgoingInvoiceStatusMsg {
        /// <summary>
        /// Outgoing-invoice requests identify the sender with HeaderSupplier rather than
        /// HeaderBuyer.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public ChangeB2BOutgoingInvoiceStatusMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeOut)]
    public partial class ChangeB2BOutgoingInvoiceStatusMsgData {
        public ChangeB2BOutgoingInvoiceStatusMsgDataB2BOutgoingInvoiceStatus B2BOutgoingInvoiceStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeOut)]
    public partial class ChangeB2BOutgoingInvoiceStatusMsgDataB2BOutgoingInvoiceStatus {
        /// <summary>
        /// Typed object but mapped only for string. A string value is written as an InvoiceID
        /// element, null omits it, and a value of any other type makes serialization throw.
        /// </summary>
        [XmlElement("InvoiceID", typeof(string), DataType = "integer")]
        public object Item { get; set; }
        /// <summary>
        /// PayedAmount and PayedDate inside are always sent, even when unset.
        /// </summary>
        public OutgoingInvoiceStatusType OutgoingInvoiceStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ChangeOut)]
    [XmlRoot(Namespace = Ns.ChangeOut, IsNullable = false)]
    public partial class ChangeB2BOutgoingInvoiceStatusAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    [XmlRoot(Namespace = Ns.InList, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceListMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderBuyerType HeaderBuyer { get; set; }
        public GetB2BIncomingInvoiceListMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    public partial class GetB2BIncomingInvoiceListMsgData {
        public GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceList B2BIncomingInvoiceList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    public partial class GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceList {
        /// <summary>
        /// A choice decided by runtime type. A FilterType is written as Filter and an
        /// InvoiceIDRange instance as InvoiceIDRange, for example with From "100" and To "200".
        /// </summary>
        [XmlElement("Filter", typeof(FilterType))]
        [XmlElement("InvoiceIDRange", typeof(GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceListInvoiceIDRange))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    public partial class GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceListInvoiceIDRange {
        /// <summary>
        /// Bounds held as integer strings, as with InvoiceID.
        /// </summary>
        [XmlElement(DataType = "integer")] public string From { get; set; }
        [XmlElement(DataType = "integer")] public string To { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    [XmlRoot(Namespace = Ns.InList, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceListAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Holds either the list or an Error element from the Iwsc namespace. Callers tell them
        /// apart by testing the runtime type of Item, which is null when the reply holds neither.
        /// </summary>
        [XmlElement("B2BIncomingInvoiceList", typeof(GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList))]
        [XmlElement("Error", typeof(ErrorType), Namespace = Ns.Iwsc)]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    public partial class GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList {
        /// <summary>
        /// Flattened: each invoice is a repeated B2BIncomingInvoice element directly inside the
        /// list, with no extra wrapper per entry.
        /// </summary>
        [XmlElement("B2BIncomingInvoice")] public GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceListB2BIncomingInvoice[] B2BIncomingInvoice { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InList)]
    public partial class GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceListB2BIncomingInvoice {
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
        public string SupplierID { get; set; }
        public string SupplierCompanyID { get; set; }
        public string SupplierInvoiceID { get; set; }
        /// <summary>
        /// DataType date, so only the day is carried, whereas InvoiceTimestamp below is a full
        /// xs:dateTime.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime InvoiceIssueDate { get; set; }
        public DateTime InvoiceTimestamp { get; set; }
        /// <summary>
        /// The invoice's current status in the shared InvoiceStatusType shape.
        /// </summary>
        public InvoiceStatusType InvoiceStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.In)]
    [XmlRoot(Namespace = Ns.In, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderBuyerType HeaderBuyer { get; set; }
        public GetB2BIncomingInvoiceMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.In)]
    public partial class GetB2BIncomingInvoiceMsgData {
        public GetB2BIncomingInvoiceMsgDataB2BIncomingInvoice B2BIncomingInvoice { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.In)]
    public partial class GetB2BIncomingInvoiceMsgDataB2BIncomingInvoice {
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
        /// <summary>
        /// Sent as true or false only when DocumentCurrencyCodeSpecified is true; otherwise the
        /// element is left out.
        /// </summary>
        public bool DocumentCurrencyCode { get; set; }
        [XmlIgnore] public bool DocumentCurrencyCodeSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.In)]
    [XmlRoot(Namespace = Ns.In, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Same pattern as the list ack: a B2BIncomingInvoice result or an Iwsc Error, told apart
        /// by type.
        /// </summary>
        [XmlElement("B2BIncomingInvoice", typeof(GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice))]
        [XmlElement("Error", typeof(ErrorType), Namespace = Ns.Iwsc)]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.In)]
    public partial class GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice {
        /// <summary>
        /// The document comes back as an InvoiceEnvelopeType, where ItemElementName says whether
        /// Item holds an invoice envelope or a credit note envelope.
        /// </summary>
        public InvoiceEnvelopeType IncomingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    [XmlRoot(Namespace = Ns.OutList, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceListMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public GetB2BOutgoingInvoiceListMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    public partial class GetB2BOutgoingInvoiceListMsgData {
        public GetB2BOutgoingInvoiceListMsgDataB2BOutgoingInvoiceList B2BOutgoingInvoiceList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    public partial class GetB2BOutgoingInvoiceListMsgDataB2BOutgoingInvoiceList {
        /// <summary>
        /// Only Filter is mapped here, so Item must be a FilterType or null. InvoiceIDRange exists
        /// only in the incoming list request.
        /// </summary>
        [XmlElement("Filter", typeof(FilterType))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    [XmlRoot(Namespace = Ns.OutList, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceListAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Outgoing-list counterpart of the incoming list ack: either a list or an Error.
        /// </summary>
        [XmlElement("B2BOutgoingInvoiceList", typeof(GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceList))]
        [XmlElement("Error", typeof(ErrorType), Namespace = Ns.Iwsc)]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    public partial class GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceList {
        [XmlElement("B2BOutgoingInvoice")] public GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceListB2BOutgoingInvoice[] B2BOutgoingInvoice { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutList)]
    public partial class GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceListB2BOutgoingInvoice {
        /// <summary>
        /// Each listed outgoing invoice exposes only its InvoiceID here.
        /// </summary>
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Out)]
    [XmlRoot(Namespace = Ns.Out, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public GetB2BOutgoingInvoiceMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Out)]
    public partial class GetB2BOutgoingInvoiceMsgData {
        public GetB2BOutgoingInvoiceMsgDataB2BOutgoingInvoice B2BOutgoingInvoice { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Out)]
    public partial class GetB2BOutgoingInvoiceMsgDataB2BOutgoingInvoice {
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
        /// <summary>
        /// The same optional flag as in the incoming-invoice request.
        /// </summary>
        public bool DocumentCurrencyCode { get; set; }
        [XmlIgnore] public bool DocumentCurrencyCodeSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Out)]
    [XmlRoot(Namespace = Ns.Out, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Holds the result or an Iwsc Error, told apart by the runtime type of Item.
        /// </summary>
        [XmlElement("B2BOutgoingInvoice", typeof(GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice))]
        [XmlElement("Error", typeof(ErrorType), Namespace = Ns.Iwsc)]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Out)]
    public partial class GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice {
        /// <summary>
        /// Read the same way as IncomingInvoiceEnvelope.
        /// </summary>
        public InvoiceEnvelopeType OutgoingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Receiver)]
    [XmlRoot(Namespace = Ns.Receiver, IsNullable = false)]
    public partial class GetReceiverListMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public GetReceiverListMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Receiver)]
    public partial class GetReceiverListMsgData {
        public GetReceiverListMsgDataReceiverList ReceiverList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Receiver)]
    public partial class GetReceiverListMsgDataReceiverList {
        /// <summary>
        /// Filter is a plain element here, not a choice, so the FilterType instance is sent as
        /// Filter directly.
        /// </summary>
        public FilterType Filter { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Receiver)]
    [XmlRoot(Namespace = Ns.Receiver, IsNullable = false)]
    public partial class GetReceiverListAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Read from a ReceiverList wrapper that holds ReceiverID elements. For example, two
        /// ReceiverID elements "a" and "b" give { "a", "b" }.
        /// </summary>
        [XmlArrayItem("ReceiverID")] public string[] ReceiverList { get; set; }
    }

    [XmlType("GetReceiverListMsg", AnonymousType = true, Namespace = Ns.ReceiverJT)]
    [XmlRoot("GetReceiverListMsg", Namespace = Ns.ReceiverJT, IsNullable = false)]
    public partial class GetReceiverListMsg1 {
        /// <summary>
        /// The suffix 1 only avoids a C# name clash. The explicit names put this on the wire as
        /// GetReceiverListMsg, distinguished from the plain version by the ReceiverJT namespace.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public GetReceiverListMsgData1 Data { get; set; }
    }

    [XmlType("GetReceiverListMsgData", AnonymousType = true, Namespace = Ns.ReceiverJT)]
    public partial class GetReceiverListMsgData1 {
        public GetReceiverListMsgDataReceiverList1 ReceiverList { get; set; }
    }

    [XmlType("GetReceiverListMsgDataReceiverList", AnonymousType = true, Namespace = Ns.ReceiverJT)]
    public partial class GetReceiverListMsgDataReceiverList1 {
        /// <summary>
        /// Same filter shape as the plain receiver list.
        /// </summary>
        public FilterType Filter { get; set; }
    }

    [XmlType("GetReceiverListAckMsg", AnonymousType = true, Namespace = Ns.ReceiverJT)]
    [XmlRoot("GetReceiverListAckMsg", Namespace = Ns.ReceiverJT, IsNullable = false)]
    public partial class GetReceiverListAckMsg2 {
        /// <summary>
        /// Only MessageAck is mapped, so any other elements in this reply are skipped when it is
        /// read.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ReceiverOIB)]
    [XmlRoot(Namespace = Ns.ReceiverOIB, IsNullable = false)]
    public partial class GetReceiverListOIBMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
        public GetReceiverListOIBMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ReceiverOIB)]
    public partial class GetReceiverListOIBMsgData {
        /// <summary>
        /// Wrapped in a ReceiverListOIB element rather than ReceiverList.
        /// </summary>
        public GetReceiverListOIBMsgDataReceiverListOIB ReceiverListOIB { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ReceiverOIB)]
    public partial class GetReceiverListOIBMsgDataReceiverListOIB {
        public FilterType Filter { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.ReceiverOIB)]
    [XmlRoot(Namespace = Ns.ReceiverOIB, IsNullable = false)]
    public partial class GetReceiverListOIBAckMsg {
        /// <summary>
        /// As with the JT ack, only MessageAck is read.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InFisk)]
    [XmlRoot(Namespace = Ns.InFisk, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceFiskStatusMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderBuyerType HeaderBuyer { get; set; }
        public GetB2BIncomingInvoiceFiskStatusMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InFisk)]
    public partial class GetB2BIncomingInvoiceFiskStatusMsgData {
        public GetB2BIncomingInvoiceFiskStatusMsgDataB2BIncomingInvoiceFiskStatus B2BIncomingInvoiceFiskStatus { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InFisk)]
    public partial class GetB2BIncomingInvoiceFiskStatusMsgDataB2BIncomingInvoiceFiskStatus {
        /// <summary>
        /// Identifies the incoming invoice whose status is requested.
        /// </summary>
        [XmlElement(DataType = "integer")] public string InvoiceID { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.InFisk)]
    [XmlRoot(Namespace = Ns.InFisk, IsNullable = false)]
    public partial class GetB2BIncomingInvoiceFiskStatusAckMsg {
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutFisk)]
    [XmlRoot(Namespace = Ns.OutFisk, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceFiskStatusMsg {
        /// <summary>
        /// The request carries only the supplier header, with no Data element.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public HeaderSupplierType HeaderSupplier { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.OutFisk)]
    [XmlRoot(Namespace = Ns.OutFisk, IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceFiskStatusAckMsg {
        /// <summary>
        /// Only MessageAck is read from this reply.
        /// </summary>
        [XmlElement(Namespace = Ns.Iwsc)] public MessageAckType MessageAck { get; set; }
    }
}
