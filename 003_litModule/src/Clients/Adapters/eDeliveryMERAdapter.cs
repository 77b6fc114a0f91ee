/*
 * Implements IeDeliveryAdapter on top of the MER HTTP API. Most operations build a fresh RestSharp
 * client for one endpoint, put a request object holding the adapter's User, Password, CompanyID
 * and SoftwareId into a POST body as indented JSON, run it synchronously and turn the HTTP status
 * into a tuple of status code, result and ErrorResponse. TestMode picks the base URL on every
 * call, while the software id is fixed from it in the constructor. Query and status-update replies
 * are XML read through MerXmlDeserializer; send and eReporting replies are JSON. In most methods a
 * status other than 200 or 400 returns with both result and error null.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using System.Linq;
using lit;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using RestSharp;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.Persistent.Base;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// One instance serves every operation with the same credentials; each call builds its own
    /// RestClient and RestRequest, so calls share only the fields below.
    /// </summary>
    class eDeliveryMERAdapter : IeDeliveryAdapter
    {
        /// <summary>
        /// User and Password go into the JSON body of every MER call except RecordDocument. APIKey
        /// is not set by the constructor and is used only as RecordDocument's Authorization header,
        /// so it must be assigned before that call.
        /// </summary>
        public string User;
        public string Password;
        public string APIKey;
        /// <summary>
        /// The constructor picks one of these two ids from testMode and sends it as softwareId in
        /// every request body.
        /// </summary>
        const string TestSoftwareId = "Test-002";
        const string ProdSoftwareId = "YOUR-SOFTWARE-ID";


        /// <summary>
        /// Base URLs come from the appSettings keys MerProductionUrl and MerTestUrl, falling back
        /// to built-in hosts. Field initializers run before the constructor body, so configuration
        /// is read once per adapter instance.
        /// </summary>
        public string ProductionURL = System.Configuration.ConfigurationManager.AppSettings["MerProductionUrl"] ?? "https://www.moj-eracun.hr";
        public string TestURL = System.Configuration.ConfigurationManager.AppSettings["MerTestUrl"] ?? "https://demo.moj-eracun.hr";
        public bool TestMode;

        /// <summary>
        /// Chooses the RestSharp path in RecordDocument; when false, RecordDocument sends through
        /// System.Net.Http.HttpClient instead.
        /// </summary>
        public bool UseRestSharp = true;

        string CompanyID = "";
        /// <summary>
        /// The constructor always overwrites this initial value.
        /// </summary>
        string SoftwareId = TestSoftwareId;

        /// <summary>
        /// testMode defaults to true, so new eDeliveryMERAdapter() targets the test host with the
        /// test software id. SoftwareId is derived only here, so setting the public TestMode field
        /// later switches the URL but not the software id.
        /// </summary>
        public eDeliveryMERAdapter(string user = "", string password = "", string companyID = "", bool testMode = true)
        {
            User = user;
            Password = password;
            CompanyID = companyID;
            TestMode = testMode;
            SoftwareId = TestMode ? TestSoftwareId : ProdSoftwareId;
        }

        /// <summary>
        /// Example with TestMode true: "Ping" becomes the test base URL + "/apis/v2/Ping", while
        /// "api/mps/check" with addtoHost true becomes the test base URL + "/api/mps/check". Trim
        /// removes only whitespace, so a base URL configured with a trailing slash produces a
        /// double slash.
        /// </summary>
        string getmethodUrl(string method, bool addtoHost = false)
        {
            if (addtoHost)
                return ((TestMode ? TestURL : ProductionURL).Trim() + "/" + method.Trim()).ToString();
            return ((TestMode ? TestURL : ProductionURL).Trim() + "/apis/v2/" + method.Trim()).ToString();
        }

        /// <summary>
        /// Sends GET to Ping and returns true only on 200, after the body is deserialized as
        /// MERPingResponse; malformed JSON there throws from DeserializeObject rather than
        /// returning false. A 400 body is read as ErrorResponse, and 400 and every other status all
        /// give false, so the result does not say which failure happened.
        /// </summary>
        public bool CheckServiceStatus(string supplierId = "")
        {
            bool ovyEinvoiceScheme = false;
            var client = new RestClient(getmethodUrl("Ping"));
            var request = new RestRequest(Method.GET);
            IRestResponse response = client.Execute(request);
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    MERPingResponse responseContend = JsonConvert.DeserializeObject<MERPingResponse>(response.Content);
                    ovyEinvoiceScheme = true;
                    break;
                case HttpStatusCode.BadRequest:
                    {
                        ErrorResponse c1 = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        string errorValue = c1.error + Environment.NewLine + c1.details;
                    }
                    break;
                default:
                    break;
            }

            return ovyEinvoiceScheme;
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive strings INCOMING and OUTGOING; any other
        /// direction returns null instead of a tuple, so callers must handle a null result.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetDocumentStatus(string direction, string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            switch (direction)
            {
                case "INCOMING":
                    return GetIncomingDocumentStatus(id, supplierId, buyerId, InvoiceId, InvoiceDate);
                case "OUTGOING":
                    return GetOutgoingDocumentStatus(id, supplierId, buyerId, InvoiceId, InvoiceDate);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Posts MerProcessStatusQueryRequest to queryDocumentProcessStatusInbox, parses the XML
        /// reply and maps the first document to DocumentStatusResponse with its id, number, issue
        /// time and translated status.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetIncomingDocumentStatus(string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            DocumentStatusResponse documentStatusResponse = null;
            ErrorResponse errorResponse = null;
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;


            var client = new RestClient(getmethodUrl("queryDocumentProcessStatusInbox"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");

            // Int32.Parse(id) runs before any request, so a non-numeric id throws FormatException
            // and nothing is sent; the business unit is always empty.
            string jsonParams = JsonConvert.SerializeObject(new MerProcessStatusQueryRequest(User, Password, CompanyID, "", SoftwareId, Int32.Parse(id)), Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode) 
            {
                case HttpStatusCode.OK:
                    MERQueryDocument[] docs = MerXmlDeserializer.DeserializeInboxHeaders(response.Content);
                    var invoiceIds = docs.Select(x => x.ElectronicId.ToString()).ToArray();
                    // Only the first parsed document is used; the reply must list at least one, as
                    // docs[0] on an empty array throws IndexOutOfRangeException.
                    var doc = docs[0];
                    documentStatusResponse = new DocumentStatusResponse();
                    documentStatusResponse.documentId = doc.DocumentNr;
                    documentStatusResponse.id = doc.ElectronicId;
                    // Round-trip ISO 8601 form of Issued, or null when the reply has no Issued
                    // element; the outgoing variant does not set issuedOn.
                    documentStatusResponse.issuedOn = doc.Issued?.ToString("o");
                    // Translates MER status codes to DocumentStatusEnum; a code not listed leaves
                    // status unassigned and insertedOn null.
                    switch (doc.StatusId)
                    {
                        case MerStatus.InValidation: //je preuzet
                            documentStatusResponse.status = DocumentStatusEnum.InValidation;
                            break;
                        case MerStatus.Sent: //provjera dokumenta
                            documentStatusResponse.status = DocumentStatusEnum.Sent;
                            // Sent.Value throws InvalidOperationException if the reply reports
                            // this status without a Sent element; the Delivered case below has the
                            // same requirement.
                            documentStatusResponse.insertedOn = doc.Sent.Value.ToString("O");
                            break;
                        case MerStatus.Delivered: //uvezen
                            documentStatusResponse.status = DocumentStatusEnum.Delivered;
                            documentStatusResponse.insertedOn = doc.Delivered.Value.ToString("O");
                            break;
                        case MerStatus.Unsuccessful: //za uvoz
                            documentStatusResponse.status = DocumentStatusEnum.UnsuccessfulDelivery;
                            break;
                        case MerStatus.EReporting: //eIzvjestavanje
                            documentStatusResponse.status = DocumentStatusEnum.eReporting;
                            break;
                        case 99: //greska
                            documentStatusResponse.status = DocumentStatusEnum.Received;
                            break;
                    }
                    break;
                // details keep the raw body and error the RestSharp ErrorMessage; the body is also
                // deserialized as ErrorResponse JSON, which throws if it is not JSON.
                case HttpStatusCode.BadRequest:
                    errorResponse = new ErrorResponse();

                    ErrorResponse c = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                    errorResponse.details = response.Content;
                    errorResponse.error = response.ErrorMessage;
                    break;
            }

            // Any status other than 200 or 400 returns with both result and error null.
            return Tuple.Create(statusCode, documentStatusResponse, errorResponse);
        }
        /// <summary>
        /// Mirrors GetIncomingDocumentStatus against queryDocumentProcessStatusOutbox, using the
        /// outbox parser and leaving issuedOn unset; its 400 branch stores the body without parsing
        /// it.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetOutgoingDocumentStatus(string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            DocumentStatusResponse documentStatusResponse = null;
            ErrorResponse errorResponse = null;
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;

            var client = new RestClient(getmethodUrl("queryDocumentProcessStatusOutbox"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("content-type", "application/json; charset=utf-8");

            string jsonParams = JsonConvert.SerializeObject(new MerProcessStatusQueryRequest(User, Password, CompanyID, "", SoftwareId, Int32.Parse(id)), Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode) 
            {
                case HttpStatusCode.OK:
                    MERQueryDocument[] docs = MerXmlDeserializer.DeserializeOutboxHeaders(response.Content);
                    var invoiceIds = docs.Select(x => x.ElectronicId.ToString()).ToArray();
                    var doc = docs[0];
                    documentStatusResponse = new DocumentStatusResponse();
                    documentStatusResponse.documentId = doc.DocumentNr;
                    documentStatusResponse.id = doc.ElectronicId;
                    switch (doc.StatusId)
                    {
                        case MerStatus.InValidation: //je preuzet
                            documentStatusResponse.status = DocumentStatusEnum.InValidation;
                            break;
                        case MerStatus.Sent: //provjera dokumenta
                            documentStatusResponse.status = DocumentStatusEnum.Sent;
                            documentStatusResponse.insertedOn = doc.Sent.Value.ToString("O");
                            break;
                        case MerStatus.Delivered: //uvezen
                            documentStatusResponse.status = DocumentStatusEnum.Delivered;
                            documentStatusResponse.insertedOn = doc.Delivered.Value.ToString("O");
                            break;
                        case MerStatus.Unsuccessful: //za uvoz
                            documentStatusResponse.status = DocumentStatusEnum.UnsuccessfulDelivery;
                            break;
                        case MerStatus.EReporting: //eIzvjestavanje
                            documentStatusResponse.status = DocumentStatusEnum.eReporting;
                            break;
                        case 99: //greska
                            documentStatusResponse.status = DocumentStatusEnum.Received;
                            break;
                    }
                    break;
                case HttpStatusCode.BadRequest:
                    errorResponse = new ErrorResponse();
                    errorResponse.details = response.Content;
                    errorResponse.error = response.ErrorMessage;
                    break;
            }

            return Tuple.Create(statusCode, documentStatusResponse, errorResponse);
        }

        /// <summary>
        /// Posts MERDocumentReceiveRequest with the parsed electronic id to the receive endpoint; a
        /// non-numeric docId throws FormatException before sending. On 400 the body is deserialized
        /// straight into ErrorResponse.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentGetResponse, ErrorResponse> GetContent(string docId, string direction = "", string supplierId = "", string buyerId = "")
        {
            DocumentGetResponse documentGetResponse = null;
            ErrorResponse errorResponse = null;
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;

            var client = new RestClient(getmethodUrl("receive"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");

            string jsonParams = JsonConvert.SerializeObject(
                new MERDocumentReceiveRequest(
                    User,
                    Password,
                    CompanyID,
                    "",
                    SoftwareId,
                    Int32.Parse(docId)), Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    documentGetResponse = new DocumentGetResponse();
                    // The body is returned as received, with no XML or JSON parsing, so document
                    // holds whatever the receive endpoint sends.
                    documentGetResponse.document = response.Content;
                    break;
                case HttpStatusCode.BadRequest:
                    errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                    break;
            }

            return Tuple.Create(statusCode, documentGetResponse, errorResponse);
        }
        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> GetVisualisation(string docId, string direction = "", string supplierId = "", string buyerId = "")
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Posts MERQueryRequest to queryInbox, with From and To only when given, and returns the
        /// electronic ids of the listed documents as strings.
        /// </summary>
        public string[] GetIncomingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string buyerId = "")
        {
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;
            var now = DateTime.UtcNow;

            var client = new RestClient(getmethodUrl("queryInbox"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");

            var param = new MERQueryRequest(User, Password, CompanyID, "", SoftwareId);
            // The "o" format keeps the DateTime Kind: a UTC value ends in Z, a local one carries
            // its offset and an Unspecified one has neither.
            if (startdate.HasValue) param.From = startdate.Value.ToString("o");
            if (endDate.HasValue) param.To = endDate.Value.ToString("o");

            string jsonParams = JsonConvert.SerializeObject(param, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    try
                    {
                        // Exceptions from XML parsing are caught below and logged through
                        // Tracing.Tracer, after which the method falls through to the empty array.
                        return MerXmlDeserializer.DeserializeInboxHeaders(response.Content).Select(x => x.ElectronicId.ToString()).ToArray();
                    }
                    catch (Exception e)
                    {
                        var errorResponse = new ErrorResponse();
                        errorResponse.details = response.Content;
                        errorResponse.error = response.ErrorMessage;
                        Tracing.Tracer.LogError(string.Format("GetIncomingDocumentList {0}", e));
                    }
                    break;
                case HttpStatusCode.BadRequest:
                    var errorresponse = new ErrorResponse();
                    errorresponse.details = response.Content;
                    errorresponse.error = response.ErrorMessage;
                    break;
            }
            // Reached on 400, on a caught parse failure and on any other status, so an empty array
            // may mean either no documents or a failed call.
            return new string[] { };
        }
        /// <summary>
        /// Same request shape as GetIncomingDocumentList, sent to queryOutbox and parsed with the
        /// outbox reader.
        /// </summary>
        public string[] GetOutgoingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string supplierId = "")
        {
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;
            var now = DateTime.UtcNow;

            var client = new RestClient(getmethodUrl("queryOutbox"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");
            var param = new MERQueryRequest(User, Password, CompanyID, "", SoftwareId);
            if (startdate.HasValue) param.From = startdate.Value.ToString("o");
            if (endDate.HasValue) param.To = endDate.Value.ToString("o");

            string jsonParams = JsonConvert.SerializeObject(param, Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    // Unlike the inbox variant, a parse failure here is not caught and propagates
                    // to the caller.
                    return MerXmlDeserializer.DeserializeOutboxHeaders(response.Content).Select(x => x.ElectronicId.ToString()).ToArray();
                case HttpStatusCode.BadRequest:
                    ErrorResponse errorresponse = new ErrorResponse();
                    JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                    errorresponse.details = response.Content;
                    errorresponse.error = response.ErrorMessage;
                    break;
            }
            return new string[] { };
        }

        /// <summary>
        /// Wraps content as File in MERDocumentSendRequest and posts it to send; on success the
        /// result carries the electronic id, the creation time and the raw reply.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentSendResponse, ErrorResponse> SendDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            ErrorResponse errorResponse = null;
            DocumentSendResponse documentSendResponse = null;
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;

            var client = new RestClient(getmethodUrl("send"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");
            string jsonParams = JsonConvert.SerializeObject(new MERDocumentSendRequest(User, Password, CompanyID, "", SoftwareId, content), Newtonsoft.Json.Formatting.Indented);

            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    var merResponse = JsonConvert.DeserializeObject<MERDocumentSendResponse>(response.Content);
                    // Newtonsoft.Json matches electronicId to ElectronicId case-insensitively; a
                    // reply without it leaves 0, and such a 200 is reported as BadRequest with the
                    // raw body, so callers see a single failure path.
                    if (merResponse.ElectronicId == 0)
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        errorResponse = new ErrorResponse();
                        errorResponse.details = response.Content;
                    }
                    else
                    {
                        documentSendResponse = new DocumentSendResponse();
                        documentSendResponse.id = merResponse.ElectronicId;
                        // Created is non-nullable, so a reply without it gives the default
                        // DateTimeOffset; UtcDateTime formatted with "o" yields an ISO 8601 string
                        // ending in Z.
                        documentSendResponse.insertedOn = merResponse.Created.UtcDateTime.ToString("o");
                        documentSendResponse.message = response.Content;
                    }
                    break;
                case HttpStatusCode.BadRequest:
                    errorResponse = new ErrorResponse();
                    errorResponse.details = response.Content;
                    break;
            }

            return Tuple.Create(statusCode, documentSendResponse, errorResponse);
        }

        /// <summary>
        /// Builds MERUpdateDokumentProcessStatusRequest, posts it to UpdateDokumentProcessStatus
        /// and reports the changed document id and the change time.
        /// </summary>
        public Tuple<HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse> SetDocumentStatus(string direction, DocumentStatusEnum status, DateTime date, string id, string supplierId = "", string buyerId = "")
        {
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;

            DocumentChangeStatusResponse documentChangeStatusResponse = null;
            ErrorResponse errorResponse = null;

            MERUpdateDokumentProcessStatusRequest mERUpdateDokumentProcessStatusRequest = new MERUpdateDokumentProcessStatusRequest(User, Password, CompanyID, "", SoftwareId);
            // Int32.Parse(id) throws FormatException on a non-numeric id before anything is sent.
            mERUpdateDokumentProcessStatusRequest.ElectronicId = Int32.Parse(id);
            // Approved, Rejected, PaidInFull and PaidPartially map to StatusId 0, 1, 2 and 3; any
            // other status leaves StatusId null, which is serialized as JSON null.
            switch (status)
            {
                case DocumentStatusEnum.Approved:
                    mERUpdateDokumentProcessStatusRequest.StatusId = 0;
                    break;
                case DocumentStatusEnum.Rejected:
                    mERUpdateDokumentProcessStatusRequest.StatusId = 1;
                    break;
                case DocumentStatusEnum.PaidInFull:
                    mERUpdateDokumentProcessStatusRequest.StatusId = 2;
                    break;
                case DocumentStatusEnum.PaidPartially:
                    mERUpdateDokumentProcessStatusRequest.StatusId = 3;
                    break;
            }

            string jsonParams = JsonConvert.SerializeObject(mERUpdateDokumentProcessStatusRequest, Newtonsoft.Json.Formatting.Indented);

            var client = new RestClient(getmethodUrl("UpdateDokumentProcessStatus"));
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json; charset=utf-8");
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                // The reply is read as XML by MerXmlDeserializer, not as JSON.
                case HttpStatusCode.OK:
                    try
                    {
                        MerUpdateDocumentProcessStatusResponse _MerUpdateDocumentProcessStatusResponse = MerXmlDeserializer.DeserializeMerUpdateDocumentProcessStatusResponse(response.Content);
                        if (_MerUpdateDocumentProcessStatusResponse.ElectronicId == 0)
                        {
                            // ElectronicId 0 in the reply is reported as BadRequest with the raw
                            // body as details.
                            statusCode = HttpStatusCode.BadRequest;
                            errorResponse = new ErrorResponse();
                            errorResponse.details = response.Content;
                        }
                        else
                        {
                            documentChangeStatusResponse = new DocumentChangeStatusResponse();
                            documentChangeStatusResponse.id = _MerUpdateDocumentProcessStatusResponse.ElectronicId;
                            // changedOn is the parse time from MerXmlDeserializer, not a time sent
                            // by the server.
                            documentChangeStatusResponse.changedOn = _MerUpdateDocumentProcessStatusResponse.UpdateDate.UtcDateTime.ToString("o");
                        }
                    }
                    catch (Exception)
                    {
                        // A parse failure becomes an ErrorResponse with the raw body while
                        // statusCode stays OK and the result stays null, so callers must check the
                        // error item as well as the code.
                        errorResponse = new ErrorResponse();
                        errorResponse.details = response.Content;
                        break;
                    }
                    break;
                case HttpStatusCode.BadRequest:
                    errorResponse = new ErrorResponse();
                    errorResponse.details = response.Content;
                    break;
            }
            return Tuple.Create(statusCode, documentChangeStatusResponse, errorResponse);
        }
        /// <summary>
        /// Reports a document to ereporting/reportdocument, authenticating with the APIKey header
        /// instead of the credential block used by the other calls; on 200 and 400 the JSON body is
        /// deserialized into the matching type.
        /// </summary>
        public Tuple<HttpStatusCode, EReportingReportDocumentResponse, ErrorResponse> RecordDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;

            EReportingReportDocumentResponse eReportingReportDocumentResponse = null;
            ErrorResponse errorResponse = null;

            // Serialized before the transport is chosen, so both paths send the same body; the
            // second constructor argument is the fixed value "IR".
            string jsonParams = JsonConvert.SerializeObject(new EReportingReportDocumentRequest(content, "IR"), Newtonsoft.Json.Formatting.Indented);
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("ereporting/reportdocument"));
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                // Authorization carries the APIKey value as is; User and Password are not sent on
                // this call.
                request.AddHeader("Authorization", APIKey);
                request.AddParameter("application/json", jsonParams, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                statusCode = response.StatusCode;
                switch (statusCode)
                {
                    case HttpStatusCode.OK:
                        eReportingReportDocumentResponse = JsonConvert.DeserializeObject<EReportingReportDocumentResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                }
            }
            else
            {
                using (var httpClient = new System.Net.Http.HttpClient())
                using (var request = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod("POST"), getmethodUrl("ereporting/reportdocument")))
                {
                    request.Content = new System.Net.Http.StringContent(jsonParams, System.Text.Encoding.UTF8, "application/json");


                    using (var response = httpClient.SendAsync(request).GetAwaiter().GetResult())
                    {
                    }
                }
            }

            return Tuple.Create(statusCode, eReportingReportDocumentResponse, errorResponse);
        }

        /// <summary>
        /// Returns only the boolean from GetAmsRecord, which is true exactly when that call got
        /// 200; its status code and error are not passed on.
        /// </summary>
        public bool CheckIdentifier(string supplierId = "", string Identifier = "")
        {
            (HttpStatusCode _statusCode, bool _result, ErrorResponse _errorResponse) = GetAmsRecord(Identifier);
            return _result;
        }

        /// <summary>
        /// Posts MerCheckIdentifierRequest with institution 0 and the given OIB, then reports the
        /// HTTP status, a success flag and, for 400 or 500, an ErrorResponse holding the body and
        /// the RestSharp error message.
        /// </summary>
        public Tuple<HttpStatusCode, bool,ErrorResponse> GetAmsRecord(string oib)
        {
            HttpStatusCode statusCode = HttpStatusCode.BadRequest;
            bool ovyEinvoiceScheme = false;
            ErrorResponse errorResponse = null;

            // addtoHost is true, so the path follows the host directly, without the /apis/v2/
            // prefix.
            var client = new RestClient(getmethodUrl("api/mps/check", true));
            var request = new RestRequest(Method.POST);
            request.AddHeader("content-type", "application/json; charset=utf-8");

            string jsonParams = JsonConvert.SerializeObject(new MerCheckIdentifierRequest(User, Password, CompanyID, "", SoftwareId, 0, oib), Newtonsoft.Json.Formatting.Indented);
            request.AddParameter("application/json; charset=utf-8", jsonParams, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            statusCode = response.StatusCode;
            switch (statusCode)
            {
                // The result depends only on the status code: any 200 counts as a positive check
                // and the body is not parsed.
                case HttpStatusCode.OK:
                    ovyEinvoiceScheme = true;
                    break;
                case HttpStatusCode.BadRequest:
                    errorResponse = new ErrorResponse();
                    errorResponse.details = response.Content;
                    errorResponse.error = response.ErrorMessage;
                    break;
                // A 500 is handled like 400 here; any other status returns false with a null
                // error.
                case HttpStatusCode.InternalServerError:
                    errorResponse = new ErrorResponse();
                    errorResponse.details = response.Content;
                    errorResponse.error = response.ErrorMessage;
                    break;
            }
            return Tuple.Create(statusCode, ovyEinvoiceScheme, errorResponse);
        }


        /// <summary>
        /// Adds name as a query parameter in round-trip "o" format only when a value is present; a
        /// null date adds nothing.
        /// </summary>
        private static void AddDateQuery(RestRequest request, string name, DateTime? value)
        {
            if (value.HasValue)
            {
                request.AddQueryParameter(name, value.Value.ToString("o"));
            }
        }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so Newtonsoft.Json writes the PascalCase property names
    /// (Username, File and so on) as they stand, unlike the camelCase models in MERModels.
    /// </summary>
    public class MERDocumentSendRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyId { get; set; }
        public string CompanyBu { get; set; }
        public string SoftwareId { get; set; }
        public string File { get; set; }

        public MERDocumentSendRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", string file = "")
        {
            this.Username = username;
            this.Password = password;
            this.CompanyId = companyId;
            this.CompanyBu = companyBu;
            this.SoftwareId = softwareId;
            this.File = file;
        }
    }

    /// <summary>
    /// Filled by case-insensitive name matching in Newtonsoft.Json. Created, Sent and Modified are
    /// non-nullable, so a missing field gives the default DateTimeOffset, whereas Delivered stays
    /// null.
    /// </summary>
    class MERDocumentSendResponse
    {
        public int ElectronicId { get; set; }
        public string DocumentNr { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public string RecipientBusinessNumber { get; set; }
        public string RecipientBusinessUnit { get; set; }
        public string RecipientBusinessName { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Sent { get; set; }
        public DateTimeOffset Modified { get; set; }
        public DateTimeOffset? Delivered { get; set; }
    }

    /// <summary>
    /// Public fields are filled by Newtonsoft.Json when CheckServiceStatus gets a 200 reply.
    /// </summary>
    class MERPingResponse
    {
        public string Status;
        public string Message;
    }

    /// <summary>
    /// Body of the receive call, with PascalCase names on the wire; ElectronicId defaults to 0 when
    /// not given.
    /// </summary>
    class MERDocumentReceiveRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyId { get; set; }
        public string CompanyBu { get; set; }
        public string SoftwareId { get; set; }
        public int ElectronicId { get; set; }

        public MERDocumentReceiveRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int electronicId = 0)
        {
            Username = username;
            Password = password;
            CompanyId = companyId;
            CompanyBu = companyBu;
            SoftwareId = softwareId;
            ElectronicId = electronicId;
        }
    }

    /// <summary>
    /// From and To are strings so the caller controls their format; ElectronicId and StatusId stay
    /// null unless set and are then written as JSON null.
    /// </summary>
    class MERQueryRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string CompanyId { get; set; }
        public string CompanyBu { get; set; }
        public string SoftwareId { get; set; }
        public int? ElectronicId { get; set; }
        public int? StatusId { get; set; }
        public string From { get; set; }
        public string To { get; set; }

        public MERQueryRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "")
        {
            Username = username;
            Password = password;
            CompanyId = companyId;
            CompanyBu = companyBu;
            SoftwareId = softwareId;
        }
    }

    /// <summary>
    /// Flat record filled by MerXmlDeserializer; nullable timestamps stay null when their XML
    /// element is missing, and Imported is false unless present.
    /// </summary>
    class MERQueryDocument
    {
        public int ElectronicId { get; set; }
        public string DocumentNr { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public string RecipientBusinessNumber { get; set; }
        public string RecipientBusinessUnit { get; set; }
        public string RecipientBusinessName { get; set; }
        public DateTimeOffset? Created { get; set; }
        public DateTimeOffset? Updated { get; set; }
        public DateTimeOffset? Sent { get; set; }
        public DateTimeOffset? Delivered { get; set; }
        public DateTimeOffset? Issued { get; set; }
        public bool Imported { get; set; }
    }

    /// <summary>
    /// Carries the HTTP status code as an int next to the exception message; the setter is private,
    /// so the code is fixed at construction.
    /// </summary>
    class MojEracunApiException : Exception
    {
        public int StatusCode { get; private set; }

        public MojEracunApiException(int statusCode, string message)
            : base(message)
        {
            StatusCode = statusCode;
        }
    }
}
