// Service contract of FINA's e-invoice web service (B2BFinaInvoiceWebService): the operations
// FinaInvoiceB2BPortTypeClient implements, with their request/response wrappers. Written from the
// client (the service description is not in the repo).
namespace Fina.B2B.Invoice {
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// The contract namespace and ConfigurationName apply only where WCF builds the channel from
    /// configuration. The factories pass their own binding and address, so no configuration entry
    /// is read for them. Each operation appears twice, as a blocking method and as a Task-returning
    /// Async method with the same Action, and WCF treats the pair as one operation. Both must
    /// therefore keep identical Action and format attributes.
    /// </summary>
    [ServiceContract(Namespace = "http://fina.hr/eracun/b2b/FinaInvoiceB2B", ConfigurationName = "Fina.B2B.Invoice.FinaInvoiceB2BPortType")]
    public interface FinaInvoiceB2BPortType {
        /// <summary>
        /// Action is sent as the SOAP action, here the bare operation name, and ReplyAction "*"
        /// accepts a reply whatever its action. XmlSerializerFormat makes WCF use XmlSerializer, so
        /// the Xml attributes on the message classes decide the wire format. SupportFaults lets
        /// fault details be read the same way.
        /// </summary>
        [OperationContract(Action = "echo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        echoResponse echo(echoRequest request);

        /// <summary>
        /// Same exchange as echo without blocking the caller; the reply carries back the EchoData
        /// text.
        /// </summary>
        [OperationContract(Action = "echo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<echoResponse> echoAsync(echoRequest request);

        /// <summary>
        /// Sends a new status for an incoming invoice under the buyer header; the reply holds only
        /// an ack.
        /// </summary>
        [OperationContract(Action = "changeB2BIncomingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        changeB2BIncomingInvoiceStatusResponse changeB2BIncomingInvoiceStatus(changeB2BIncomingInvoiceStatusRequest request);

        /// <summary>
        /// The Task completes with the same response type as the blocking form, and a failed call
        /// surfaces when the Task is awaited.
        /// </summary>
        [OperationContract(Action = "changeB2BIncomingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<changeB2BIncomingInvoiceStatusResponse> changeB2BIncomingInvoiceStatusAsync(changeB2BIncomingInvoiceStatusRequest request);

        /// <summary>
        /// Supplier-side status change for an outgoing invoice, where the InvoiceID must be given
        /// as a string in Item.
        /// </summary>
        [OperationContract(Action = "changeB2BOutgoingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        changeB2BOutgoingInvoiceStatusResponse changeB2BOutgoingInvoiceStatus(changeB2BOutgoingInvoiceStatusRequest request);

        [OperationContract(Action = "changeB2BOutgoingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<changeB2BOutgoingInvoiceStatusResponse> changeB2BOutgoingInvoiceStatusAsync(changeB2BOutgoingInvoiceStatusRequest request);

        /// <summary>
        /// The request's Item picks Filter or InvoiceIDRange, and the response's Item holds either
        /// the invoice list or an Error.
        /// </summary>
        [OperationContract(Action = "getB2BIncomingInvoiceList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BIncomingInvoiceListResponse getB2BIncomingInvoiceList(getB2BIncomingInvoiceListRequest request);

        [OperationContract(Action = "getB2BIncomingInvoiceList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BIncomingInvoiceListResponse> getB2BIncomingInvoiceListAsync(getB2BIncomingInvoiceListRequest request);

        /// <summary>
        /// Returns one invoice's envelope by InvoiceID, or an Error in Item.
        /// </summary>
        [OperationContract(Action = "getB2BIncomingInvoice", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BIncomingInvoiceResponse getB2BIncomingInvoice(getB2BIncomingInvoiceRequest request);

        [OperationContract(Action = "getB2BIncomingInvoice", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BIncomingInvoiceResponse> getB2BIncomingInvoiceAsync(getB2BIncomingInvoiceRequest request);

        /// <summary>
        /// Outgoing counterpart of getB2BIncomingInvoiceList, which can be narrowed only by Filter.
        /// </summary>
        [OperationContract(Action = "getB2BOutgoingInvoiceList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BOutgoingInvoiceListResponse getB2BOutgoingInvoiceList(getB2BOutgoingInvoiceListRequest request);

        [OperationContract(Action = "getB2BOutgoingInvoiceList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BOutgoingInvoiceListResponse> getB2BOutgoingInvoiceListAsync(getB2BOutgoingInvoiceListRequest request);

        /// <summary>
        /// Returns one outgoing invoice's envelope, or an Error.
        /// </summary>
        [OperationContract(Action = "getB2BOutgoingInvoice", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BOutgoingInvoiceResponse getB2BOutgoingInvoice(getB2BOutgoingInvoiceRequest request);

        [OperationContract(Action = "getB2BOutgoingInvoice", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BOutgoingInvoiceResponse> getB2BOutgoingInvoiceAsync(getB2BOutgoingInvoiceRequest request);

        /// <summary>
        /// The only receiver-list operation whose ack maps the list of ReceiverID values.
        /// </summary>
        [OperationContract(Action = "getReceiverList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getReceiverListResponse getReceiverList(getReceiverListRequest request);

        [OperationContract(Action = "getReceiverList", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getReceiverListResponse> getReceiverListAsync(getReceiverListRequest request);

        /// <summary>
        /// Uses the suffixed message types in the GetReceiverListJT namespace, whose element names
        /// equal those of getReceiverList.
        /// </summary>
        [OperationContract(Action = "getReceiverListJT", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getReceiverListJTResponse getReceiverListJT(getReceiverListJTRequest request);

        [OperationContract(Action = "getReceiverListJT", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getReceiverListJTResponse> getReceiverListJTAsync(getReceiverListJTRequest request);

        /// <summary>
        /// The request wraps its filter in ReceiverListOIB, and the ack maps only MessageAck.
        /// </summary>
        [OperationContract(Action = "getReceiverListOIB", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getReceiverListOIBResponse getReceiverListOIB(getReceiverListOIBRequest request);

        [OperationContract(Action = "getReceiverListOIB", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getReceiverListOIBResponse> getReceiverListOIBAsync(getReceiverListOIBRequest request);

        /// <summary>
        /// Sends only the supplier header and reads only the ack.
        /// </summary>
        [OperationContract(Action = "getB2BOutgoingInvoiceFiskStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BOutgoingInvoiceFiskStatusResponse getB2BOutgoingInvoiceFiskStatus(getB2BOutgoingInvoiceFiskStatusRequest request);

        [OperationContract(Action = "getB2BOutgoingInvoiceFiskStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BOutgoingInvoiceFiskStatusResponse> getB2BOutgoingInvoiceFiskStatusAsync(getB2BOutgoingInvoiceFiskStatusRequest request);

        /// <summary>
        /// Sends the buyer header and one InvoiceID, and reads only the ack.
        /// </summary>
        [OperationContract(Action = "getB2BIncomingInvoiceFiskStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BIncomingInvoiceFiskStatusResponse getB2BIncomingInvoiceFiskStatus(getB2BIncomingInvoiceFiskStatusRequest request);

        /// <summary>
        /// Like the other Async methods, the Task completes with the response or faults with the
        /// exception the blocking call would throw.
        /// </summary>
        [OperationContract(Action = "getB2BIncomingInvoiceFiskStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        Task<getB2BIncomingInvoiceFiskStatusResponse> getB2BIncomingInvoiceFiskStatusAsync(getB2BIncomingInvoiceFiskStatusRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public partial class echoRequest {
        /// <summary>
        /// IsWrapped false puts this member straight into the SOAP body, and its name and Namespace
        /// form the body element, here EchoBuyerMsg in the EchoBuyer namespace. Renaming the field
        /// renames that element. The Namespace must equal Ns.Echo and the XmlRoot namespace of
        /// EchoBuyerMsg.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/EchoBuyer/v0.1", Order = 0)]
        public EchoBuyerMsg EchoBuyerMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class echoResponse {
        /// <summary>
        /// The reply's body element must be named EchoBuyerAckMsg in the same namespace to be read
        /// into this field.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/EchoBuyer/v0.1", Order = 0)]
        public EchoBuyerAckMsg EchoBuyerAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class changeB2BIncomingInvoiceStatusRequest {
        /// <summary>
        /// Every pair below follows the same rule: the field name plus Namespace give the body
        /// element, and the Namespace repeats the matching Ns constant.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1", Order = 0)]
        public ChangeB2BIncomingInvoiceStatusMsg ChangeB2BIncomingInvoiceStatusMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class changeB2BIncomingInvoiceStatusResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1", Order = 0)]
        public ChangeB2BIncomingInvoiceStatusAckMsg ChangeB2BIncomingInvoiceStatusAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class changeB2BOutgoingInvoiceStatusRequest {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/ChangeB2BOutgoingInvoiceStatus/v0.1", Order = 0)]
        public ChangeB2BOutgoingInvoiceStatusMsg ChangeB2BOutgoingInvoiceStatusMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class changeB2BOutgoingInvoiceStatusResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/ChangeB2BOutgoingInvoiceStatus/v0.1", Order = 0)]
        public ChangeB2BOutgoingInvoiceStatusAckMsg ChangeB2BOutgoingInvoiceStatusAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceListRequest {
        /// <summary>
        /// Equals Ns.InList, which holds both the request root element and the ack root element.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceListMsg GetB2BIncomingInvoiceListMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceListResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceListAckMsg GetB2BIncomingInvoiceListAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceRequest {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceMsg GetB2BIncomingInvoiceMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceResponse {
        /// <summary>
        /// The ack's Item is either an envelope or an Error, so its runtime type must be checked
        /// before use.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceAckMsg GetB2BIncomingInvoiceAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceListRequest {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceListMsg GetB2BOutgoingInvoiceListMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceListResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceListAckMsg GetB2BOutgoingInvoiceListAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceRequest {
        /// <summary>
        /// Both outgoing get messages use the Ns.Out and Ns.OutList namespaces, which include the
        /// sync segment.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceMsg GetB2BOutgoingInvoiceMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceAckMsg GetB2BOutgoingInvoiceAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListRequest {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1", Order = 0)]
        public GetReceiverListMsg GetReceiverListMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1", Order = 0)]
        public GetReceiverListAckMsg GetReceiverListAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListJTRequest {
        /// <summary>
        /// The field name, not the type name GetReceiverListMsg1, gives the body element
        /// GetReceiverListMsg, which matches that type's explicit XmlRoot name.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverListJT/v0.1", Order = 0)]
        public GetReceiverListMsg1 GetReceiverListMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListJTResponse {
        /// <summary>
        /// Likewise, the body element is GetReceiverListAckMsg, matching the XmlRoot name of
        /// GetReceiverListAckMsg2.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverListJT/v0.1", Order = 0)]
        public GetReceiverListAckMsg2 GetReceiverListAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListOIBRequest {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverListOIB/v0.1", Order = 0)]
        public GetReceiverListOIBMsg GetReceiverListOIBMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getReceiverListOIBResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/sync/GetReceiverListOIB/v0.1", Order = 0)]
        public GetReceiverListOIBAckMsg GetReceiverListOIBAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceFiskStatusRequest {
        /// <summary>
        /// The Fisk namespaces have no sync segment, unlike the get operations, and must stay that
        /// way to match Ns.OutFisk.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/GetB2BOutgoingInvoiceFiskStatus/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceFiskStatusMsg GetB2BOutgoingInvoiceFiskStatusMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceFiskStatusResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/GetB2BOutgoingInvoiceFiskStatus/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceFiskStatusAckMsg GetB2BOutgoingInvoiceFiskStatusAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceFiskStatusRequest {
        /// <summary>
        /// Must equal Ns.InFisk for the same reason.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/GetB2BIncomingInvoiceFiskStatus/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceFiskStatusMsg GetB2BIncomingInvoiceFiskStatusMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BIncomingInvoiceFiskStatusResponse {
        /// <summary>
        /// Read like every other ack here, with only the MessageAck inside mapped.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/GetB2BIncomingInvoiceFiskStatus/v0.1", Order = 0)]
        public GetB2BIncomingInvoiceFiskStatusAckMsg GetB2BIncomingInvoiceFiskStatusAckMsg;
    }
}
