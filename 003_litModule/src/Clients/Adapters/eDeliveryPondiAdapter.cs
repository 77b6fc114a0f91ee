/*
 * Talks to a REST e-invoicing exchange service through its v2 API. Each public method builds the
 * endpoint from the test or production base address, sends the stored API key as the Authorization
 * header, and turns the HTTP status into a typed answer. With UseRestSharp true, which is the
 * default, a 200 body is deserialised into the method's response type and a 400 body into
 * ErrorResponse; any other status leaves both null. TestMode and UseRestSharp are read on every
 * call, so changing them between calls takes effect on the next request. CheckIdentifier builds on
 * GetAmsRecord, and both list methods share AddDateQuery for their date filters.
 */
using RestSharp;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Permissions;
using System.Text;
using System.Xml;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// Holds its connection settings as public fields that callers may change after construction.
    /// No request state is kept between calls, because each method creates its own client and
    /// request.
    /// </summary>
    internal class eDeliveryPondiAdapter : IeDeliveryAdapter
    {

        public string User;
        public string Password;
        /// <summary>
        /// Sent as the raw Authorization header value on each request, with no scheme prefix added.
        /// </summary>
        public string APIKey;
        /// <summary>
        /// Read by getmethodUrl on every call, so flipping it sends the next request to the other
        /// base address.
        /// </summary>
        public bool TestMode;

        //"https://eracun.eposlovanje.hr/api/v2/ping"
        public string ProductionURL = System.Configuration.ConfigurationManager.AppSettings["ePoslovanjeProductionUrl"] ?? "https://eracun.eposlovanje.hr";

        //"https://test.eposlovanje.hr/api/v2/ping"
        public string TestURL = System.Configuration.ConfigurationManager.AppSettings["ePoslovanjeTestUrl"] ?? "https://test.eposlovanje.hr";

        /// <summary>
        /// Selects the RestSharp path in every method; the field starts as true.
        /// </summary>
        public bool UseRestSharp = true;

        /// <summary>
        /// Passed into every DocumentSendRequest that SendDocument builds.
        /// </summary>
        private string SoftwareId = "cyrilio";

        /// <summary>
        /// testMode defaults to true, so an adapter built with no arguments talks to the test
        /// address.
        /// </summary>
        public eDeliveryPondiAdapter(String user = "", String password = "", string aPIKey = "", bool testMode = true)
        {
            User = user;
            Password = password;
            this.APIKey = aPIKey;
            this.TestMode = testMode;

        }

        /// <summary>
        /// Joins the chosen base address and the method as base/api/v2/method after trimming
        /// whitespace from both. With base "B " and method " ping" the result is "B/api/v2/ping".
        /// Only whitespace is trimmed, so a base ending in "/" yields a double slash.
        /// </summary>
        private string getmethodUrl(String method)
        {
            return string.Format("{0}/api/v2/{1}", ((TestMode) ? TestURL : ProductionURL).Trim(), method.Trim());
        }


        /// <summary>
        /// Returns true only when the ping endpoint answers 200. A 400 reply has its error body
        /// parsed, but the method still returns false, and every other status also gives false.
        /// </summary>
        public bool CheckServiceStatus(String supplierId = "")
        {
            var rv = false;
            PingResponse response;
            if (UseRestSharp)
            {
                // A fresh client is bound to the full endpoint URL, so the request needs no
                // resource path of its own.
                var client = new RestClient(getmethodUrl("ping"));
                var rqst = new RestRequest(Method.GET);
                rqst.AddHeader("Authorization", this.APIKey);
                // RestSharp reports a network failure through the response instead of throwing, so
                // it lands in the default case with rv still false.
                var result = client.Execute(rqst);
                switch (result.StatusCode)
                {
                    case HttpStatusCode.OK:
                        // Reaching this line is what makes the result true. A 200 whose body is
                        // not valid JSON makes Newtonsoft throw instead of returning.
                        response = Newtonsoft.Json.JsonConvert.DeserializeObject<PingResponse>(result.Content);
                        rv = true;
                        break;
                    case HttpStatusCode.BadRequest:
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(result.Content);
                        var msg = error.error + Environment.NewLine + error.details;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Get, getmethodUrl("ping"));
                    using (var result = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (result.StatusCode)
                        {
                            case HttpStatusCode.OK:
                                response = Newtonsoft.Json.JsonConvert.DeserializeObject<PingResponse>(result.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                                rv = true;
                                break;
                            case HttpStatusCode.BadRequest:
                                var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(result.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                                var msg = error.error + Environment.NewLine + error.details;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Fetches the status of one document from document/status/{id}. The tuple carries the real
        /// HTTP status, plus the parsed status on 200 or the parsed error on 400, and two nulls for
        /// any other code.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetDocumentStatus(String direction, string id, string supplierId = "", string buyerId = "", string InvoiceId = "", DateTime? InvoiceDate = null)
        {
            DocumentStatusResponse result = null;
            ErrorResponse error = null;
            HttpStatusCode status = HttpStatusCode.BadRequest;
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(String.Format("document/status/{0}", id)));
                var rqst = new RestRequest(Method.GET);
                rqst.AddHeader("Authorization", this.APIKey);
                // Execute runs synchronously, so every method in this adapter blocks the caller
                // until the service answers or the call fails.
                var response = client.Execute(rqst);
                // Copied before the switch so callers get the exact code even for statuses the
                // switch ignores, such as 401 or 500.
                status = response.StatusCode;
                switch (status)
                {
                    case HttpStatusCode.OK:
                        // There is no null check after deserialising, so a 200 whose body is the
                        // JSON literal null returns a null result alongside status OK.
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentStatusResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("send"));
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return Tuple.Create(status, result, error);
        }

        /// <summary>
        /// Downloads one document from document/get/{docId}. The tuple follows the same rule as
        /// GetDocumentStatus, with DocumentGetResponse filled only on 200.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentGetResponse, ErrorResponse> GetContent(string docId, String direction = "", string supplierId = "", string buyerId = "")
        {
            DocumentGetResponse result = null;
            ErrorResponse error = null;
            HttpStatusCode status = HttpStatusCode.BadRequest;
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(String.Format("document/get/{0}", docId)));
                var rqst = new RestRequest(Method.GET);
                // This is a GET request carrying a JSON Content-Type header; no body is attached.
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                var response = client.Execute(rqst);
                status = response.StatusCode;
                switch (status)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentGetResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl(String.Format("document/get/{0}", docId)));
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return Tuple.Create(status, result, error);
        }

        /// <summary>
        /// Requests the rendered form of one document from document/visualization/{docId}. It
        /// returns the status, plus the visualisation on 200 or the error on 400.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> GetVisualisation(string docId, String direction = "", string supplierId = "", string buyerId = "")
        {
            DocumentVisualizationResponse result = null;
            ErrorResponse error = null;
            HttpStatusCode status = HttpStatusCode.BadRequest;
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(String.Format("document/visualization/{0}", docId)));
                var rqst = new RestRequest(Method.GET);
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                var response = client.Execute(rqst);
                status = response.StatusCode;
                switch (status)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentVisualizationResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl(String.Format("document/get/{0}", docId)));
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return Tuple.Create(status, result, error);
        }

        /// <summary>
        /// Lists the ids of received documents from document/incoming. Null dates are left out
        /// through AddDateQuery, and a zero status, limit or offset is left out too: status 0,
        /// limit 50 and offset 100 send only limit=50&amp;offset=100 plus any dates. Any non-200
        /// outcome returns an empty array, so an empty result cannot tell "no documents" from a
        /// failed call.
        /// </summary>
        public string[] GetIncomingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string buyerId = "")
        {
            HttpStatusCode status1 = HttpStatusCode.BadRequest;
            var t = DateTime.UtcNow;
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("document/incoming"));
                var rqst = new RestRequest(Method.GET);
                rqst.AddHeader("Authorization", this.APIKey);
                AddDateQuery(rqst, "insertedFrom", startdate);
                AddDateQuery(rqst, "insertedTo", endDate);
                // Zero also means "no filter", so a status value of 0 can never be sent to the
                // service.
                if (status != 0) rqst.AddQueryParameter("status", status.ToString());
                if (limit != 0) rqst.AddQueryParameter("limit", limit.ToString());
                if (offset != 0) rqst.AddQueryParameter("offset", offset.ToString());
                var response = client.Execute(rqst);
                status1 = response.StatusCode;
                switch (status1)
                {
                    case HttpStatusCode.OK:
                        // Each returned item's id is turned into a string, and nothing else from
                        // the list entries is kept.
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentStatusResponse[]>(response.Content).Select(x => x.id.ToString()).ToArray();
                    case HttpStatusCode.BadRequest:
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        var msg = error.error + Environment.NewLine + error.details;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("send"));
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Works like GetIncomingDocumentList but against document/outgoing, with the same
        /// zero-means-omitted filters and the same empty array on failure.
        /// </summary>
        public string[] GetOutgoingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, String supplierId = "")
        {
            HttpStatusCode status1 = HttpStatusCode.BadRequest;
            var t = DateTime.UtcNow;
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("document/outgoing"));
                var rqst = new RestRequest(Method.GET);
                rqst.AddHeader("Authorization", this.APIKey);
                AddDateQuery(rqst, "insertedFrom", startdate);
                AddDateQuery(rqst, "insertedTo", endDate);
                if (status != 0) rqst.AddQueryParameter("status", status.ToString());
                if (limit != 0) rqst.AddQueryParameter("limit", limit.ToString());
                if (offset != 0) rqst.AddQueryParameter("offset", offset.ToString());
                var response = client.Execute(rqst);
                status1 = response.StatusCode;
                switch (status1)
                {
                    case HttpStatusCode.OK:
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentStatusResponse[]>(response.Content).Select(x => x.id.ToString()).ToArray();
                    case HttpStatusCode.BadRequest:
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        var msg = error.error + Environment.NewLine + error.details;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("send"));
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Wraps the document content and SoftwareId into a DocumentSendRequest and posts it as
        /// JSON to document/send. It returns the status, plus the send response on 200 or the error
        /// on 400.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentSendResponse, ErrorResponse> SendDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            ErrorResponse error = null;
            DocumentSendResponse result = null;
            HttpStatusCode status = HttpStatusCode.BadRequest;
            // The third constructor argument is passed as false on every send.
            var data = new DocumentSendRequest(content, this.SoftwareId, false);
            // Indented formatting only adds whitespace to the body; the service receives the same
            // fields either way.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("document/send"));
                var rqst = new RestRequest(Method.POST);
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                // With ParameterType.RequestBody, RestSharp sends the JSON string as the raw body
                // under the given content type instead of as a form field.
                rqst.AddParameter("application/json", json, ParameterType.RequestBody);
                var response = client.Execute(rqst);
                status = response.StatusCode;
                // Only 200 and 400 bodies are parsed, so any other success code, such as 201 or
                // 202, returns with both result and error null.
                switch (status)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentSendResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;

                }
            }
            else {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("send"));
                    rqst.Content= new StringContent(json, Encoding.UTF8, "application/json");
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return Tuple.Create(status, result, error);
        }

        /// <summary>
        /// Posts a status change for one document to document/changestatus/{id}. The change is
        /// stamped with the local time at the moment of the call and carries an empty note and a
        /// zero partial payment amount.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse> SetDocumentStatus(string direction, DocumentStatusEnum status, DateTime date, string id, string supplierId = "", string buyerId = "")
        {
            HttpStatusCode status1 = HttpStatusCode.BadRequest;
            DocumentChangeStatusResponse result = null;
            ErrorResponse error = null;
            // DateTimeOffset.Now keeps the local offset, so the "o" format yields text such as
            // T10:15:00.0000000+01:00 rather than a UTC Z suffix.
            System.DateTimeOffset timeOffset= System.DateTimeOffset.Now;
            var data = new DocumentChangeStatusRequest(changedOn: timeOffset.ToString("o"), status: status, note: "", partialPaymentAmount: 0);
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(String.Format("document/changestatus/{0}", id)));
                var rqst = new RestRequest(Method.POST);
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                rqst.AddParameter("application/json", json, ParameterType.RequestBody);
                var response = client.Execute(rqst);
                status1 = response.StatusCode;
                switch (status1)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentChangeStatusResponse>(response.Content);
                        id = result.id.ToString();
                        date = DateTimeOffset.Parse(result.changedOn, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind).UtcDateTime;
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("send"));
                    rqst.Content = new StringContent(json, Encoding.UTF8, "application/json");
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            // Here status is the requested DocumentStatusEnum, so the HTTP code travels back in
            // status1.
            return Tuple.Create(status1, result, error);
        }

        /// <summary>
        /// Submits a document to the e-reporting endpoint, wrapped in an
        /// EReportingReportDocumentRequest together with the fixed value "IR". It returns the
        /// status, plus the report response on 200 or the error on 400.
        /// </summary>
        public Tuple<System.Net.HttpStatusCode, EReportingReportDocumentResponse, ErrorResponse> RecordDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "")
        {
            HttpStatusCode status = HttpStatusCode.BadRequest;
            EReportingReportDocumentResponse result = null;
            ErrorResponse error = null;
            var data = new EReportingReportDocumentRequest(content, "IR");
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("ereporting/reportdocument"));
                var rqst = new RestRequest(Method.POST);
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                rqst.AddParameter("application/json", json, ParameterType.RequestBody);
                var response = client.Execute(rqst);
                status = response.StatusCode;
                switch (status)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<EReportingReportDocumentResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Post, getmethodUrl("ereporting/reportdocument"));
                    rqst.Content = new StringContent(json, Encoding.UTF8, "application/json");
                    using (var response = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (status)
                        {
                            default:
                                break;
                        }
                    }
                }
            }
            return Tuple.Create(status, result, error);
        }

        /// <summary>
        /// Returns true only when GetAmsRecord returns a record flagged publishedOnAms. A null
        /// record, which any non-200 reply produces, gives false, so "not published" and "lookup
        /// failed" look the same to the caller.
        /// </summary>
        public bool CheckIdentifier(String supplierId = "", String Identifier = "")
        {
            var res = GetAmsRecord(Identifier);
            if (res == null)
            {
                return false;
            }
            else
            {
                return res.publishedOnAms;
            }
        }

        /// <summary>
        /// Posts the identifier with a fixed first value to ams/check and returns the parsed record
        /// on 200. On 400 the error body is parsed, but the method returns null, as it does for
        /// every other status.
        /// </summary>
        public AmsCheckResponse GetAmsRecord(string oib)
        {
            HttpStatusCode status = HttpStatusCode.BadRequest;
            AmsCheckResponse result = null;
            var data = new AmsCheckRequest("9934", oib);
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("ams/check"));
                var rqst = new RestRequest(Method.POST);
                rqst.AddHeader("Content-Type", "application/json");
                rqst.AddHeader("Authorization", this.APIKey);
                // The body is sent as raw JSON, the same way SendDocument sends it.
                rqst.AddParameter("application/json", json, ParameterType.RequestBody);
                var response = client.Execute(rqst);
                status = response.StatusCode;
                switch (status)
                {
                    case HttpStatusCode.OK:
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<AmsCheckResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        var msg = error.error + Environment.NewLine + error.details;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    var rqst = new HttpRequestMessage(HttpMethod.Get, getmethodUrl("ping"));
                    using (var result1 = httpClient.SendAsync(rqst).GetAwaiter().GetResult())
                    {
                        switch (result1.StatusCode)
                        {
                            case HttpStatusCode.OK:
                                result = Newtonsoft.Json.JsonConvert.DeserializeObject<AmsCheckResponse>(result1.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                                break;
                            case HttpStatusCode.BadRequest:
                                var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ErrorResponse>(result1.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                                var msg = error.error + Environment.NewLine + error.details;
                                break;
                            default:
                                break;
                        }
                    }
                }

            }

            return result;
        }


        /// <summary>
        /// Adds the query parameter only when a date is given, formatted with "o". The DateTime's
        /// Kind decides the suffix: a UTC value ends in Z, a local one carries its offset, and an
        /// unspecified one has neither.
        /// </summary>
        static void AddDateQuery(RestRequest request, string name, DateTime? value)
        {
            if (value.HasValue)
            {
                request.AddQueryParameter(name, value.Value.ToString("o"));
            }
        }

    }
}
