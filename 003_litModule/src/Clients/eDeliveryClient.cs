/*
 * Keeps eDelivery business objects in step with an e-delivery provider through an
 * IeDeliveryAdapter. Each operation gets a (status code, body, error) triple from the adapter, and
 * on 200 or 400 usually appends a new eDeliveryStatus to the document's Status collection and
 * points CurrentStatus at it; other codes leave the status alone. Batch methods loop over
 * documents, and the single-document overloads wrap one document in an array. Sending, status
 * setting and recording call CheckServiceStatus before each document and leave the whole batch on
 * the first false. The private Core_ methods and getmethodUrl call the REST API directly with
 * RestSharp, using APIKey and TestMode.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Text;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp;
using Newtonsoft.Json;
using RestSharp;
using System.Globalization;
using DevExpress.Data.Filtering;
using lit.Module.Clients.Adapters;

namespace lit.Module.Clients
{
    /// <summary>
    /// Translates provider responses into local status history, while the adapter does the
    /// transport work.
    /// </summary>
    class eDeliveryClient : IeDeliveryClient
    {
        /// <summary>
        /// Set by exactly one of the two constructors; every public operation except the
        /// ReportRejected overloads goes through it.
        /// </summary>
        IeDeliveryAdapter Adapter = null;
        /// <summary>
        /// Stores the credentials and mode on this instance. The adapter is built here with the
        /// same credentials and mode.
        /// </summary>
        public eDeliveryClient(string user = "", string password = "", string aPIKey = "", bool testMode = true)
        {
            User = user;
            Password = password;
            APIKey = aPIKey;
            TestMode = testMode;
            
            // testMode defaults to true in this constructor, so getmethodUrl builds TestURL-based
            // addresses unless false is passed.
            Adapter = new eDeliveryPondiAdapter(user, password, aPIKey, testMode);

        }

        /// <summary>
        /// Only the adapter is stored here: User, Password and APIKey stay null and TestMode stays
        /// false. getmethodUrl would therefore use ProductionURL, and the Core_ requests would
        /// carry a null Authorization value.
        /// </summary>
        public eDeliveryClient(IeDeliveryAdapter adapter)
        {
            Adapter = adapter;
        }

        public string User;
        public string Password;
        public string APIKey;
        public bool TestMode;
        public string ProductionURL = "https://eracun.eposlovanje.hr";
        public string TestURL = "https://test.eposlovanje.hr";

        /// <summary>
        /// Chooses the RestSharp branch in the Core_ methods. When it is false they send a bodiless
        /// POST, never read the response, and return their initial defaults.
        /// </summary>
        public bool UseRestSharp = true;

        string SoftwareId = "SOFTWARE_ID";

        /// <summary>
        /// Joins the base URL for the current mode with the API version path after trimming both
        /// parts; with TestMode true and method "document/incoming" the result is TestURL +
        /// "/api/v2/document/incoming".
        /// </summary>
        string getmethodUrl(string method)
        {
            return string.Format(@"{0}/api/v2/{1}", (TestMode ? TestURL : ProductionURL).Trim(), method.Trim());
        }
        
        /// <summary>
        /// An empty supplierId is passed on as is. The send, set-status, record and incoming-fetch
        /// operations use a false result to stop work.
        /// </summary>
        public bool CheckServiceStatus(string supplierId="")
        {
            return Adapter.CheckServiceStatus(supplierId);
        }

        public void GetDocumentStatus(eDelivery doc, IObjectSpace objectspace)
        {
            GetDocumentStatus(new eDelivery[] { doc }, objectspace);
        }
        /// <summary>
        /// Polls the provider for each document that has a ProviderId and records changes.
        /// Documents without one are skipped entirely and are not saved.
        /// </summary>
        public void GetDocumentStatus(eDelivery[] docs, IObjectSpace objectspace)
        {
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DocumentStatusResponse responseContent = null;
            ErrorResponse errorResponse = null;

            // Reset before each call, so a 400 entry records the time the request was made, not
            // the time it was answered.
            DateTime datetime = DateTime.UtcNow;
            string providerId;
            eDeliveryStatusCode deliveryStatus;
            foreach (eDelivery doc in docs)
            {
                if (!String.IsNullOrEmpty(doc.ProviderId))
                {
                    providerId = doc.ProviderId.Trim();
                    datetime = DateTime.UtcNow;

                    string STATUS = null;
                    // A Direction outside the two handled values leaves STATUS null, and null is
                    // passed to the adapter.
                    switch (doc.Direction)
                    {
                        case eDeliveryDirectionType.Incoming:
                            STATUS = "INCOMING";
                            break;
                        case eDeliveryDirectionType.Outgoing:
                            STATUS = "OUTGOING";
                            break;
                    }

                    (responseStatusCode, responseContent, errorResponse) = Adapter.GetDocumentStatus(STATUS, providerId, doc.Company?.BasicData?.NatId ?? "", doc.Party?.NatId ?? "",doc.DocumentId, doc.DocumentDate);

                    // Only 200 and 400 change status here; any other code falls through to Save
                    // with the document unchanged.
                    switch (responseStatusCode)
                    {
                        case HttpStatusCode.OK:



                            //get time
                            if (!String.IsNullOrEmpty(responseContent.insertedOn))
                            {
                                // Round-trip parsing keeps the server's offset before converting,
                                // so a value of 10:00 at +01:00 is stored as 09:00 UTC. An empty
                                // insertedOn falls back to the local clock in UTC.
                                datetime = DateTimeOffset.Parse(responseContent.insertedOn, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).UtcDateTime;
                            }
                            else
                            {
                                datetime = DateTime.UtcNow;
                            }

                            //compare and set status
                            deliveryStatus = ConvertToeDeliveryStatusCode(responseContent.status);
                            // A history entry is added only when the mapped code differs from the
                            // current one, so repeated polls with no change do not grow Status.
                            if (deliveryStatus != doc.CurrentStatus.Code)
                            {
                                eDeliveryStatus newStatus = objectspace.CreateObject<eDeliveryStatus>();
                                doc.Status.Add(newStatus);
                                doc.CurrentStatus = newStatus;
                                doc.CurrentStatus.Code = deliveryStatus;
                                doc.CurrentStatus.Date = datetime;
                            }
                            break;
                        // Unlike every other operation, a 400 here overwrites the existing
                        // CurrentStatus entry in place instead of adding a new one, so the
                        // previous state is lost from history.
                        case HttpStatusCode.BadRequest:
                            //
                            // Summary:
                            //     Equivalent to status code 400. System.Net.HttpStatusCode.BadRequest indicates
                            //     that the request could not be understood by the server. System.Net.HttpStatusCode.BadRequest
                            //     is sent when no other error is applicable, or if the exact error is unknown
                            //     or does not have its own error code.
                            doc.CurrentStatus.Code = eDeliveryStatusCode.Error;
                            doc.CurrentStatus.Date = datetime;
                            doc.CurrentStatus.Desc = errorResponse.error + Environment.NewLine + errorResponse.details;

                            break;
                    }
                    // Runs for every document with a ProviderId, whatever code came back, so
                    // changes made earlier in the object space are saved as well.
                    doc.Save();
                }
            }
        }

        /// <summary>
        /// status, limit and offset default to 0, which the adapter receives unchanged.
        /// </summary>
        public string[] GetIncomingDocumentList(DateTime? startdate, DateTime? endDate = null, int status = default, int limit = default, int offset=default, string buyerId="")
        {
            return Adapter.GetIncomingDocumentList(startdate,endDate, status, limit, offset, buyerId);
        }

        /// <summary>
        /// Lists the provider ids of incoming documents through RestSharp, or an empty array for
        /// any result other than 200.
        /// </summary>
        private string[] Core_GetIncomingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset)
        {

            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DateTime datetime = DateTime.UtcNow;

            // The Authorization header carries APIKey as is, with no scheme prefix.
            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl("document/incoming"));
                var request = new RestRequest(Method.GET);
                request.AddHeader("Authorization", APIKey);

                // Null dates add no parameter, so a null start with a set end asks for everything
                // inserted up to that end.
                AddDateQuery(request, "insertedFrom", startdate);
                AddDateQuery(request, "insertedTo", endDate);
                // 0 means "not given" for status, limit and offset, so 0 itself can never be sent
                // as a filter or page value.
                if (status != default)
                {
                    request.AddQueryParameter("status", status.ToString());
                }
                if (limit != default)
                {
                    request.AddQueryParameter("limit", limit.ToString());
                }
                if (offset != default)
                {
                    request.AddQueryParameter("offset", offset.ToString());
                }

                IRestResponse response = client.Execute(request);

                responseStatusCode = response.StatusCode;
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        // Keeps only the id of each entry, so a body with ids 12 and 15 becomes
                        // the array "12", "15".
                        return JsonConvert.DeserializeObject<DocumentStatusResponse[]>(response.Content).Select(x => x.id.ToString()).ToArray();

                    case HttpStatusCode.BadRequest:

                        // The error text is built but not returned; control goes on to the
                        // empty-array result.
                        var errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        string message = errorResponse.error + Environment.NewLine + errorResponse.details;
                        break;
                }
            }
            else
            {
                // This branch posts to "send" with no body and ignores the reply; it always ends
                // in the empty array below.
                using (var client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, getmethodUrl(@"send"));
                    using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                    {
                    }
                }
            }

            return new string[0];
        }

        /// <summary>
        /// Unlike the incoming variant, status, limit and offset have no defaults here and must be
        /// given.
        /// </summary>
        public string[] GetOutgoingDocumentList(DateTime? startdate, DateTime? endDate, int status, int limit, int offset, string supplierId = "")
        {
            return Adapter.GetOutgoingDocumentList(startdate, endDate, status, limit, offset,supplierId);
        }

        /// <summary>
        /// Submits each document's stored content to the provider and records Sent or Error as a
        /// new history entry.
        /// </summary>
        public void SendOutgoingDocument(eDelivery[] docs, IObjectSpace objectspace)
        {
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DocumentSendResponse responseContent = null;
            ErrorResponse errorResponse = null;



            string providerdId;
            DateTime datetime;
            foreach (eDelivery doc in docs)
            {
                // A false result returns from the whole batch: earlier documents keep their new
                // statuses and later ones are never tried.
                if (!CheckServiceStatus(supplierId: doc.Company?.BasicData?.NatId ?? ""))
                {
                    return;
                }
                // The stored bytes are decoded as UTF-8 text and passed to the adapter unchanged;
                // no Base64 encoding happens here. doc.Content and its byte array must not be
                // null.
                string base64content = Encoding.UTF8.GetString(doc.Content.Content, 0, doc.Content.Content.Length);


                (responseStatusCode, responseContent, errorResponse) = Adapter.SendDocument(base64content, supplierId: doc.Company?.BasicData?.NatId ?? "", buyerId: doc.Party?.NatId ?? "", InvoiceId: doc.DocumentId);

                // 200 and 400 each add a new history entry; any other code leaves the document as
                // it was.
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        providerdId = responseContent.id.ToString();
                        // insertedOn is required on this path; unlike GetDocumentStatus, there is
                        // no fallback to the local clock.
                        datetime = DateTimeOffset.Parse(responseContent.insertedOn, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).UtcDateTime;
                        eDeliveryStatus newStatus = objectspace.CreateObject<eDeliveryStatus>();
                        doc.Status.Add(newStatus);
                        doc.CurrentStatus = newStatus;
                        doc.CurrentStatus.Code = eDeliveryStatusCode.Sent;
                        doc.CurrentStatus.Date = datetime;
                        // Stored so later GetDocumentStatus and SetDocumentStatus calls can find
                        // this document at the provider; GetDocumentStatus skips documents without
                        // it.
                        doc.ProviderId = providerdId;
                        break;
                    // The error entry takes its time from the local clock in UTC because a 400
                    // body carries no server time.
                    case HttpStatusCode.BadRequest:
                        //
                        // Summary:
                        //     Equivalent to status code 400. System.Net.HttpStatusCode.BadRequest indicates
                        //     that the request could not be understood by the server. System.Net.HttpStatusCode.BadRequest
                        //     is sent when no other error is applicable, or if the exact error is unknown
                        //     or does not have its own error code.
                        datetime = DateTime.UtcNow;
                        newStatus = objectspace.CreateObject<eDeliveryStatus>();
                        doc.Status.Add(newStatus);
                        doc.CurrentStatus = newStatus;
                        doc.CurrentStatus.Code = eDeliveryStatusCode.Error;
                        doc.CurrentStatus.Date = datetime;
                        doc.CurrentStatus.Desc = string.Concat(errorResponse.error, Environment.NewLine, errorResponse.details);
                        break;
                }
            }
            return;
        }
        public void SendOutgoingDocument(eDelivery doc, IObjectSpace objectspace)
        {
            SendOutgoingDocument(new eDelivery[] { doc }, objectspace);
        }

        /// <summary>
        /// Adds a date filter only when a value is present. The "o" format writes a UTC value with
        /// a trailing Z, a Local one with its offset, and an Unspecified one with no suffix.
        /// </summary>
        static void AddDateQuery(RestRequest request, string name, DateTime? value)
        {
            if (value != null)
            {
                request.AddQueryParameter(name, ((DateTime)value).ToString("o"));
            }
        }

        public void SetDocumentStatus(eDelivery doc, eDeliveryStatusCode status, IObjectSpace objectspace)
        {
            SetDocumentStatus(new eDelivery[] { doc }, status, objectspace);
        }
        /// <summary>
        /// Pushes a locally chosen status for each document to the provider and records the outcome
        /// as a new history entry.
        /// </summary>
        public void SetDocumentStatus(eDelivery[] docs, eDeliveryStatusCode status, IObjectSpace objectspace)
        {

            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DocumentChangeStatusResponse responseContent = null;
            // This initial object is replaced by the tuple assignment on every iteration.
            ErrorResponse errorResponse = new ErrorResponse();

            string docRuleId;
            DateTime datetime;
            foreach (eDelivery doc in docs)
            {
                // As in SendOutgoingDocument, a false result ends the whole batch, and the
                // documents already handled keep their changes.
                if (!CheckServiceStatus(supplierId: doc.Company?.BasicData?.NatId ?? ""))
                {
                    return;
                }

                // ProviderId must be set; a document never sent or fetched has none, and Trim
                // would throw.
                docRuleId = doc.ProviderId.Trim();
                // Local time, not UTC as elsewhere; the same value is sent to the adapter and
                // reused for a 400 entry.
                datetime = DateTime.Now;
                string STATUS = null;
                switch (doc.Direction)
                {
                    case eDeliveryDirectionType.Incoming:
                        STATUS = "INCOMING";
                        break;
                    case eDeliveryDirectionType.Outgoing:
                        STATUS = "OUTGOING";
                        break;
                }

                (responseStatusCode, responseContent, errorResponse) = Adapter.SetDocumentStatus(STATUS, ConvertToDocumentStatusEnum(status),datetime,docRuleId, doc.Company?.BasicData?.NatId ?? "", doc.Party?.NatId ?? ""); 

                switch (responseStatusCode)
                {
                    // The history entry gets the requested status, timed by the server's changedOn
                    // value converted to UTC.
                    case HttpStatusCode.OK: //200
                        docRuleId = responseContent.id.ToString();
                        datetime = DateTimeOffset.Parse(responseContent.changedOn, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).UtcDateTime;
                        eDeliveryStatus newStatus = objectspace.CreateObject<eDeliveryStatus>();
                        doc.Status.Add(newStatus);
                        doc.CurrentStatus = newStatus;
                        doc.CurrentStatus.Code = status;
                        doc.CurrentStatus.Date = datetime;
                        // ProviderId is replaced with the id from the status-change response, and
                        // later calls use that id.
                        doc.ProviderId = docRuleId;
                        break;
                    // The error entry keeps the local request time taken before the call.
                    case HttpStatusCode.BadRequest: //400
                        //
                        // Summary:
                        //     Equivalent to status code 400. System.Net.HttpStatusCode.BadRequest indicates
                        //     that the request could not be understood by the server. System.Net.HttpStatusCode.BadRequest
                        //     is sent when no other error is applicable, or if the exact error is unknown
                        //     or does not have its own error code.
                        newStatus = objectspace.CreateObject<eDeliveryStatus>();
                        doc.Status.Add(newStatus);
                        doc.CurrentStatus = newStatus;
                        doc.CurrentStatus.Code = eDeliveryStatusCode.Error;
                        doc.CurrentStatus.Date = datetime;
                        doc.CurrentStatus.Desc = errorResponse.error + Environment.NewLine + errorResponse.details;
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Maps provider states to local codes, several under different names: Sending becomes
        /// ReadyToSend, Delivered becomes Received, Approved becomes Accepted, and Rejected becomes
        /// Declined. Any unlisted value becomes Error instead of throwing.
        /// </summary>
        private eDeliveryStatusCode ConvertToeDeliveryStatusCode(DocumentStatusEnum status)
        {

            switch (status)
            {
                case DocumentStatusEnum.Waiting:
                    return eDeliveryStatusCode.Waiting;
                case DocumentStatusEnum.Sending:
                    return eDeliveryStatusCode.ReadyToSend;
                case DocumentStatusEnum.Sent:
                    return eDeliveryStatusCode.Sent;
                case DocumentStatusEnum.Delivered:
                    return eDeliveryStatusCode.Received;
                case DocumentStatusEnum.Approved:
                    return eDeliveryStatusCode.Accepted;
                case DocumentStatusEnum.Rejected:
                    return eDeliveryStatusCode.Declined;
                case DocumentStatusEnum.PaidInFull:
                    return eDeliveryStatusCode.PaidInFull;
                case DocumentStatusEnum.PaidPartially:
                    return eDeliveryStatusCode.PaidPartially;
                case DocumentStatusEnum.UnsuccessfulDelivery:
                    return eDeliveryStatusCode.DeliveryUnSuccessful;
                default:
                    return eDeliveryStatusCode.Error;
            }
        }

        /// <summary>
        /// The inverse of ConvertToeDeliveryStatusCode for the same nine pairs, so those values
        /// survive a round trip. Every other local code throws instead of being sent.
        /// </summary>
        private DocumentStatusEnum ConvertToDocumentStatusEnum(eDeliveryStatusCode status)
        {
            switch (status)
            {
                case eDeliveryStatusCode.ReadyToSend:
                    return DocumentStatusEnum.Sending;
                case eDeliveryStatusCode.Sent:
                    return DocumentStatusEnum.Sent;
                case eDeliveryStatusCode.Received:
                    return DocumentStatusEnum.Delivered;
                case eDeliveryStatusCode.Accepted:
                    return DocumentStatusEnum.Approved;
                case eDeliveryStatusCode.Declined:
                    return DocumentStatusEnum.Rejected;
                case eDeliveryStatusCode.Waiting:
                    return DocumentStatusEnum.Waiting;
                case eDeliveryStatusCode.PaidInFull:
                    return DocumentStatusEnum.PaidInFull;
                case eDeliveryStatusCode.PaidPartially:
                    return DocumentStatusEnum.PaidPartially;
                case eDeliveryStatusCode.DeliveryUnSuccessful:
                    return DocumentStatusEnum.UnsuccessfulDelivery;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status));
            }
        }

        
        /// <summary>
        /// Empty strings for either argument are passed to the adapter unchanged.
        /// </summary>
        public bool CheckIdentifier(string supplierId = "", string Identifier = "")
        {
            return Adapter.CheckIdentifier(supplierId, Identifier);
        }

        /// <summary>
        /// Imports incoming documents by provider id: it queries status, fetches content when the
        /// local copy lacks it, creates or updates the eDelivery, and appends a status entry.
        /// Nothing is saved here, so the caller must commit the object space.
        /// </summary>
        public void GetIncomingDocument(string[] docIds, IObjectSpace objectspace, string supplierId = "", string buyerId = "")
        {
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DocumentGetResponse responseContent = null;
            DocumentStatusResponse docStatusResponseContent = null;
            ErrorResponse errorResponse = null;

            

            // A single service check, made with the given supplierId, guards the whole batch,
            // unlike the per-document checks in the send methods.
            if (!CheckServiceStatus(supplierId))
            {
                return;
            }
            DateTime datetime;
            foreach (string docId in docIds)
            {
                datetime = DateTime.UtcNow;
                // Cleared for each id so content fetched for a previous document is never attached
                // to this one.
                responseContent = null;
         
                (responseStatusCode, docStatusResponseContent, errorResponse) = Adapter.GetDocumentStatus("INCOMING", docId, supplierId, buyerId, "", default);
                // A non-200 status answer skips the id silently; no record or status is created.
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        // Matches on both provider id and Incoming direction, so an outgoing
                        // document with the same provider id is not reused.
                        eDelivery eDocument = objectspace.FindObject<eDelivery>(CriteriaOperator.Parse("ProviderId = ? AND Direction = ?", docId, eDeliveryDirectionType.Incoming));
                        if (eDocument == null)
                        {
                            (responseStatusCode, responseContent, errorResponse) = Adapter.GetContent(docId, "INCOMING", supplierId, buyerId);
                            // continue moves to the next id, so a document whose content cannot be
                            // fetched is neither created nor given a status.
                            if (responseStatusCode != HttpStatusCode.OK)
                                continue;    //skip document
                        }
                        else
                        {
                            // Content is fetched again only when the stored bytes are missing or
                            // empty, so documents already imported are not downloaded twice.
                            if (eDocument?.Content?.Content == null || eDocument?.Content?.Content.Length == 0)
                            {
                                (responseStatusCode, responseContent, errorResponse) = Adapter.GetContent(docId, "INCOMING", supplierId, buyerId);
                                if (responseStatusCode != HttpStatusCode.OK)
                                    continue;    //skip document
                            }
                        }

                        if (eDocument == null)
                        {
                            eDocument = objectspace.CreateObject<eDelivery>();
                            eDocument.ProviderId = docId;
                            eDocument.Direction = eDeliveryDirectionType.Incoming;
                            eDocument.DocumentId = docStatusResponseContent.documentId;
                            // DateTime.Parse here uses the current culture, unlike the invariant
                            // round-trip parsing used for server timestamps elsewhere.
                            eDocument.DocumentDate = DateTime.Parse(docStatusResponseContent.issuedOn);
                            eDocument.PartyID = docStatusResponseContent.supplierPartyVATId;
                        }
                        // Resolves the party by matching its NatId against the supplier VAT id;
                        // when none matches, Party stays null and PartyID is kept.
                        if (eDocument.Party == null && !string.IsNullOrEmpty(eDocument.PartyID))
                        {
                            eDocument.Party = objectspace.FindObject<lit.Module.BusinessObjects.Party>(CriteriaOperator.Parse("NatId = ?", eDocument.PartyID));
                        }
                        // A new entry is added on every successful call even when the status has
                        // not changed, and it is timed by the local UTC clock, not by the server.
                        eDeliveryStatus eStatus = objectspace.CreateObject<eDeliveryStatus>();
                        eDocument.Status.Add(eStatus);
                        eDocument.CurrentStatus = eStatus;
                        eDocument.CurrentStatus.Code = ConvertToeDeliveryStatusCode(docStatusResponseContent.status);
                        eDocument.CurrentStatus.Date = datetime;
                        // Set only when GetContent ran for this id and returned 200.
                        if (responseContent != null)
                        {
                            eDeliveryContent eContent = objectspace.CreateObject<eDeliveryContent>();
                            // An empty document text still attaches a content object, whose byte
                            // array is left unset and replaces any earlier content.
                            if (!string.IsNullOrEmpty(responseContent?.document ?? ""))
                            {
                                eContent.Content = Encoding.UTF8.GetBytes(responseContent.document);
                            }
                            eDocument.Content = eContent;
                        }

                        break;
                }
            }
        }
        public void GetIncomingDocument(string docId, IObjectSpace objectspace, string supplierId = "", string buyerId = "")
        {
            GetIncomingDocument(new string[] { docId }, objectspace, supplierId, buyerId);
        }

        public string GetVisualisation(string docId, eDeliveryDirectionType direction, string supplierId = "", string buyerId = "")
        {
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;
            DocumentVisualizationResponse docResponseContent = null;
            ErrorResponse errorResponse = null;

            
            // Unhandled directions send an empty string here, while the status methods send null.
            string STATUS = "";
            switch (direction)
            {
                case eDeliveryDirectionType.Incoming:
                    STATUS = "INCOMING";
                    break;
                case eDeliveryDirectionType.Outgoing:
                    STATUS = "OUTGOING";
                    break;
            }
            (responseStatusCode, docResponseContent, errorResponse) = Adapter.GetVisualisation(docId, STATUS, supplierId, buyerId); 

            // Any code other than 200 yields null, and the error details are discarded.
            if (responseStatusCode == HttpStatusCode.OK)
            {
                return docResponseContent.pdf;
            }
            return null;
        }

        //SEND AS EREPORTING
        public void RecordDocument(eDelivery[] docs,IObjectSpace objectspace)
        {
            // Reports each document's content through the adapter's e-reporting call, logs
            // successes as eReporting records, and adds a SentAsEReporting or Error history entry.
            HttpStatusCode responseStatusCode;
            EReportingReportDocumentResponse responseContent;
            ErrorResponse errorResponse;

            DateTime datetime;
            foreach (eDelivery eDocument in docs)
            {
                // A false check ends the whole batch, as in the other sending methods.
                if (!CheckServiceStatus(supplierId: eDocument.Company?.BasicData?.NatId ?? ""))
                {
                    return;
                }
                datetime = DateTime.UtcNow;

                
                // The same UTF-8 decoding as SendOutgoingDocument; Content and its bytes must be
                // present.
                string base64content = Encoding.UTF8.GetString(eDocument.Content.Content, 0, eDocument.Content.Content.Length);
                (responseStatusCode, responseContent, errorResponse) = Adapter.RecordDocument(base64content, supplierId: eDocument.Company?.BasicData?.NatId ?? "", buyerId: eDocument.Party?.NatId ?? "", InvoiceId: eDocument.DocumentId);
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        datetime = DateTime.UtcNow;
                        eDeliveryStatus eStatus = objectspace.CreateObject<eDeliveryStatus>();
                        // The eReporting record copies the document's id and date instead of
                        // referring to eDocument, and its type is always NoeInvoiceDelivery.
                        eReporting eReportingDocument = objectspace.CreateObject<eReporting>();

                        eReportingDocument.DocumentId = eDocument.DocumentId;
                        eReportingDocument.DocumentDate = eDocument.DocumentDate;
                        eReportingDocument.Message = responseContent.message;
                        eReportingDocument.ResponseId = responseContent.responseId;
                        eReportingDocument.Date = datetime;
                        eReportingDocument.Type = eReportingType.NoeInvoiceDelivery;

                        eDocument.Status.Add(eStatus);
                        eDocument.CurrentStatus = eStatus;
                        // Timed by the local UTC clock, because the reporting response is read
                        // here only for its message and responseId.
                        eDocument.CurrentStatus.Code = eDeliveryStatusCode.SentAsEReporting;
                        eDocument.CurrentStatus.Date = datetime;
                        break;
                    // Only the history entry records a 400; no eReporting record is created.
                    case HttpStatusCode.BadRequest:
                        //
                        // Summary:
                        //     Equivalent to status code 400. System.Net.HttpStatusCode.BadRequest indicates
                        //     that the request could not be understood by the server. System.Net.HttpStatusCode.BadRequest
                        //     is sent when no other error is applicable, or if the exact error is unknown
                        //     or does not have its own error code.
                        datetime = DateTime.UtcNow;
                        eStatus = objectspace.CreateObject<eDeliveryStatus>();
                        eDocument.Status.Add(eStatus);
                        eDocument.CurrentStatus = eStatus;
                        eDocument.CurrentStatus.Code = eDeliveryStatusCode.Error;
                        eDocument.CurrentStatus.Date = datetime;
                        eDocument.CurrentStatus.Desc = errorResponse.error + Environment.NewLine + errorResponse.details;
                        break;
                }
            }
            return ;
        }
        public void RecordDocument(eDelivery doc, IObjectSpace objectspace)
        {
            RecordDocument(new eDelivery[] { doc }, objectspace);
        }

        public void ReportRejected(eDelivery[] docs, IObjectSpace objectspace)
        {
            // Both overloads throw NotSupportedException, so rejections cannot be reported through
            // this client.
            throw new NotSupportedException();
        }
        public void ReportRejected(eDelivery doc, IObjectSpace objectspace)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fetches one document body. On 200 the body is filled, on 400 the error is filled, and
        /// for any other code both stay null while the real status code is returned.
        /// </summary>
        private Tuple<HttpStatusCode, DocumentGetResponse, ErrorResponse> Core_GetContent(string docId)
        {
            DocumentGetResponse responseContent = null;
            ErrorResponse errorResponse = null;
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;

            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(string.Format("document/get/{0}", docId)));
                var request = new RestRequest(Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", APIKey);

                IRestResponse response = client.Execute(request);

                responseStatusCode = response.StatusCode;
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        responseContent = JsonConvert.DeserializeObject<DocumentGetResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                }
            }
            else
            {
                using (var client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, getmethodUrl(string.Format("document/get/{0}", docId)));
                    using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                    {
                    }
                }
            }

            return Tuple.Create(responseStatusCode, responseContent, errorResponse);
        }

        /// <summary>
        /// Same pattern as Core_GetContent, against the visualization endpoint; on 200 the body
        /// deserializes into DocumentVisualizationResponse.
        /// </summary>
        private Tuple<HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> Core_GetVisualisation(string docId, string supplierId = "", string buyerId = "")
        {
            DocumentVisualizationResponse responseContent = null;
            ErrorResponse errorResponse = null;
            HttpStatusCode responseStatusCode = HttpStatusCode.BadRequest;

            if (UseRestSharp)
            {
                var client = new RestClient(getmethodUrl(string.Format("document/visualization/{0}", docId)));
                var request = new RestRequest(Method.GET);
                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", APIKey);

                IRestResponse response = client.Execute(request);

                responseStatusCode = response.StatusCode;
                switch (responseStatusCode)
                {
                    case HttpStatusCode.OK:
                        responseContent = JsonConvert.DeserializeObject<DocumentVisualizationResponse>(response.Content);
                        break;
                    case HttpStatusCode.BadRequest:
                        errorResponse = JsonConvert.DeserializeObject<ErrorResponse>(response.Content);
                        break;
                }
            }
            else
            {
                using (var client = new HttpClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, getmethodUrl(string.Format("document/get/{0}", docId)));
                    using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                    {
                    }
                }
            }

            return Tuple.Create(responseStatusCode, responseContent, errorResponse);
        }
    }
}
