namespace Fina.B2B.Invoice {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Threading.Tasks;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class FinaInvoiceB2BPortTypeClient : System.ServiceModel.ClientBase<Fina.B2B.Invoice.FinaInvoiceB2BPortType>, Fina.B2B.Invoice.FinaInvoiceB2BPortType {
        public FinaInvoiceB2BPortTypeClient() {
        }

        public FinaInvoiceB2BPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FinaInvoiceB2BPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FinaInvoiceB2BPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FinaInvoiceB2BPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.echoResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.echo(Fina.B2B.Invoice.echoRequest request) {
            return base.Channel.echo(request);
        }

        public Fina.B2B.Invoice.EchoBuyerAckMsg echo(Fina.B2B.Invoice.EchoBuyerMsg EchoBuyerMsg) {
            Fina.B2B.Invoice.echoRequest inValue = new Fina.B2B.Invoice.echoRequest();
            inValue.EchoBuyerMsg = EchoBuyerMsg;
            Fina.B2B.Invoice.echoResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).echo(inValue);
            return retVal.EchoBuyerAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.echoResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.echoAsync(Fina.B2B.Invoice.echoRequest request) {
            return base.Channel.echoAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.echoResponse> echoAsync(Fina.B2B.Invoice.EchoBuyerMsg EchoBuyerMsg) {
            Fina.B2B.Invoice.echoRequest inValue = new Fina.B2B.Invoice.echoRequest();
            inValue.EchoBuyerMsg = EchoBuyerMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).echoAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.changeB2BIncomingInvoiceStatus(Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest request) {
            return base.Channel.changeB2BIncomingInvoiceStatus(request);
        }

        public Fina.B2B.Invoice.ChangeB2BIncomingInvoiceStatusAckMsg changeB2BIncomingInvoiceStatus(Fina.B2B.Invoice.ChangeB2BIncomingInvoiceStatusMsg ChangeB2BIncomingInvoiceStatusMsg) {
            Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest inValue = new Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest();
            inValue.ChangeB2BIncomingInvoiceStatusMsg = ChangeB2BIncomingInvoiceStatusMsg;
            Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).changeB2BIncomingInvoiceStatus(inValue);
            return retVal.ChangeB2BIncomingInvoiceStatusAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.changeB2BIncomingInvoiceStatusAsync(Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest request) {
            return base.Channel.changeB2BIncomingInvoiceStatusAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusResponse> changeB2BIncomingInvoiceStatusAsync(Fina.B2B.Invoice.ChangeB2BIncomingInvoiceStatusMsg ChangeB2BIncomingInvoiceStatusMsg) {
            Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest inValue = new Fina.B2B.Invoice.changeB2BIncomingInvoiceStatusRequest();
            inValue.ChangeB2BIncomingInvoiceStatusMsg = ChangeB2BIncomingInvoiceStatusMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).changeB2BIncomingInvoiceStatusAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.changeB2BOutgoingInvoiceStatus(Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest request) {
            return base.Channel.changeB2BOutgoingInvoiceStatus(request);
        }

        public Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusAckMsg changeB2BOutgoingInvoiceStatus(Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusMsg ChangeB2BOutgoingInvoiceStatusMsg) {
            Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest inValue = new Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest();
            inValue.ChangeB2BOutgoingInvoiceStatusMsg = ChangeB2BOutgoingInvoiceStatusMsg;
            Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).changeB2BOutgoingInvoiceStatus(inValue);
            return retVal.ChangeB2BOutgoingInvoiceStatusAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.changeB2BOutgoingInvoiceStatusAsync(Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest request) {
            return base.Channel.changeB2BOutgoingInvoiceStatusAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusResponse> changeB2BOutgoingInvoiceStatusAsync(Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusMsg ChangeB2BOutgoingInvoiceStatusMsg) {
            Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest inValue = new Fina.B2B.Invoice.changeB2BOutgoingInvoiceStatusRequest();
            inValue.ChangeB2BOutgoingInvoiceStatusMsg = ChangeB2BOutgoingInvoiceStatusMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).changeB2BOutgoingInvoiceStatusAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BIncomingInvoiceListResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoiceList(Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest request) {
            return base.Channel.getB2BIncomingInvoiceList(request);
        }

        public Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg getB2BIncomingInvoiceList(Fina.B2B.Invoice.GetB2BIncomingInvoiceListMsg GetB2BIncomingInvoiceListMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest();
            inValue.GetB2BIncomingInvoiceListMsg = GetB2BIncomingInvoiceListMsg;
            Fina.B2B.Invoice.getB2BIncomingInvoiceListResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoiceList(inValue);
            return retVal.GetB2BIncomingInvoiceListAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceListResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoiceListAsync(Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest request) {
            return base.Channel.getB2BIncomingInvoiceListAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceListResponse> getB2BIncomingInvoiceListAsync(Fina.B2B.Invoice.GetB2BIncomingInvoiceListMsg GetB2BIncomingInvoiceListMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceListRequest();
            inValue.GetB2BIncomingInvoiceListMsg = GetB2BIncomingInvoiceListMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoiceListAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BIncomingInvoiceResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoice(Fina.B2B.Invoice.getB2BIncomingInvoiceRequest request) {
            return base.Channel.getB2BIncomingInvoice(request);
        }

        public Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg getB2BIncomingInvoice(Fina.B2B.Invoice.GetB2BIncomingInvoiceMsg GetB2BIncomingInvoiceMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceRequest();
            inValue.GetB2BIncomingInvoiceMsg = GetB2BIncomingInvoiceMsg;
            Fina.B2B.Invoice.getB2BIncomingInvoiceResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoice(inValue);
            return retVal.GetB2BIncomingInvoiceAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoiceAsync(Fina.B2B.Invoice.getB2BIncomingInvoiceRequest request) {
            return base.Channel.getB2BIncomingInvoiceAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceResponse> getB2BIncomingInvoiceAsync(Fina.B2B.Invoice.GetB2BIncomingInvoiceMsg GetB2BIncomingInvoiceMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceRequest();
            inValue.GetB2BIncomingInvoiceMsg = GetB2BIncomingInvoiceMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoiceAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BOutgoingInvoiceListResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoiceList(Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest request) {
            return base.Channel.getB2BOutgoingInvoiceList(request);
        }

        public Fina.B2B.Invoice.GetB2BOutgoingInvoiceListAckMsg getB2BOutgoingInvoiceList(Fina.B2B.Invoice.GetB2BOutgoingInvoiceListMsg GetB2BOutgoingInvoiceListMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest();
            inValue.GetB2BOutgoingInvoiceListMsg = GetB2BOutgoingInvoiceListMsg;
            Fina.B2B.Invoice.getB2BOutgoingInvoiceListResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoiceList(inValue);
            return retVal.GetB2BOutgoingInvoiceListAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceListResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoiceListAsync(Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest request) {
            return base.Channel.getB2BOutgoingInvoiceListAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceListResponse> getB2BOutgoingInvoiceListAsync(Fina.B2B.Invoice.GetB2BOutgoingInvoiceListMsg GetB2BOutgoingInvoiceListMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceListRequest();
            inValue.GetB2BOutgoingInvoiceListMsg = GetB2BOutgoingInvoiceListMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoiceListAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BOutgoingInvoiceResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoice(Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest request) {
            return base.Channel.getB2BOutgoingInvoice(request);
        }

        public Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg getB2BOutgoingInvoice(Fina.B2B.Invoice.GetB2BOutgoingInvoiceMsg GetB2BOutgoingInvoiceMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest();
            inValue.GetB2BOutgoingInvoiceMsg = GetB2BOutgoingInvoiceMsg;
            Fina.B2B.Invoice.getB2BOutgoingInvoiceResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoice(inValue);
            return retVal.GetB2BOutgoingInvoiceAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoiceAsync(Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest request) {
            return base.Channel.getB2BOutgoingInvoiceAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceResponse> getB2BOutgoingInvoiceAsync(Fina.B2B.Invoice.GetB2BOutgoingInvoiceMsg GetB2BOutgoingInvoiceMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceRequest();
            inValue.GetB2BOutgoingInvoiceMsg = GetB2BOutgoingInvoiceMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoiceAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getReceiverListResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverList(Fina.B2B.Invoice.getReceiverListRequest request) {
            return base.Channel.getReceiverList(request);
        }

        public Fina.B2B.Invoice.GetReceiverListAckMsg getReceiverList(Fina.B2B.Invoice.GetReceiverListMsg GetReceiverListMsg) {
            Fina.B2B.Invoice.getReceiverListRequest inValue = new Fina.B2B.Invoice.getReceiverListRequest();
            inValue.GetReceiverListMsg = GetReceiverListMsg;
            Fina.B2B.Invoice.getReceiverListResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverList(inValue);
            return retVal.GetReceiverListAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverListAsync(Fina.B2B.Invoice.getReceiverListRequest request) {
            return base.Channel.getReceiverListAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListResponse> getReceiverListAsync(Fina.B2B.Invoice.GetReceiverListMsg GetReceiverListMsg) {
            Fina.B2B.Invoice.getReceiverListRequest inValue = new Fina.B2B.Invoice.getReceiverListRequest();
            inValue.GetReceiverListMsg = GetReceiverListMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverListAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getReceiverListJTResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverListJT(Fina.B2B.Invoice.getReceiverListJTRequest request) {
            return base.Channel.getReceiverListJT(request);
        }

        public Fina.B2B.Invoice.GetReceiverListAckMsg2 getReceiverListJT(Fina.B2B.Invoice.GetReceiverListMsg1 GetReceiverListMsg) {
            Fina.B2B.Invoice.getReceiverListJTRequest inValue = new Fina.B2B.Invoice.getReceiverListJTRequest();
            inValue.GetReceiverListMsg = GetReceiverListMsg;
            Fina.B2B.Invoice.getReceiverListJTResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverListJT(inValue);
            return retVal.GetReceiverListAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListJTResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverListJTAsync(Fina.B2B.Invoice.getReceiverListJTRequest request) {
            return base.Channel.getReceiverListJTAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListJTResponse> getReceiverListJTAsync(Fina.B2B.Invoice.GetReceiverListMsg1 GetReceiverListMsg) {
            Fina.B2B.Invoice.getReceiverListJTRequest inValue = new Fina.B2B.Invoice.getReceiverListJTRequest();
            inValue.GetReceiverListMsg = GetReceiverListMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverListJTAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getReceiverListOIBResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverListOIB(Fina.B2B.Invoice.getReceiverListOIBRequest request) {
            return base.Channel.getReceiverListOIB(request);
        }

        public Fina.B2B.Invoice.GetReceiverListOIBAckMsg getReceiverListOIB(Fina.B2B.Invoice.GetReceiverListOIBMsg GetReceiverListOIBMsg) {
            Fina.B2B.Invoice.getReceiverListOIBRequest inValue = new Fina.B2B.Invoice.getReceiverListOIBRequest();
            inValue.GetReceiverListOIBMsg = GetReceiverListOIBMsg;
            Fina.B2B.Invoice.getReceiverListOIBResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverListOIB(inValue);
            return retVal.GetReceiverListOIBAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListOIBResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getReceiverListOIBAsync(Fina.B2B.Invoice.getReceiverListOIBRequest request) {
            return base.Channel.getReceiverListOIBAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getReceiverListOIBResponse> getReceiverListOIBAsync(Fina.B2B.Invoice.GetReceiverListOIBMsg GetReceiverListOIBMsg) {
            Fina.B2B.Invoice.getReceiverListOIBRequest inValue = new Fina.B2B.Invoice.getReceiverListOIBRequest();
            inValue.GetReceiverListOIBMsg = GetReceiverListOIBMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getReceiverListOIBAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoiceFiskStatus(Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest request) {
            return base.Channel.getB2BOutgoingInvoiceFiskStatus(request);
        }

        public Fina.B2B.Invoice.GetB2BOutgoingInvoiceFiskStatusAckMsg getB2BOutgoingInvoiceFiskStatus(Fina.B2B.Invoice.GetB2BOutgoingInvoiceFiskStatusMsg GetB2BOutgoingInvoiceFiskStatusMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest();
            inValue.GetB2BOutgoingInvoiceFiskStatusMsg = GetB2BOutgoingInvoiceFiskStatusMsg;
            Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoiceFiskStatus(inValue);
            return retVal.GetB2BOutgoingInvoiceFiskStatusAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BOutgoingInvoiceFiskStatusAsync(Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest request) {
            return base.Channel.getB2BOutgoingInvoiceFiskStatusAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusResponse> getB2BOutgoingInvoiceFiskStatusAsync(Fina.B2B.Invoice.GetB2BOutgoingInvoiceFiskStatusMsg GetB2BOutgoingInvoiceFiskStatusMsg) {
            Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest inValue = new Fina.B2B.Invoice.getB2BOutgoingInvoiceFiskStatusRequest();
            inValue.GetB2BOutgoingInvoiceFiskStatusMsg = GetB2BOutgoingInvoiceFiskStatusMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BOutgoingInvoiceFiskStatusAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusResponse Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoiceFiskStatus(Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest request) {
            return base.Channel.getB2BIncomingInvoiceFiskStatus(request);
        }

        public Fina.B2B.Invoice.GetB2BIncomingInvoiceFiskStatusAckMsg getB2BIncomingInvoiceFiskStatus(Fina.B2B.Invoice.GetB2BIncomingInvoiceFiskStatusMsg GetB2BIncomingInvoiceFiskStatusMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest();
            inValue.GetB2BIncomingInvoiceFiskStatusMsg = GetB2BIncomingInvoiceFiskStatusMsg;
            Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusResponse retVal = ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoiceFiskStatus(inValue);
            return retVal.GetB2BIncomingInvoiceFiskStatusAckMsg;
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusResponse> Fina.B2B.Invoice.FinaInvoiceB2BPortType.getB2BIncomingInvoiceFiskStatusAsync(Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest request) {
            return base.Channel.getB2BIncomingInvoiceFiskStatusAsync(request);
        }

        public System.Threading.Tasks.Task<Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusResponse> getB2BIncomingInvoiceFiskStatusAsync(Fina.B2B.Invoice.GetB2BIncomingInvoiceFiskStatusMsg GetB2BIncomingInvoiceFiskStatusMsg) {
            Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest inValue = new Fina.B2B.Invoice.getB2BIncomingInvoiceFiskStatusRequest();
            inValue.GetB2BIncomingInvoiceFiskStatusMsg = GetB2BIncomingInvoiceFiskStatusMsg;
            return ((Fina.B2B.Invoice.FinaInvoiceB2BPortType)(this)).getB2BIncomingInvoiceFiskStatusAsync(inValue);
        }
    }
}
