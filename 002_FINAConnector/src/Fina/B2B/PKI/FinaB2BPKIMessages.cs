// Message types of FINA's PKI service (SendB2BOutgoingInvoicePKIWebService): echo, send an outgoing
// invoice, send an invoice for e-reporting, outgoing invoice status. Written from the callers (the
// service description is not in the repo): only the members they use, under the element names
// they read and write.
namespace Fina.B2B.PKI {
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public partial class HeaderSupplierType {
        /// <summary>
        /// Header that every request root carries. Because the roots mark their HeaderSupplier
        /// element with the components namespace, these children are written in that namespace as
        /// well, so one header type serves echo, send, reporting and status.
        /// </summary>
        public string MessageID { get; set; }
        public string SupplierID { get; set; }
        public string MessageType { get; set; }
        public string ERPID { get; set; }
    }

    [XmlType(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public partial class MessageAckType {
        /// <summary>
        /// Numeric status of the service's acknowledgement, read from the reply. AckStatusText
        /// carries the matching text.
        /// </summary>
        public int AckStatusCode { get; set; }
        public string AckStatusText { get; set; }
    }

    [XmlType(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public partial class DocumentStatusType {
        public DocumentStatusTypeStatusCode StatusCode { get; set; }
        public DateTime StatusTimestamp { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1", IsNullable = false)]
    public partial class EchoMsg {
        /// <summary>
        /// Overrides the element namespace so HeaderSupplier goes into the shared components
        /// namespace, while Data stays in the echo namespace of the root.
        /// </summary>
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public HeaderSupplierType HeaderSupplier { get; set; }
        public EchoMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1")]
    public partial class EchoMsgData {
        /// <summary>
        /// Data wraps EchoData one level deeper, so the request nests as Data/EchoData/Echo.
        /// </summary>
        public EchoMsgDataEchoData EchoData { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1")]
    public partial class EchoMsgDataEchoData {
        /// <summary>
        /// Free text sent in the echo request.
        /// </summary>
        public string Echo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1", IsNullable = false)]
    public partial class EchoAckMsg {
        /// <summary>
        /// The acknowledgement block is read from the components namespace, like the header on the
        /// request side.
        /// </summary>
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// The reply reuses the request's EchoData type, so the echoed text is read through the
        /// same Echo member that was set on the way out. Unlike the request, it sits directly under
        /// the root with no Data level.
        /// </summary>
        public EchoMsgDataEchoData EchoData { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1", IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceStatusMsg {
        /// <summary>
        /// Same header placement as the other request roots.
        /// </summary>
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public HeaderSupplierType HeaderSupplier { get; set; }
        public GetB2BOutgoingInvoiceStatusMsgData Data { get; set; }
    }

    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1", IsNullable = false)]
    public partial class GetB2BOutgoingInvoiceStatusAckMsg { }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1", IsNullable = false)]
    public partial class SendB2BOutgoingInvoiceMsg {
        /// <summary>
        /// Same pattern as the echo root: the header is in the components namespace and Data is in
        /// the send namespace.
        /// </summary>
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public HeaderSupplierType HeaderSupplier { get; set; }
        public SendB2BOutgoingInvoiceMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceMsgData {
        public SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelope B2BOutgoingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelope {
        /// <summary>
        /// SupplierInvoiceID and BuyerID are written as plain text elements after XMLStandard, in
        /// declaration order.
        /// </summary>
        public SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelopeXMLStandard XMLStandard { get; set; }
        public string SupplierInvoiceID { get; set; }
        public string BuyerID { get; set; }
        /// <summary>
        /// Choice element: Item holds the raw document bytes, which are written base64-encoded
        /// under either the CreditNoteEnvelope or the InvoiceEnvelope name. XmlChoiceIdentifier
        /// tells the serializer to take that name from ItemElementName, so the caller must set both
        /// members together.
        /// </summary>
        [XmlElement("CreditNoteEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("InvoiceEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item { get; set; }
        /// <summary>
        /// Excluded from the XML because it is not data. On write it selects the element name for
        /// Item, and on read the serializer fills it from the name it found.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1", IsNullable = false)]
    public partial class SendB2BOutgoingInvoiceAckMsg {
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Processing result for the sent invoice; its Item tells success from rejection.
        /// </summary>
        public SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelope B2BOutgoingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelope {
        public SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing B2BOutgoingInvoiceProcessing { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing {
        /// <summary>
        /// Either a Correct… or an Incorrect… instance, chosen by the element name in the reply, so
        /// callers tell success from rejection by the runtime type. For example, a reply containing
        /// IncorrectB2BOutgoingInvoice yields an object whose ErrorCode and ErrorMessage are
        /// filled.
        /// </summary>
        [XmlElement("CorrectB2BOutgoingInvoice", typeof(SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice))]
        [XmlElement("IncorrectB2BOutgoingInvoice", typeof(SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice {
        /// <summary>
        /// The schema type is xs:integer, which has no size limit, so the value is kept as text; it
        /// is not converted to a number.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string InvoiceID { get; set; }
        /// <summary>
        /// Parsed from the reply's xs:dateTime.
        /// </summary>
        public DateTime InvoiceTimestamp { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1")]
    public partial class SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice {
        /// <summary>
        /// Rejection details as text, only present in the Incorrect branch.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1", IsNullable = false)]
    public partial class SendB2BOutgoingInvoiceReportingMsg {
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public HeaderSupplierType HeaderSupplier { get; set; }
        /// <summary>
        /// The e-reporting request mirrors the send request, but every type sits in the reporting
        /// namespace.
        /// </summary>
        public SendB2BOutgoingInvoiceReportingMsgData Data { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingMsgData {
        public SendB2BOutgoingInvoiceReportingMsgDataB2BOutgoingInvoiceEnvelope B2BOutgoingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingMsgDataB2BOutgoingInvoiceEnvelope {
        /// <summary>
        /// Same envelope shape as for sending; the separate type gives it the reporting namespace.
        /// </summary>
        public SendB2BOutgoingInvoiceReportingMsgDataB2BOutgoingInvoiceEnvelopeXMLStandard XMLStandard { get; set; }
        public string SupplierInvoiceID { get; set; }
        public string BuyerID { get; set; }
        /// <summary>
        /// Same credit note / invoice choice as the send envelope.
        /// </summary>
        [XmlElement("CreditNoteEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlElement("InvoiceEnvelope", typeof(byte[]), DataType = "base64Binary")]
        [XmlChoiceIdentifier("ItemElementName")]
        public byte[] Item { get; set; }
        /// <summary>
        /// Uses a second choice enum, ItemChoiceType1, because this choice belongs to the reporting
        /// namespace's own type.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    [XmlRoot(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1", IsNullable = false)]
    public partial class SendB2BOutgoingInvoiceReportingAckMsg {
        [XmlElement(Namespace = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public MessageAckType MessageAck { get; set; }
        /// <summary>
        /// Acknowledgement of e-reporting; it has the same layout as the send acknowledgement.
        /// </summary>
        public SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelope B2BOutgoingInvoiceEnvelope { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelope {
        public SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing B2BOutgoingInvoiceProcessing { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing {
        /// <summary>
        /// As in the send reply, the element name decides which of the two types Item holds.
        /// </summary>
        [XmlElement("CorrectB2BOutgoingInvoice", typeof(SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice))]
        [XmlElement("IncorrectB2BOutgoingInvoice", typeof(SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice {
        /// <summary>
        /// xs:integer kept as text, as in the send reply.
        /// </summary>
        [XmlElement(DataType = "integer")]
        public string InvoiceID { get; set; }
        public DateTime InvoiceTimestamp { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1")]
    public partial class SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice {
        /// <summary>
        /// Rejection details of an e-reporting request.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    public partial class echoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Carries only the base's Error, Cancelled and UserState, with no reply. The constructor
        /// is internal, so only this assembly creates instances.
        /// </summary>
        internal echoCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class getB2BOutgoingInvoiceStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same outcome-only shape for the status call.
        /// </summary>
        internal getB2BOutgoingInvoiceStatusCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class sendB2BOutgoingInvoiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same outcome-only shape for the send call.
        /// </summary>
        internal sendB2BOutgoingInvoiceCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    public partial class sendB2BOutgoingInvoiceReportingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same outcome-only shape for the e-reporting call.
        /// </summary>
        internal sendB2BOutgoingInvoiceReportingCompletedEventArgs(Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
