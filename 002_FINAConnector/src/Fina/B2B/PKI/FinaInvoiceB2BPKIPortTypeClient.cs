// Service contract and client of FINA's PKI service (SendB2BOutgoingInvoicePKIWebService), in the
// shape of the e-invoice service's FinaInvoiceB2BPortType/-Client. Written from the callers (the
// service description is not in the repo).
namespace Fina.B2B.PKI {
    using System.ServiceModel;

    /// <summary>
    /// The contract that ClientBase builds channels from. ConfigurationName names it for
    /// configuration, although the client shown takes its binding and address in code.
    /// </summary>
    [ServiceContract(Namespace = "http://fina.hr/eracun/b2b/pki", ConfigurationName = "Fina.B2B.PKI.FinaInvoiceB2BPKIPortType")]
    public interface FinaInvoiceB2BPKIPortType {
        /// <summary>
        /// The SOAP action is just the operation name. ReplyAction "*" accepts a reply with any
        /// action, and XmlSerializerFormat runs bodies and faults through XmlSerializer so the
        /// message types' Xml attributes apply.
        /// </summary>
        [OperationContract(Action = "echo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        echoResponse echo(echoRequest request);

        /// <summary>
        /// Same action, reply and serializer settings as echo.
        /// </summary>
        [OperationContract(Action = "sendB2BOutgoingInvoice", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        sendB2BOutgoingInvoiceResponse sendB2BOutgoingInvoice(sendB2BOutgoingInvoiceRequest request);

        /// <summary>
        /// Same settings for the e-reporting send.
        /// </summary>
        [OperationContract(Action = "sendB2BOutgoingInvoiceReporting", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        sendB2BOutgoingInvoiceReportingResponse sendB2BOutgoingInvoiceReporting(sendB2BOutgoingInvoiceReportingRequest request);

        /// <summary>
        /// Same settings for the status query.
        /// </summary>
        [OperationContract(Action = "getB2BOutgoingInvoiceStatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getB2BOutgoingInvoiceStatusResponse getB2BOutgoingInvoiceStatus(getB2BOutgoingInvoiceStatusRequest request);
    }

    [MessageContract(IsWrapped = false)]
    public partial class echoRequest {
        /// <summary>
        /// Because IsWrapped is false, the body holds the EchoMsg element directly in the echo
        /// namespace, with no operation wrapper around it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1", Order = 0)]
        public EchoMsg EchoMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class echoResponse {
        /// <summary>
        /// Unwrapped reply: the body element is read straight into EchoAckMsg.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/Echo/v0.1", Order = 0)]
        public EchoAckMsg EchoAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class sendB2BOutgoingInvoiceRequest {
        /// <summary>
        /// Unwrapped send request whose body is the SendB2BOutgoingInvoiceMsg element.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1", Order = 0)]
        public SendB2BOutgoingInvoiceMsg SendB2BOutgoingInvoiceMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class sendB2BOutgoingInvoiceResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1", Order = 0)]
        public SendB2BOutgoingInvoiceAckMsg SendB2BOutgoingInvoiceAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class sendB2BOutgoingInvoiceReportingRequest {
        /// <summary>
        /// Unwrapped e-reporting request.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1", Order = 0)]
        public SendB2BOutgoingInvoiceReportingMsg SendB2BOutgoingInvoiceReportingMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class sendB2BOutgoingInvoiceReportingResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1", Order = 0)]
        public SendB2BOutgoingInvoiceReportingAckMsg SendB2BOutgoingInvoiceReportingAckMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceStatusRequest {
        /// <summary>
        /// Unwrapped status request.
        /// </summary>
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceStatusMsg GetB2BOutgoingInvoiceStatusMsg;
    }

    [MessageContract(IsWrapped = false)]
    public partial class getB2BOutgoingInvoiceStatusResponse {
        [MessageBodyMember(Namespace = "http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1", Order = 0)]
        public GetB2BOutgoingInvoiceStatusAckMsg GetB2BOutgoingInvoiceStatusAckMsg;
    }

    /// <summary>
    /// Implements the contract twice. Explicit members pass message-contract objects to the
    /// channel, and public overloads take the bare root message, wrap it, and return the unwrapped
    /// reply root.
    /// </summary>
    public class FinaInvoiceB2BPKIPortTypeClient : ClientBase<FinaInvoiceB2BPKIPortType>, FinaInvoiceB2BPKIPortType {
        /// <summary>
        /// The only constructor takes the binding and address from the caller, so no endpoint
        /// configuration is read.
        /// </summary>
        public FinaInvoiceB2BPKIPortTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Explicit member, reachable only through the interface. It sends the request over
        /// ClientBase's channel; faults and transport errors surface as exceptions from this call.
        /// </summary>
        echoResponse FinaInvoiceB2BPKIPortType.echo(echoRequest request) {
            return base.Channel.echo(request);
        }

        /// <summary>
        /// Wraps EchoMsg in an echoRequest and goes through the explicit member by casting this to
        /// the interface, then returns only the reply's EchoAckMsg.
        /// </summary>
        public EchoAckMsg echo(EchoMsg EchoMsg) {
            return ((FinaInvoiceB2BPKIPortType)this).echo(new echoRequest { EchoMsg = EchoMsg }).EchoAckMsg;
        }

        sendB2BOutgoingInvoiceResponse FinaInvoiceB2BPKIPortType.sendB2BOutgoingInvoice(sendB2BOutgoingInvoiceRequest request) {
            return base.Channel.sendB2BOutgoingInvoice(request);
        }

        /// <summary>
        /// Same wrap, call and unwrap for sending an invoice.
        /// </summary>
        public SendB2BOutgoingInvoiceAckMsg sendB2BOutgoingInvoice(SendB2BOutgoingInvoiceMsg SendB2BOutgoingInvoiceMsg) {
            return ((FinaInvoiceB2BPKIPortType)this).sendB2BOutgoingInvoice(new sendB2BOutgoingInvoiceRequest { SendB2BOutgoingInvoiceMsg = SendB2BOutgoingInvoiceMsg }).SendB2BOutgoingInvoiceAckMsg;
        }

        sendB2BOutgoingInvoiceReportingResponse FinaInvoiceB2BPKIPortType.sendB2BOutgoingInvoiceReporting(sendB2BOutgoingInvoiceReportingRequest request) {
            return base.Channel.sendB2BOutgoingInvoiceReporting(request);
        }

        /// <summary>
        /// Same wrap, call and unwrap for e-reporting.
        /// </summary>
        public SendB2BOutgoingInvoiceReportingAckMsg sendB2BOutgoingInvoiceReporting(SendB2BOutgoingInvoiceReportingMsg SendB2BOutgoingInvoiceReportingMsg) {
            return ((FinaInvoiceB2BPKIPortType)this).sendB2BOutgoingInvoiceReporting(new sendB2BOutgoingInvoiceReportingRequest { SendB2BOutgoingInvoiceReportingMsg = SendB2BOutgoingInvoiceReportingMsg }).SendB2BOutgoingInvoiceReportingAckMsg;
        }

        getB2BOutgoingInvoiceStatusResponse FinaInvoiceB2BPKIPortType.getB2BOutgoingInvoiceStatus(getB2BOutgoingInvoiceStatusRequest request) {
            return base.Channel.getB2BOutgoingInvoiceStatus(request);
        }

        /// <summary>
        /// Same wrap, call and unwrap for the status query.
        /// </summary>
        public GetB2BOutgoingInvoiceStatusAckMsg getB2BOutgoingInvoiceStatus(GetB2BOutgoingInvoiceStatusMsg GetB2BOutgoingInvoiceStatusMsg) {
            return ((FinaInvoiceB2BPKIPortType)this).getB2BOutgoingInvoiceStatus(new getB2BOutgoingInvoiceStatusRequest { GetB2BOutgoingInvoiceStatusMsg = GetB2BOutgoingInvoiceStatusMsg }).GetB2BOutgoingInvoiceStatusAckMsg;
        }
    }
}
