/*
 * Wraps a FINAConnector.Connector so that callers of IeDeliveryAdapter get invoice send, fetch,
 * status and lookup operations back as tuples of an HTTP status code, a result object and an
 * ErrorResponse. Each remote call gets its connector from GetConnector, which sets it up on first
 * use from either a certificate thumbprint or raw certificate bytes and caches it on the instance.
 * A call builds party ids by putting "9934:" before trimmed supplier or buyer ids, sends the
 * request and serializes the reply to XML. The reply's MessageAck status code then picks the
 * branch: 10 fills the result, and other codes mostly fill the error from the ack text. The
 * direction strings "INCOMING" and "OUTGOING" route the status, content, visualisation and
 * status-change calls to per-direction methods, and any other direction gets null.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using FINAConnector;
using FINAConnector.Helpers.Operations.XML;
using DevExpress.Persistent.Base;
using System.Reflection;
using SecureBlackbox.PKI;
using RestSharp;
using RestSharp.Serializers;
using DevExpress.Xpo;
using Raverus.FiskalizacijaDEV;
using System.Net.Http;
using Fina.B2B;
using Fina.B2B.PKI;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// The instance caches one connector and is configured by one of two constructors. The
    /// byte-array constructor leaves CertThumbprint null, and the thumbprint constructor leaves
    /// CertData and CertPwd unset. The fields that are set decide how GetConnector sets up the
    /// connector and how SendDocument and RecordDocument sign content, so those three paths must
    /// stay in step. Most results return a null or false middle item whenever the error item is
    /// filled, apart from the ack-10 branches noted below.
    /// </summary>
    internal class eDeliveryFinaAdapter : IeDeliveryAdapter
    {
        /// <summary>
        /// Base address that getmethodUrl uses when TestMode is false; TestURL is used when it is
        /// true. Both start empty and are trimmed when a URL is built, so an unset address gives a
        /// path that begins with "/api/v2/".
        /// </summary>
        public string ProductionURL = "";
        public string TestURL = "";
        public string APIKey = "";

        public bool UseRestSharp = true;

        /// <summary>
        /// Password for CertData. Both are read only when CertThumbprint is null or empty, once
        /// when the connector is set up and again each time a document is signed.
        /// </summary>
        public string CertPwd; 
        public byte[] CertData;
        /// <summary>
        /// Passed to connector.Setup on first use, and also picks TestURL or ProductionURL in
        /// getmethodUrl. Changing it after the connector exists does not run Setup again, because
        /// the cached connector is reused.
        /// </summary>
        public bool TestMode;

        /// <summary>
        /// When non-empty, the certificate is found by this thumbprint in the CurrentUser store,
        /// and it takes precedence over CertData in both setup and signing.
        /// </summary>
        private string CertThumbprint;

        /// <summary>
        /// Shared by every remote call on this instance, and only GetConnector assigns it.
        /// SendDocument, RecordDocument and both status-change methods copy it into a local of the
        /// same name.
        /// </summary>
        private FINAConnector.Connector connector;
        private string SoftwareId = "cyrilio";


        /// <summary>
        /// Certificate-bytes constructor. The password defaults to empty and test mode to true, so
        /// a caller must pass false to reach production. Nothing is checked here, so a bad
        /// certificate or password first fails inside GetConnector.
        /// </summary>
        public eDeliveryFinaAdapter(byte[] cert, string password = "", bool testMode = true)
        {
            CertPwd = password;
            CertData = cert;
            TestMode = testMode;
        }

        /// <summary>
        /// Thumbprint constructor. A null or empty thumbprint is not rejected here; GetConnector
        /// and the signing code would then take the CertData branch while CertData is still null.
        /// </summary>
        public eDeliveryFinaAdapter(string thumbprint, bool testMode = true)
        {
            CertThumbprint = thumbprint;
            TestMode = testMode;
        }

        /// <summary>
        /// Creates the connector once and caches it for this adapter. A setup failure is logged and
        /// rethrown, and connector is cleared, so the next call sets up a new one.
        /// </summary>
        private FINAConnector.Connector GetConnector()
        {
            if (connector == null)
            {
                // The field is assigned before Setup runs, which is why the catch must clear it;
                // otherwise a connector whose setup failed would stay cached and be handed out.
                connector = new FINAConnector.Connector();
                try
                {
                    // An empty string counts as no thumbprint, the same test SendDocument and
                    // RecordDocument use to choose their signing key.
                    if (!string.IsNullOrEmpty(CertThumbprint))
                    {
                        connector.Setup(CertThumbprint, StoreLocation.CurrentUser, TestMode);
                    }
                    else
                    {
                        connector.Setup(CertData, CertPwd, TestMode);
                    }
                }
                catch (Exception ex)
                {
                    Tracing.Tracer.LogError(string.Format("GetConnector {0}", ex));
                    connector = null;
                    // A bare throw rethrows with the original stack trace, so callers see the
                    // Setup failure itself rather than a wrapper.
                    throw;
                }
            }
            return connector;
        }

        /// <summary>
        /// Joins the base address for the current mode with "/api/v2/" and the method name,
        /// trimming both parts. For example, base "host " and method " status" give
        /// "host/api/v2/status". A base that ends in "/" keeps it, which gives a double slash
        /// before "api".
        /// </summary>
        private string getmethodUrl(string method)
        {
            return $"{(TestMode? TestURL : ProductionURL).Trim()}/api/v2/{method.Trim()}";
        }

        /// <summary>
        /// Sends a PKI echo and then, only if that echo's ack code is 10, a WEB echo, both with the
        /// same sender built from supplierId. Exceptions from either echo, including connector
        /// setup failures, are not caught and reach the caller.
        /// </summary>
        public bool CheckServiceStatus(string supplierId = "")
        {
            bool result = false;
            // Every party id in this class is "9934:" followed by the trimmed id. An empty
            // supplierId gives just "9934:", and a null one throws NullReferenceException from
            // Trim.
            string sender = "9934:" + supplierId.Trim();
            Fina.B2B.PKI.EchoAckMsg pkiResponse = GetConnector().PKIEcho(sender, "", "8400084");
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.PKI.EchoAckMsg>();
            var xml = XmlSerializerHelper.Serialize(pkiResponse, xmlns);
            // Ack status code 10 is the only value any method here treats as success.
            if (pkiResponse.MessageAck.AckStatusCode == 10)
            {
                result = true;
            }
            if (result)
            {
                // The WEB echo reuses the sender and the cached connector from the PKI echo, so no
                // new setup happens between the two calls.
                Fina.B2B.Invoice.EchoBuyerAckMsg webResponse = GetConnector().WEBEcho(sender, "", "8400084");
                xmlns = FinaNs.For<Fina.B2B.PKI.EchoAckMsg>();
                xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
                if (webResponse.MessageAck.AckStatusCode == 10)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Routes on an exact, case-sensitive match of direction. Any other value, including
        /// "incoming" or an empty string, returns null instead of a tuple, so callers must check
        /// for null before reading Item1. Incoming lookups go by id; outgoing lookups go by
        /// InvoiceId and InvoiceDate.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetDocumentStatus(string direction, string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            switch (direction)
            {
                case "INCOMING":
                    return GetIncomingDocumentStatus(id, supplierId);
                case "OUTGOING":
                    return GetOutgoingDocumentStatus(id, supplierId,buyerId, InvoiceId, InvoiceDate);
                default:
                    return null;
            }

            
        }

        /// <summary>
        /// Looks up an outgoing invoice by the supplier-based party id, InvoiceId and the invoice
        /// year. The result is OK only when the ack is 10 and the reply carries a status block;
        /// every other outcome returns BadRequest, with the ack code and text as the error. A
        /// non-numeric InvoiceID in the reply makes int.Parse throw out of this method.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetOutgoingDocumentStatus(string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            DocumentStatusResponse response = null;
            ErrorResponse error = null;
            // Starts as BadRequest, so every branch that never sets OK reports failure.
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            // The year comes from InvoiceDate when it is given, and otherwise from the local
            // clock. An invoice dated late in December but queried in January must be passed with
            // its date, or it is looked up under the new year.
            int year = (InvoiceDate??DateTime.Now).Year;
            Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusAckMsg pkiResponse = GetConnector().PKIGetOutgoingInvoiceStatus(sender,InvoiceId,year.ToString(), "8400084");
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusAckMsg>();
            var xml = XmlSerializerHelper.Serialize(pkiResponse, xmlns);
            switch (pkiResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    statusCode = System.Net.HttpStatusCode.OK;
                    response = new DocumentStatusResponse();
                    // An ack of 10 without a status block is reported as BadRequest. Because
                    // response was already created, this path returns a non-null response together
                    // with an error.
                    if(pkiResponse.B2BOutgoingInvoiceStatus == null)
                    {
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        error.error = pkiResponse.MessageAck.AckStatusCode.ToString();
                        error.details = pkiResponse.MessageAck.AckStatusText;
                    } else
                    {
                        // A missing InvoiceID becomes 0. A non-numeric one throws FormatException,
                        // which nothing here catches.
                        response.id = int.Parse(pkiResponse.B2BOutgoingInvoiceStatus?.InvoiceID ?? "0");
                        // "O" is the round-trip ISO 8601 format, so the timestamp keeps its
                        // fractional seconds and its kind or offset.
                        response.insertedOn = pkiResponse.B2BOutgoingInvoiceStatus?.InvoiceTimestamp.ToString("O") ?? "";
                        response.supplierPartyVATId = pkiResponse.B2BOutgoingInvoiceStatus.SupplierID;
                        response.documentId = pkiResponse.B2BOutgoingInvoiceStatus.SupplierInvoiceID;
                        // An empty status history leaves status at the enum's default value.
                        if (pkiResponse.B2BOutgoingInvoiceStatus.DocumentStatus.Length>0)
                        {
                            // The newest entry by StatusTimestamp decides the status. For example,
                            // a history of RECEIVED and then APPROVED at a later timestamp gives
                            // Approved. OrderByDescending is stable, so when timestamps are equal
                            // the entry earlier in the array wins. Codes not listed below leave
                            // status at its default.
                            switch (pkiResponse.B2BOutgoingInvoiceStatus.DocumentStatus.OrderByDescending(x => x.StatusTimestamp).First().StatusCode)
                            {
                                // For outgoing invoices RECEIVED maps to Sent, while
                                // GetIncomingDocumentStatus maps the same code to Delivered.
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.RECEIVED:
                                    response.status = DocumentStatusEnum.Sent;
                                    break;
                                // Both confirmation codes collapse into Delivered, so callers
                                // cannot tell them apart.
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.DELIVERY_CONFIRMED:
                                    response.status = DocumentStatusEnum.Delivered;
                                    break;
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.RECEIVING_CONFIRMED:
                                    response.status = DocumentStatusEnum.Delivered;
                                    break;
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.APPROVED:
                                    response.status = DocumentStatusEnum.Approved;
                                    break;
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.REJECTED:
                                    response.status = DocumentStatusEnum.Rejected;
                                    break;
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.PAYMENT_FULFILLED:
                                    response.status = DocumentStatusEnum.PaidInFull;
                                    break;
                                case Fina.B2B.PKI.DocumentStatusTypeStatusCode.PAYMENT_PARTIALLY_FULFILLED:
                                    response.status = DocumentStatusEnum.PaidPartially;
                                    break;
                            }
                        }                        
                    }
                    break;
                // Code 90 is handled exactly like the default branch: BadRequest, the numeric ack
                // code as error and the ack text as details.
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = pkiResponse.MessageAck.AckStatusCode.ToString();
                    error.details = pkiResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = pkiResponse.MessageAck.AckStatusCode.ToString();
                    error.details = pkiResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentStatusResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Fetches the status of one incoming invoice by id, using the invoice-list reply type.
        /// Success needs ack 10, an Item of the list type and exactly one invoice in that list;
        /// anything else gives BadRequest with the ack code and text. Unlike the outgoing lookup,
        /// it reads the single current InvoiceStatus rather than a history.
        /// </summary>
        public Tuple<HttpStatusCode,DocumentStatusResponse,ErrorResponse> GetIncomingDocumentStatus(string id,string supplierId = "")
        {
            DocumentStatusResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();

            Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg webResponse = GetConnector().WEBgetB2BIncomingInvoiceStatus(sender, id);

            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    statusCode = System.Net.HttpStatusCode.OK;
                    response = new DocumentStatusResponse();
                    // Item can hold a type other than the list. The is-check turns that case into
                    // an error result instead of an InvalidCastException.
                    if (!(webResponse.Item is Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList))
                    {
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        error.error = webResponse.MessageAck.AckStatusCode.ToString();
                        error.details = webResponse.MessageAck.AckStatusText;
                    } else
                    {
                        var listResponse = (Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList)webResponse.Item;
                        // Zero matches and several matches both count as failure. The error then
                        // carries ack code 10 and the ack text, even though the ack itself
                        // reported success. A null invoice array throws NullReferenceException
                        // here.
                        if (listResponse.B2BIncomingInvoice.Length != 1)
                        {
                            statusCode = System.Net.HttpStatusCode.BadRequest;
                            error = new ErrorResponse();
                            error.error = webResponse.MessageAck.AckStatusCode.ToString();
                            error.details = webResponse.MessageAck.AckStatusText;
                        }
                        else
                        {
                            var invoice = listResponse.B2BIncomingInvoice[0];
                            // A non-numeric InvoiceID throws FormatException out of the method.
                            response.id = int.Parse(invoice.InvoiceID);
                            response.insertedOn = invoice.InvoiceTimestamp.ToString("O") ?? "";
                            // Unlike the outgoing lookup, issuedOn is filled here, from the
                            // invoice issue date in the same "O" format.
                            response.issuedOn = invoice.InvoiceIssueDate.ToString("O") ?? "";
                            response.supplierPartyVATId = invoice.SupplierID;
                            response.documentId = invoice.SupplierInvoiceID;
                            // Overwrites the SupplierID assigned above, so the returned
                            // supplierPartyVATId holds SupplierCompanyID.
                            response.supplierPartyVATId = invoice.SupplierCompanyID;
                            // For incoming invoices both RECEIVED and DELIVERY_CONFIRMED map to
                            // Delivered. Codes not listed leave status at its default.
                            switch (invoice.InvoiceStatus.StatusCode)
                            {
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.RECEIVED:
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.DELIVERY_CONFIRMED:
                                    response.status = DocumentStatusEnum.Delivered;
                                    break;
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.RECEIVING_CONFIRMED:
                                    response.status = DocumentStatusEnum.Delivered;
                                    break;
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.APPROVED:
                                    response.status = DocumentStatusEnum.Approved;
                                    break;
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.REJECTED:
                                    response.status = DocumentStatusEnum.Rejected;
                                    break;
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.PAYMENT_FULFILLED:
                                    response.status = DocumentStatusEnum.PaidInFull;
                                    break;
                                case Fina.B2B.Invoice.InvoiceStatusTypeStatusCode.PAYMENT_PARTIALLY_FULFILLED:
                                    response.status = DocumentStatusEnum.PaidPartially;
                                    break;
                            }
                        }
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentStatusResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Routes by an exact, case-sensitive direction to the incoming or outgoing content fetch;
        /// other values return null, not a tuple.
        /// </summary>
        public Tuple<HttpStatusCode,DocumentGetResponse,ErrorResponse> GetContent(string docId, string direction = "", string supplierId = "", string buyerId = "")
        {
            switch (direction)
            {
                case "INCOMING":
                    return GetIncomingContent(docId, supplierId, buyerId);
                case "OUTGOING":
                    return GetOutgoingContent(docId, supplierId, buyerId);
                default:
                    return null;
            }


        }


        /// <summary>
        /// Downloads an incoming invoice and returns its envelope content decoded as UTF-8 text,
        /// sending the request with the buyer-based party id. On ack 10 a cast decides the outcome:
        /// a success item fills document. If that cast or the decode fails, the catch reads the
        /// item as an ErrorType and uses its code and message as the error.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentGetResponse, ErrorResponse> GetIncomingContent(string docId,string supplierId = "", string buyerId = "")
        {
            DocumentGetResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg webResponse = GetConnector().WEBgetB2BIncomingInvoice(receiver, docId);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentGetResponse();
                        // This cast throws InvalidCastException when the service put an ErrorType
                        // in Item, which is how the error path below is reached.
                        var success = (Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice)webResponse.Item;
                        response.document = System.Text.Encoding.UTF8.GetString(success.IncomingInvoiceEnvelope.Item);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("GetIncomingContent {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        // If Item is neither the success type nor ErrorType, this cast throws
                        // inside the catch and the exception leaves the method. Response was
                        // created before the failure, so an error result here also carries a
                        // non-null response.
                        var web_error = (Fina.B2B.Invoice.ErrorType)webResponse.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentGetResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Same flow as GetIncomingContent, except that the request uses the supplier-based party
        /// id and the outgoing-invoice call, and the success item is the outgoing envelope.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentGetResponse, ErrorResponse> GetOutgoingContent(string docId,string supplierId = "", string buyerId = "")
        {
            DocumentGetResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg webResponse = GetConnector().WEBgetB2BOutgoingInvoice(sender, docId);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentGetResponse();
                        var success = (Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice)webResponse.Item;
                        response.document = System.Text.Encoding.UTF8.GetString(success.OutgoingInvoiceEnvelope.Item);
                    }
                    catch (Exception ex)
                    {
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        var web_error = (Fina.B2B.Invoice.ErrorType)webResponse.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                        Tracing.Tracer.LogError(string.Format("GetOutgoingContent {0}", ex));
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentGetResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Fetches a PDF rendering through the incoming-invoice call with the supplier-based party
        /// id, whatever direction holds, and returns it base64-encoded in pdf. Error handling
        /// matches GetIncomingContent: a failed cast to the success type moves control to the
        /// catch, which reads Item as an ErrorType.
        /// </summary>
        public Tuple<HttpStatusCode,DocumentVisualizationResponse,ErrorResponse> GetVisualisation1(string docId, string direction = "", string supplierId = "", string buyerId = "")
        {

            DocumentVisualizationResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg webResponse = GetConnector().WEBgetB2BIncomingInvoice(sender, docId);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentVisualizationResponse();
                        var success = (Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice)webResponse.Item;
                        // Base64 turns the binary PDF into text for the string field: every 3
                        // input bytes become 4 characters. For example, the bytes 0x25 0x50 0x44
                        // become "JVBE".
                        response.pdf = Convert.ToBase64String(success.IncomingInvoiceEnvelope.PdfDocument);
                    }
                    catch (Exception ex)
                    {
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        var web_error = (Fina.B2B.Invoice.ErrorType)webResponse.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                        Tracing.Tracer.LogError(string.Format("GetVisualisation1 {0}", ex));
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentVisualizationResponse, ErrorResponse>(statusCode, response, error);
        }


        /// <summary>
        /// Routes by an exact, case-sensitive direction to GetIncomingVisualisation or
        /// GetOutgoingVisualisation; other values return null.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> GetVisualisation(string docId, string direction = "", string supplierId = "", string buyerId = "")
        {
            switch (direction)
            {
                case "INCOMING":
                    return GetIncomingVisualisation(docId, supplierId, buyerId);
                case "OUTGOING":
                    return GetOutgoingVisualisation(docId, supplierId, buyerId);
                default:
                    return null;
            }


        }
        /// <summary>
        /// Makes the same call and returns the same result shape as GetVisualisation1. Here the
        /// error is logged before it is built, so the original exception is recorded even if the
        /// ErrorType cast in the catch throws.
        /// </summary>
        public Tuple<HttpStatusCode,DocumentVisualizationResponse,ErrorResponse> GetIncomingVisualisation(string docId, string supplierId = "", string buyerId = "")
        {
            DocumentVisualizationResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg webResponse = GetConnector().WEBgetB2BIncomingInvoice(sender, docId);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentVisualizationResponse();
                        var success = (Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice)webResponse.Item;
                        response.pdf = Convert.ToBase64String(success.IncomingInvoiceEnvelope.PdfDocument);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("GetIncomingVisualisation {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        var web_error = (Fina.B2B.Invoice.ErrorType)webResponse.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentVisualizationResponse, ErrorResponse>(statusCode, response, error);
            
            
        }

        /// <summary>
        /// Outgoing counterpart: fetches through the outgoing-invoice call with the supplier-based
        /// party id and returns the outgoing envelope's PDF as base64.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> GetOutgoingVisualisation(string docId, string supplierId = "", string buyerId = "")
        {
            DocumentVisualizationResponse response = null;
            ErrorResponse error = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg webResponse = GetConnector().WEBgetB2BOutgoingInvoice(sender, docId);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentVisualizationResponse();
                        var success = (Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice)webResponse.Item;
                        response.pdf = Convert.ToBase64String(success.OutgoingInvoiceEnvelope.PdfDocument);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("GetOutgoingVisualisation {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        var web_error = (Fina.B2B.Invoice.ErrorType)webResponse.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentVisualizationResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Returns the InvoiceIDs of incoming invoices in a date range for the buyer-based party
        /// id. The connector request is built from the two dates and buyerId.
        /// </summary>
        public string[] GetIncomingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string buyerId = "")
        {
            string receiver = "9934:" + buyerId.Trim();

            // A missing bound is sent as DateTime.MinValue.
            Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg webResponse = GetConnector().WEBgetB2BIncomingInvoiceList(receiver,startdate ?? DateTime.MinValue, endDate ?? DateTime.MinValue);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    var response = new DocumentStatusResponse();

                    // This is a direct cast, so if Item is not the list type it throws
                    // InvalidCastException out of the method; nothing here catches it.
                    var listResponse = (Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList)webResponse.Item;

                    if (listResponse.B2BIncomingInvoice != null)
                    {
                        // The ids keep the order the service returned them in. For example,
                        // invoices with InvoiceID "12" and "15" give ["12", "15"].
                        return listResponse.B2BIncomingInvoice.Select(x => x.InvoiceID).ToArray();
                    }

                    break;
                case 90:
                    var error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    var error1 = new ErrorResponse();
                    error1.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error1.details = webResponse.MessageAck.AckStatusText;
                    break;
            }

            // Reached for every non-10 ack and for a 10 ack whose invoice array is null. An empty
            // array alone therefore does not show whether the call succeeded.
            return new string[] { };
        }

        /// <summary>
        /// Outgoing counterpart of GetIncomingDocumentList: it is keyed by the supplier-based party
        /// id, reads the outgoing list type and follows the same null-date and empty-array rules.
        /// </summary>
        public string[] GetOutgoingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string supplierId = "")
        {
            string sender = "9934:" + supplierId.Trim();

            Fina.B2B.Invoice.GetB2BOutgoingInvoiceListAckMsg webResponse = GetConnector().WEBgetB2BOutgoingInvoiceList(sender, startdate ?? DateTime.MinValue, endDate ?? DateTime.MinValue);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetB2BOutgoingInvoiceListAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:                    
                    // Also a direct cast, so an Item of another type throws InvalidCastException
                    // out of the method.
                    var listResponse = (Fina.B2B.Invoice.GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceList)webResponse.Item;

                    if (listResponse.B2BOutgoingInvoice != null)
                    {
                        return listResponse.B2BOutgoingInvoice.Select(x => x.InvoiceID).ToArray();
                    }

                    break;
                case 90:
                    var error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    var error1 = new ErrorResponse();
                    error1.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error1.details = webResponse.MessageAck.AckStatusText;
                    break;
            }

            return new string[] { };
        }

        

        /// <summary>
        /// Sends an invoice: the content is encoded as UTF-8, signed, and sent with the supplier
        /// and buyer party ids and InvoiceId. On ack 10 the processing item decides the result. A
        /// correct-invoice item gives OK with the assigned id and timestamp. When that cast throws,
        /// the catch reads an incorrect-invoice item for the error code and message.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentSendResponse, ErrorResponse> SendDocument(string content,string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            
            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            ErrorResponse error = null;
            DocumentSendResponse response = null;
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;

            // Fetched once into a local, so signing and sending use the same connector. A setup
            // failure throws here, before anything is encoded or sent.
            var connector = GetConnector();
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            byte[] signedContent;
            // Same precedence as GetConnector: a null or empty thumbprint selects the certificate
            // bytes and password.
            if (string.IsNullOrEmpty(CertThumbprint))
            {
                signedContent = connector.SignInvoice(bytes, CertData, CertPwd);
            }
            else
            {
                signedContent = connector.SignInvoice(bytes, CertThumbprint, StoreLocation.CurrentUser);
            }

            // The signed bytes are sent, not the original content.
            Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsg webResponse = connector.SendInvoice(sender, receiver, InvoiceId, signedContent);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentSendResponse();
                        // Throws InvalidCastException when the service put an incorrect-invoice
                        // item here, which moves control to the catch.
                        var success = (Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice)webResponse.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item;
                        // A non-numeric InvoiceID also throws here and lands in the catch, which
                        // then tries the cast to the incorrect-invoice type.
                        response.id = int.Parse(success.InvoiceID);
                        response.insertedOn = success.InvoiceTimestamp.ToString("O");
                        response.message = "";
                    } catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("SendDocument {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        var web_error = (Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice)webResponse.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentSendResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Routes by an exact, case-sensitive direction; other values return null. Only the
        /// outgoing path passes date on to the service, where it goes as the payment date.
        /// </summary>
        public Tuple<HttpStatusCode,DocumentChangeStatusResponse,ErrorResponse> SetDocumentStatus(string direction, DocumentStatusEnum status, DateTime date, string id, string supplierId = "", string buyerId = "")
        {

            switch (direction)
            {
                case "INCOMING":
                    return SetIncomingDocumentStatus(status, date, id, supplierId, buyerId);                    
                case "OUTGOING":
                    return SetOutgiongDocumentStatus(status, date, id, supplierId, buyerId);                    
                default:
                    return null;
            }

        }

        /// <summary>
        /// Maps the requested status to the service's status string and sends it for the
        /// supplier-based party id and invoice id. On ack 10 the response repeats the requested
        /// status with the current UTC time; other acks give BadRequest with the ack code and text.
        /// </summary>
        private Tuple<HttpStatusCode,DocumentChangeStatusResponse,ErrorResponse> SetOutgiongDocumentStatus(DocumentStatusEnum status, DateTime date, string id, string supplierId, string buyerId)
        {
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;
            DocumentChangeStatusResponse response = null;
            ErrorResponse error = null;
            DocumentChangeStatusRequest request = new DocumentChangeStatusRequest(DateTimeOffset.Now.ToString("o"), status, "", decimal.Zero);

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            FINAConnector.Connector connector = GetConnector();
            string invoiceStatus = "";
            // Only five values map to a service code; for example, PaidPartially becomes
            // "PAYMENT_PARTIALLY_FULFILLED". Waiting, Sending, Sent, UnsuccessfulDelivery and any
            // other value give an empty string, which is still sent to the service.
            switch (status)
            {
                case DocumentStatusEnum.Waiting:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Sending:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Sent:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Delivered:
                    invoiceStatus = "RECEIVING_CONFIRMED";
                    break;
                case DocumentStatusEnum.Approved:
                    invoiceStatus = "APPROVED";
                    break;
                case DocumentStatusEnum.Rejected:
                    invoiceStatus = "REJECTED";
                    break;
                case DocumentStatusEnum.PaidInFull:
                    invoiceStatus = "PAYMENT_FULFILLED";
                    break;
                case DocumentStatusEnum.PaidPartially:
                    invoiceStatus = "PAYMENT_PARTIALLY_FULFILLED";
                    break;
                case DocumentStatusEnum.UnsuccessfulDelivery:
                    invoiceStatus = "";
                    break;
                default:
                    invoiceStatus = "";
                    break;
            }

            // The given date is sent as the payment date. The amount is fixed at zero, as no
            // amount reaches this method.
            Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusAckMsg webResponse = connector.WEBchangeB2BOutgoingInvoiceStatus(sender, id, invoiceStatus, decimal.Zero, date);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentChangeStatusResponse();
                        // changedOn is the time of this call in UTC, not a time returned by the
                        // service.
                        response.changedOn = DateTime.UtcNow.ToString("O");
                        response.status = status;
                        // A non-numeric id throws here after response is created. The catch then
                        // returns BadRequest with an ErrorResponse whose fields are unset,
                        // alongside that non-null response.
                        response.id = int.Parse(id);
                    } catch(Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("SetOutgiongDocumentStatus {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                    }                    
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Incoming counterpart with the same status mapping. It sends through the incoming change
        /// call with the supplier-based party id, the id and the mapped status, plus the fixed
        /// "OTHER_REASON" and an empty string for every status.
        /// </summary>
        private Tuple<HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse> SetIncomingDocumentStatus(DocumentStatusEnum status, DateTime date, string id, string supplierId, string buyerId)
        {
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;
            DocumentChangeStatusResponse response = null;
            ErrorResponse error = null;
            DocumentChangeStatusRequest request = new DocumentChangeStatusRequest(DateTimeOffset.Now.ToString("o"), status, "", decimal.Zero);

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();

            FINAConnector.Connector connector = GetConnector();
            string invoiceStatus = "";
            switch (status)
            {
                case DocumentStatusEnum.Waiting:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Sending:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Sent:
                    invoiceStatus = "";
                    break;
                case DocumentStatusEnum.Delivered:
                    invoiceStatus = "RECEIVING_CONFIRMED";
                    break;
                case DocumentStatusEnum.Approved:
                    invoiceStatus = "APPROVED";
                    break;
                case DocumentStatusEnum.Rejected:
                    invoiceStatus = "REJECTED";
                    break;
                case DocumentStatusEnum.PaidInFull:
                    invoiceStatus = "PAYMENT_FULFILLED";
                    break;
                case DocumentStatusEnum.PaidPartially:
                    invoiceStatus = "PAYMENT_PARTIALLY_FULFILLED";
                    break;
                case DocumentStatusEnum.UnsuccessfulDelivery:
                    invoiceStatus = "";
                    break;
                default:
                    invoiceStatus = "";
                    break;
            }

            

            var webResponse = connector.WEBchangeB2BIncomingInvoiceStatus(sender, id, invoiceStatus, "OTHER_REASON", "");
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.ChangeB2BIncomingInvoiceStatusAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new DocumentChangeStatusResponse();
                        response.changedOn = DateTime.UtcNow.ToString("O");
                        response.status = status;
                        // As in the outgoing method, a non-numeric id leaves a non-null response
                        // alongside an error whose fields are unset.
                        response.id = int.Parse(id);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("SetIncomingDocumentStatus {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Signs content exactly as SendDocument does, then passes it to SendInvoiceReporting
        /// instead of SendInvoice, with both party ids and InvoiceId. On success responseId keeps
        /// the returned InvoiceID as a string, so no parse can fail on that path.
        /// </summary>
        public Tuple<HttpStatusCode, EReportingReportDocumentResponse, ErrorResponse> RecordDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;
            EReportingReportDocumentResponse response = null;
            ErrorResponse error = null;
            EReportingReportDocumentRequest request = new EReportingReportDocumentRequest(content, "IR");

            string sender = "9934:" + supplierId.Trim();
            string receiver = "9934:" + buyerId.Trim();


            FINAConnector.Connector connector = GetConnector();
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            byte[] signedContent;
            if (string.IsNullOrEmpty(CertThumbprint))
            {
                signedContent = connector.SignInvoice(bytes, CertData, CertPwd);
            }
            else
            {
                signedContent = connector.SignInvoice(bytes, CertThumbprint, StoreLocation.CurrentUser);
            }


            Fina.B2B.PKI.SendB2BOutgoingInvoiceReportingAckMsg webResponse = connector.SendInvoiceReporting(sender, receiver, InvoiceId, signedContent);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.PKI.SendB2BOutgoingInvoiceReportingAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = new EReportingReportDocumentResponse();
                        // Throws InvalidCastException when the processing item is the
                        // incorrect-invoice type, which sends control to the catch.
                        var success = (Fina.B2B.PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice)webResponse.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item;
                        response.responseId = success.InvoiceID;
                        // message holds the timestamp in the current culture's default format
                        // rather than the "O" format used elsewhere, so its text depends on
                        // machine settings.
                        response.message = success.InvoiceTimestamp.ToString();
                    } catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("RecordDocument {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                        // Reached when the correct-invoice cast throws; it reads the
                        // incorrect-invoice item for the error code and message.
                        var web_error = (Fina.B2B.PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice)webResponse.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item;
                        error.error = web_error.ErrorCode;
                        error.details = web_error.ErrorMessage;
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, EReportingReportDocumentResponse, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Returns only the bool from GetAmsRecord, which is true exactly when the ack code is 10;
        /// the status code and error are dropped. Exceptions from the remote call still reach the
        /// caller.
        /// </summary>
        public bool CheckIdentifier(string supplierId = "", string oib = "")
        {
            var (statusCode, result, error) = GetAmsRecord(supplierId, oib);
            return result;
        }

        /// <summary>
        /// Asks the service for the receiver list for oib, using the supplier-based party id. True
        /// means only that the ack was 10; the list in the reply is not read. Any other ack gives
        /// false, BadRequest, and the ack code and text as the error.
        /// </summary>
        public Tuple<HttpStatusCode, bool, ErrorResponse> GetAmsRecord(string supplierId, string oib)
        {
            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.BadRequest;
            bool response = false;
            ErrorResponse error = null;

            string sender = "9934:" + supplierId.Trim();

            Fina.B2B.Invoice.GetReceiverListAckMsg webResponse = GetConnector().WEBgetReceiverList(sender, oib);
            XmlSerializerNamespaces xmlns = FinaNs.For<Fina.B2B.Invoice.GetReceiverListAckMsg>();
            var xml = XmlSerializerHelper.Serialize(webResponse, xmlns);
            switch (webResponse.MessageAck.AckStatusCode)
            {
                case 10:
                    try
                    {
                        statusCode = System.Net.HttpStatusCode.OK;
                        response = true;
                        
                    } catch (Exception ex)
                    {
                        Tracing.Tracer.LogError(string.Format("WEBgetReceiverList {0}", ex));
                        statusCode = System.Net.HttpStatusCode.BadRequest;
                        error = new ErrorResponse();
                    }
                    break;
                case 90:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
                default:
                    statusCode = System.Net.HttpStatusCode.BadRequest;
                    error = new ErrorResponse();
                    error.error = webResponse.MessageAck.AckStatusCode.ToString();
                    error.details = webResponse.MessageAck.AckStatusText;
                    break;
            }
            return System.Tuple.Create<HttpStatusCode, bool, ErrorResponse>(statusCode, response, error);
        }

        /// <summary>
        /// Adds name as a query parameter in round-trip "o" format only when value is set; a null
        /// value leaves the request unchanged. For example, a UTC value gives a string ending in
        /// "Z".
        /// </summary>
        private static void AddDateQuery(RestSharp.RestRequest request, string name, DateTime? value)
        {
            if (value.HasValue)
            {
                request.AddQueryParameter(name, value.Value.ToString("o"));
            }
        }

        
    }
}
