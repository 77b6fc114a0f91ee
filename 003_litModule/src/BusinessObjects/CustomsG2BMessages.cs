/*
 * Stores one customs G2B exchange as a persisted object: the raw request and response headers and
 * bodies, the business message, its type and subsystem, timestamps, identifiers and acceptance
 * status. The Repair action rebuilds these fields from the stored response. First, reprocess
 * reassembles the raw HTTP response in memory and reads any message-box list it carries. Then
 * ProcessResponse takes the acceptance status from the HTTP status line, decodes the body as MTOM,
 * multipart or plain, and fills DocUuid, DeliveredOn, Type, Subsystem, PreparedOn and Message, or
 * RejectionReason. ProcessMessage runs last because it parses Message, which ProcessResponse may
 * have just replaced.
 */
namespace lit.Module.BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.IO;
    using System.Xml;
    using System.Text;
    
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using lit.Module.utils;

    [DefaultClassOptions]
    [ImageName("G2B Message")]
    [DefaultProperty("Type")]
    [ModelDefault("Caption", "Customs G2B Messages")]
    [NavigationItem("Other")]
    public class CustomsG2BMessages : BaseObject
    {
        private CustomsG2BMessageTypes _Type;
        private CustomsG2BSubsystems _Subsystem;

        private string _ResponseHeaders;
        private string _RequestHeaders;
        private bool _Compressed;

        /// <summary>
        /// Both are labelled as UTC in the UI; the matching *LocalTime properties convert them with
        /// ToLocalTime through a persistent alias.
        /// </summary>
        private DateTime _PreparedOn;
        private DateTime _DeliveredOn;

        private AcceptanceStatus _Status;
        private RejectionReason _RejectionReason;
        private bool _AcknowledgeStatus;
        private string _Statusmessage;

        private Guid _CorId;
        private Guid _DocUuid;

        public CustomsG2BMessages(DevExpress.Xpo.Session session) : base(session) { }

        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// Runs on exactly one selected object, and AutoCommit saves whatever the three steps
        /// changed. ProcessResponse and ProcessMessage catch their own errors, but an exception
        /// from reprocess, for example a null ResponseHeaders or ResponseBody, is rethrown and
        /// aborts the action before the later steps run.
        /// </summary>
        [Action(Caption = "Repair", AutoCommit = true, ImageName = "Repair", SelectionDependencyType = MethodActionSelectionDependencyType.RequireSingleObject)]
        public void Repair()
        {
            try
            {
                reprocess();
                ProcessResponse();
                ProcessMessage();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Concatenates the header lines and the stored body into one stream and hands it to the
        /// MIME helpers to reach the SOAP envelope inside.
        /// </summary>
        private void reprocess()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Lines without a colon, such as the HTTP status line, are dropped here so only
                // name/value headers go into the stream.
                string[] headers = ResponseHeaders.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).Where(x => x.Contains(":")).ToArray();
                // Each kept header is terminated with CRLF; the body bytes are appended right
                // after the last header line with nothing added between them.
                StringBuilder sbHeaders = new StringBuilder();
                byte[] buffer;
                foreach(string header in headers)
                {
                    if (header.Contains(":"))
                        sbHeaders.Append(header).Append("\r\n");
                }
                
                buffer = Encoding.UTF8.GetBytes(sbHeaders.ToString());
                ms.Write(buffer, 0, buffer.Length);

                buffer = ResponseBody.ToArray();
                ms.Write(buffer, 0, buffer.Length);

                // MTOM is tested before general multipart because an MTOM package is itself a
                // multipart/related MIME message.
                if (MIME.GetIsMTOM(headers))
                {
                    try
                    {
                        // Writing left the position at the end of the stream, so it is rewound
                        // before the decoder reads it.
                        ms.Seek(0, SeekOrigin.Begin);
                        GetIncomingMessagesUuid(MIME.DecodeMTOM(ms));
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else if (MIME.GetIsMultipart(headers))
                {
                    GetIncomingMessagesUuid(MIME.GetFirstMessage(ms, headers));
                }
                else
                {
                    string s = System.Text.Encoding.UTF8.GetString(MIME.GetMessageBody(ms).ToArray());
                }
            }
        }

        /// <summary>
        /// Convenience overload: encodes the text as UTF-8 and parses it through the stream
        /// overload.
        /// </summary>
        internal static List<G2BMsgInfo> GetIncomingMessagesUuid(string mess)
        {
            return GetIncomingMessagesUuid(new MemoryStream(Encoding.UTF8.GetBytes(mess)));
        }

        /// <summary>
        /// Parses a message-box listing in a SOAP 1.2 envelope. Parsing stops at the first error,
        /// which is logged, and whatever entries were read by then are returned, so malformed input
        /// gives a partial or empty list rather than an exception.
        /// </summary>
        internal static List<G2BMsgInfo> GetIncomingMessagesUuid(MemoryStream ms)
        {
            List<G2BMsgInfo> list = new List<G2BMsgInfo>();
            
            try 
            {  
                // Rewinds first, so callers may pass a stream positioned anywhere, such as one
                // just written to.
                ms.Seek(0, SeekOrigin.Begin);
                string soapNS = "http://www.w3.org/2003/05/soap-envelope";
                string nsUri = "http://www.carina.hr/B2GService/types/v1.0.0#";
                G2BMsgInfo info = null;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                // Whitespace nodes are skipped so the back-to-back ReadElementContentAsString
                // calls below land directly on the next sibling element.
                settings.IgnoreWhitespace = true;

                using (XmlReader reader = XmlReader.Create(ms, settings))
                {
                    reader.MoveToContent();
                    reader.ReadStartElement("Envelope", soapNS);

                    reader.ReadToFollowing("Body", soapNS);
                    reader.ReadToFollowing("listMsgBoxResponse", nsUri);
                    reader.ReadToFollowing("AppId", "");
                    // Each ReadElementContentAsString call moves past the element's end tag to its
                    // next sibling. AppId, TraderId and TraderAppId must therefore appear in
                    // exactly this order with no namespace; any other order throws XmlException.
                    string appId = reader.ReadElementContentAsString("AppId", "");
                    string traderId = reader.ReadElementContentAsString("TraderId", "");
                    string traderAppId = reader.ReadElementContentAsString("TraderAppId", "");

                    // After this call the reader sits on the first child of MsgList.
                    reader.ReadStartElement("MsgList");
                    

                    // The loop runs only when the first child is a non-empty MsgInfo element;
                    // otherwise the list stays empty.
                    if (!reader.IsEmptyElement && reader.LocalName == "MsgInfo")
                    {
                        do
                        {
                            reader.ReadStartElement("MsgInfo");
                            info = new G2BMsgInfo();
                            // The four children must appear in the order DocUuid, CorId, DocType,
                            // ReceiveTimestamp. Guid.Parse throws FormatException on a malformed
                            // id, which ends the loop through the catch below.
                            info.DocUuid = Guid.Parse(reader.ReadElementContentAsString("DocUuid", ""));
                            info.CorId = Guid.Parse(reader.ReadElementContentAsString("CorId", ""));
                            info.DocType = reader.ReadElementContentAsString("DocType", "");
                            // The timestamp has to be in xs:dateTime form; otherwise a
                            // FormatException ends the read.
                            info.ReceiveTimestamp = reader.ReadElementContentAsDateTime("ReceiveTimestamp", "");
                            // Consumes the closing MsgInfo tag so the loop condition inspects the
                            // next sibling.
                            reader.ReadEndElement();
                            list.Add(info);
                        } while (reader.IsStartElement("MsgInfo"));
                    }
                }  
            }
            catch(Exception ex) 
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogError($"GetIncomingMessagesUuid {ex}");
            }

            return list;
        }
        
        /// <summary>
        /// Decodes Message as UTF-8, normalizes its start so XmlDocument accepts it, then looks up
        /// Subsystem and Type from header fields whose location depends on the root element. A
        /// lookup that finds nothing leaves the existing value unchanged. Any failure, including a
        /// null Message, is caught here.
        /// </summary>
        public void ProcessMessage()
        {
            try
            {
                string mess = System.Text.Encoding.UTF8.GetString(Message);
                string preambule = System.Text.Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
                int preambuleLenght = preambule.Length;
                if (mess.StartsWith(preambule, StringComparison.Ordinal))
                    mess = mess.Remove(0, preambuleLenght).Trim();
                // Repairs a broken declaration. For example, "<? xml version=..." loses its first
                // 6 characters "<? xml", and the leading space is trimmed, giving "<?xml
                // version=...".
                if (mess.StartsWith("<? xml", StringComparison.Ordinal))
                    mess = "<?xml " + mess.Remove(0, 6).TrimStart();
                XmlDocument document = new XmlDocument();
                document.LoadXml(mess);

                XmlElement el = document.DocumentElement;
                XmlNode node;

                // For CC917A documents the header sits under B2GDocumentInfo, and the type is
                // found by a fixed DocType prefix instead of a value read from the document.
                if (document.DocumentElement.LocalName == "CC917A")
                {
                    node = XMLProcessorHelper.SelectSingleChildNode(el, "B2GDocumentInfo/RequestHeader/AppId", true);
                    if (node != null)
                    {
                        // Finds a subsystem whose Code starts with the AppId text; when several
                        // codes share that prefix, FindObject returns just one of them.
                        CriteriaOperator expr = new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty("Code"), new OperandValue(node.InnerText));
                        CustomsG2BSubsystems subsystem = Session.FindObject<CustomsG2BSubsystems>(expr);
                        if (subsystem != null)
                            this.Subsystem = subsystem;
                    }

                    CriteriaOperator criteria = new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty("DocType"), new OperandValue("CC917A-MSG.G2B"));
                    CustomsG2BMessageTypes type = Session.FindObject<CustomsG2BMessageTypes>(criteria);
                    if (type != null)
                        this.Type = type;
                }
                else
                {
                    // Other documents carry RequestHeader and Content/DocType directly under the
                    // root element.
                    node = XMLProcessorHelper.SelectSingleChildNode(el, "RequestHeader/AppId", true);
                    if (node != null)
                    {
                        CriteriaOperator expr = new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty("Code"), new OperandValue(node.InnerText));
                        CustomsG2BSubsystems subsystem = Session.FindObject<CustomsG2BSubsystems>(expr);
                        if (subsystem != null)
                            this.Subsystem = subsystem;
                    }

                    node = XMLProcessorHelper.SelectSingleChildNode(el, "Content/DocType", true);
                    if (node != null)
                    {
                        CriteriaOperator expr = new FunctionOperator(FunctionOperatorType.StartsWith, new OperandProperty("DocType"), new OperandValue(node.InnerText));
                        CustomsG2BMessageTypes type = Session.FindObject<CustomsG2BMessageTypes>(expr);
                        if (type != null)
                            this.Type = type;
                    }
                }

                node = XMLProcessorHelper.SelectSingleChildNode(el, "Data/MessageIdentification", true);

                node = XMLProcessorHelper.SelectSingleChildNode(el, "Data/CorrelationIdentifier", true);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Derives Status from the HTTP status line, then rebuilds a header-plus-body stream and
        /// decodes it according to the status and the MIME kind. Errors are logged and swallowed;
        /// Status is already set by then if the failure happened later.
        /// </summary>
        public void ProcessResponse()
        {
            string httpStatusCode = "";
            try
            {
                httpStatusCode = "";
                string[] NL = new String[0];
                // With null headers NL stays empty, so an empty status code goes to
                // GetAcceptanceStatus.
                if (ResponseHeaders != null)
                    NL = ResponseHeaders.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (NL.Count() > 0)
                    httpStatusCode = NL[0].Split(' ')[1];
                this.Status = CustomsG2BHelpers.GetAcceptanceStatus(httpStatusCode);

                // Keeps only name/value lines, dropping the status line before the headers are
                // rejoined.
                NL = NL.Where(x => x.Contains(":")).ToArray();
                using (MemoryStream resp = new MemoryStream())
                {
                    string headersJoined = string.Join("\r\n", NL);
                    // Joining with CRLF leaves no line break after the last header, so the switch
                    // below decides how the body is separated from it.
                    byte[] buffer = Encoding.UTF8.GetBytes(string.Join("\r\n", NL));
                    resp.Write(buffer, 0, buffer.Length);
                    // The first four body bytes choose the separator. A body that already starts
                    // with a blank line is appended as is. A body starting with "<?xm" gets
                    // "\r\n\r\n", which ends the last header and adds the empty separator line.
                    // Any other start gets a single CRLF that only ends the last header line. A
                    // null body, or one shorter than 4 bytes, throws and is caught below.
                    switch (Encoding.UTF8.GetString(this.ResponseBody, 0, 4))
                    {
                        case "\r\n\r\n":
                            resp.Write(this.ResponseBody, 0, this.ResponseBody.Length);
                            break;
                        case "<?xm":
                            buffer = Encoding.UTF8.GetBytes("\r\n\r\n");
                            resp.Write(buffer, 0, buffer.Length);
                            resp.Write(this.ResponseBody, 0, this.ResponseBody.Length);
                            break;
                        default:
                            buffer = Encoding.UTF8.GetBytes("\r\n");
                            resp.Write(buffer, 0, buffer.Length);
                            resp.Write(this.ResponseBody, 0, this.ResponseBody.Length);
                            break;
                    }

                    bool mtom = MIME.GetIsMTOM(NL);
                    bool multipart = MIME.GetIsMultipart(NL);

                    string decodedMessage = "";
                    // Rewinds the assembled stream so the decoders read it from the beginning.
                    resp.Seek(0, SeekOrigin.Begin);



                    // Only Accepted and Rejected responses are decoded; for Unknown and InProcess
                    // only Status changes.
                    switch (this.Status)
                    {
                        case AcceptanceStatus.Accepted:
                            if (mtom)
                                decodedMessage = MIME.DecodeMTOM(resp);
                            else if (multipart)
                                decodedMessage = System.Text.Encoding.UTF8.GetString(MIME.GetMessageBody(MIME.GetFirstMessage(resp, NL)).ToArray());
                            else
                                decodedMessage = System.Text.Encoding.UTF8.GetString(MIME.GetMessageBody(resp).ToArray());
                            RepairAccepted(decodedMessage);
                            break;
                        case AcceptanceStatus.Rejected:
                            // An MTOM fault is handled as text, while multipart and plain faults
                            // go to the stream overload, which is the overload that sets
                            // RejectionReason.
                            if (mtom)
                            {
                                decodedMessage = MIME.DecodeMTOM(resp);
                                RepairRejected(decodedMessage);
                            }
                            else if (multipart)
                            {
                                RepairRejected(MIME.GetMessageBody(MIME.GetFirstMessage(resp, NL)));
                            }
                            else
                            {
                                RepairRejected(MIME.GetMessageBody(resp));
                            }
                            break;
                        case AcceptanceStatus.Unknown:
                            break;
                        case AcceptanceStatus.InProcess:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogError($"ProcessResponse {ex}");
            }
        }

        /// <summary>
        /// Scans for a faultType element and takes the Code element that must come directly after
        /// its start tag. Enum.Parse maps that text to a RejectionReason member by name,
        /// case-sensitively; an unknown name throws and is logged.
        /// </summary>
        private void RepairRejected(MemoryStream decodedMess)
        {
            try
            {
                decodedMess.Seek(0, SeekOrigin.Begin);
                using (XmlReader reader = XmlReader.Create(decodedMess))
                {
                    while (reader.Read())
                    {
                        if (reader.LocalName == "faultType")
                        {
                            reader.Read();
                            string status = reader.ReadElementContentAsString("Code", "");
                            this.RejectionReason = (RejectionReason)Enum.Parse(typeof(RejectionReason), status);

                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                string s = reader.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogError($"RepairRejected {ex}");
            }
        }

        /// <summary>
        /// Skips an empty string. Otherwise it finds the first sendDocumentResponse whose first
        /// child node is text and decodes that text from Base64 as UTF-8.
        /// </summary>
        private void RepairRejected(string decodedMess)
        {
            if (decodedMess.Length > 0)
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(decodedMess.RemoveUtf8BOM())))
                {
                    while (reader.Read())
                    {
                        if (reader.LocalName == "sendDocumentResponse")
                        {
                            reader.Read();
                            if (reader.NodeType == XmlNodeType.Text)
                            {
                                string xml = Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the first sendDocumentResponse or getDocumentResponse element whose first child
        /// node is text, Base64-decodes that text as UTF-8, and stops there. A send response goes
        /// to ParseOutgoingMessage and a get response to ParseIncommingMessage. Elements without
        /// direct text are passed over, and invalid Base64 throws to ProcessResponse.
        /// </summary>
        private void RepairAccepted(string decodedMess)
        {
            string outm = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(decodedMess.RemoveUtf8BOM())))
            {
                while (reader.Read())
                {
                    if (reader.LocalName == "sendDocumentResponse")
                    {
                        reader.Read();
                        
                        if (reader.NodeType == XmlNodeType.Text)
                        {
                            outm = Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));    
                            ParseOutgoingMessage(outm);
                            break;
                        }
                    }
                    else if (reader.LocalName == "getDocumentResponse")
                    {
                        reader.Read();
                        
                        if (reader.NodeType == XmlNodeType.Text)
                        {
                            outm = Encoding.UTF8.GetString(Convert.FromBase64String(reader.Value));
                            ParseIncommingMessage(outm);
                            break;
                        }
                    }
                
                }
            }
        }
        
        /// <summary>
        /// Matches DocUuid and ReceiveTimestamp by local name at any depth and in any namespace, so
        /// a later occurrence overwrites an earlier one. A null message changes nothing.
        /// </summary>
        private void ParseOutgoingMessage(string mess)
        {
            if (mess != null)
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(mess)))
                {
                    while (reader.Read())
                    {
                        switch (reader.LocalName)
                        {
                            case "DocUuid":
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                    this.DocUuid = Guid.Parse(reader.Value);
                                break;
                            case "ReceiveTimestamp":
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    // DateTime.Parse follows the current culture and converts a
                                    // value carrying a zone designator to local time.
                                    this.DeliveredOn = DateTime.Parse(reader.Value);
                                }
                                break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the decoded document strictly in sequence. The RequestHeader children AppId,
        /// TraderId, TraderAppId and DocUuid must appear in that order, then the Content children
        /// DocType, MimeType and Description. Any deviation throws; the error is logged and
        /// rethrown to ProcessResponse, leaving only the fields assigned before the failure.
        /// </summary>
        private void ParseIncommingMessage(string mess)
        {
            string nsuri = "http://www.carina.hr/b2g/v1.0.0#";
            using (XmlReader reader = XmlReader.Create(new StringReader(mess)))
            {
                try
                {
                    reader.Read();
                    // These calls match the qualified name, so the elements must use the literal
                    // prefix b2g.
                    reader.ReadStartElement("b2g:B2GDocument");
                    reader.ReadStartElement("b2g:RequestHeader");
                    string appId = reader.ReadElementContentAsString("AppId", nsuri);
                    string traderId = reader.ReadElementContentAsString("TraderId", nsuri);
                    string traderAppId = reader.ReadElementContentAsString("TraderAppId", nsuri);
                    this.DocUuid = Guid.Parse(reader.ReadElementContentAsString("DocUuid", nsuri));
                    reader.ReadEndElement();

                    reader.ReadStartElement("b2g:Content");
                    string docType = reader.ReadElementContentAsString("DocType", nsuri);

                    // Uses exact equality here, unlike the prefix match in ProcessMessage. When no
                    // row matches, FindObject returns null and Type and Subsystem are cleared.
                    this.Type = Session.FindObject<CustomsG2BMessageTypes>(CustomsG2BMessageTypes.Fields.DocType == docType);
                    this.Subsystem = Session.FindObject<CustomsG2BSubsystems>(new BinaryOperator("Code", appId));
                    string mimeType = reader.ReadElementContentAsString("MimeType", nsuri);
                    string description = reader.ReadElementContentAsString("Description", nsuri);

                    // Takes the second piece after splitting on '=' and ';'. For example,
                    // "key=VALUE;rest" parses "VALUE" and stores it in UTC. A Description
                    // containing neither separator throws IndexOutOfRangeException.
                    this.PreparedOn = DateTime.Parse(description.Split('=',';')[1]).ToUniversalTime();
                    string innerXml = reader.ReadInnerXml();

                    // Replaces the stored message with the element following Description, prefixed
                    // with an XML declaration; ProcessMessage later parses this value.
                    this.Message = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "\r\n" + innerXml);
                }
                catch (Exception ex)
                {
                    DevExpress.Persistent.Base.Tracing.Tracer.LogError($"ParseIncommingMessage {ex}");
                    throw;
                }
            }
        }

        public
            CustomsG2BMessageTypes Type
        {
            get { return _Type; }
            set { SetPropertyValue<CustomsG2BMessageTypes>("Type", ref _Type, value); }
        }

        public
            CustomsG2BSubsystems Subsystem
        {
            get { return _Subsystem; }
            set { SetPropertyValue<CustomsG2BSubsystems>("Subsystem", ref _Subsystem, value); }
        }

        /// <summary>
        /// Delayed loading keeps this blob out of the initial object fetch; it is read from the
        /// database on first access.
        /// </summary>
        [EditorAlias("CustomsG2BMessageTreeLIstEditor")]
        [ModelDefault("AllowEdit", "False")]
        [Delayed(true)]
        public byte[] Message
        {
            get { return GetDelayedPropertyValue<byte[]>("Message"); }
            set { SetDelayedPropertyValue<byte[]>("Message", value); }
        }

        /// <summary>
        /// Exposes the same bytes as Message so a different editor can display them.
        /// </summary>
        [EditorAlias("CustomsG2BMessageEditor")]
        [ModelDefault("AllowEdit", "False")]
        public byte[] MessageXml
        {
            get { return this.Message; }
        }

        [XafDisplayName("Response Headers")]
        [ToolTip("Headers of response message")]
        [Size(SizeAttribute.Unlimited)]
        public string ResponseHeaders
        {
            get { return _ResponseHeaders; }
            set { SetPropertyValue("ResponseHeaders", ref _ResponseHeaders, value); }
        }

        [XafDisplayName("Response Body")]
        [ToolTip("Body of response message")]
        [EditorAlias("CustomsG2BMessageTreeLIstEditor")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Delayed(true)]
        public byte[] ResponseBody
        {
            get { return GetDelayedPropertyValue<byte[]>("ResponseBody"); }
            set { SetDelayedPropertyValue<byte[]>("ResponseBody", value); }
        }

        [EditorAlias("CustomsG2BMessageEditor")]
        [ModelDefault("AllowEdit", "False")]
        public byte[] ResponseXml
        {
            get { return this.ResponseBody; }
            
        }

        /// <summary>
        /// Read-only text view of the response body, decoded as UTF-8; it returns an empty string
        /// when no body is stored.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public string ResponseTxt
        {
            get
            {
                if (ResponseBody != null)
                    return Encoding.UTF8.GetString(ResponseBody, 0, ResponseBody.Length);
                return "";
            }
        }

        [XafDisplayName("Request Headers")]
        [ToolTip("Headers of request message")]
        [Size(SizeAttribute.Unlimited)]
        public string RequestHeaders
        {
            get { return _RequestHeaders; }
            set { SetPropertyValue("RequestHeaders", ref _RequestHeaders, value); }
        }

        [XafDisplayName("Request Body")]
        [ToolTip("Body of request message")]
        [ModelDefault("AllowEdit", "False")]
        [EditorAlias("CustomsG2BMessageTreeLIstEditor")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Delayed(true)]
        public byte[] RequestBody
        {
            get { return GetDelayedPropertyValue<byte[]>("RequestBody"); }
            set { SetDelayedPropertyValue<byte[]>("RequestBody", value); }
        }

        [EditorAlias("CustomsG2BMessageEditor")]
        [ModelDefault("AllowEdit", "False")]
        public byte[] RequestXml
        {
            get { return this.RequestBody; }
        }

        [ModelDefault("AllowEdit", "False")]
        public bool Compressed
        {
            get { return _Compressed; }
            set { SetPropertyValue("Compressed", ref _Compressed, value); }
        }

        /// <summary>
        /// The alias is evaluated by the persistence layer, so the converted value can also be used
        /// in criteria and sorting.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "{0:G}")]
        [XafDisplayName("Prepared on")]
        [ToolTip("Date and time when message is prepared.")]
        [PersistentAlias("ToLocalTime(PreparedOn)")]
        public DateTime PreparedOnLocalTime
        {
            get { return (DateTime)EvaluateAlias("PreparedOnLocalTime"); }
        }

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        [XafDisplayName("Prepared on (UTC)")]
        [ToolTip("Date and time (UTC) when message is prepared.")]
        public DateTime PreparedOn
        {
            get { return _PreparedOn; }
            set { SetPropertyValue("PreparedOn", ref _PreparedOn, value); }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "{0:G}")]
        [XafDisplayName("Delivered on")]
        [ToolTip("Date and time when message is delivered.")]
        [PersistentAlias("ToLocalTime(DeliveredOn)")]
        public DateTime DeliveredOnLocalTime
        {
            get { return (DateTime)EvaluateAlias("DeliveredOnLocalTime"); }
        }

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        [XafDisplayName("Delivered on (UTC)")]
        [ToolTip("Date and time (UTC) when message is delivered.")]
        public DateTime DeliveredOn
        {
            get { return _DeliveredOn; }
            set { SetPropertyValue("DeliveredOn", ref _DeliveredOn, value); }
        }

        /// <summary>
        /// Set by ProcessResponse from the HTTP status code through
        /// CustomsG2BHelpers.GetAcceptanceStatus.
        /// </summary>
        [XafDisplayName("Acceptance Status")]
        [ToolTip("Acceptance status")]
        public AcceptanceStatus Status
        {
            get { return _Status; }
            set { SetPropertyValue<AcceptanceStatus>("Status", ref _Status, value); }
        }

        /// <summary>
        /// Set from a fault's Code text by the stream overload of RepairRejected.
        /// </summary>
        [XafDisplayName("Rejection Reason")]
        [ToolTip("Reason of message rejection")]
        public RejectionReason RejectionReason
        {
            get { return _RejectionReason; }
            set { SetPropertyValue<RejectionReason>("RejectionReason", ref _RejectionReason, value); }
        }

        public bool AcknowledgeStatus
        {
            get { return _AcknowledgeStatus; }
            set { SetPropertyValue("AcknowledgeStatus", ref _AcknowledgeStatus, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Statusmessage
        {
            get { return _Statusmessage; }
            set { SetPropertyValue("Statusmessage", ref _Statusmessage, value); }
        }

        public Guid CorId
        {
            get { return _CorId; }
            set { SetPropertyValue("CorId", ref _CorId, value); }
        }

        public Guid DocUuid
        {
            get { return _DocUuid; }
            set { SetPropertyValue("DocUuid", ref _DocUuid, value); }
        }

        /// <summary>
        /// These are typed criteria shortcuts for querying messages by CorId or DocUuid. Each
        /// getter returns a new OperandProperty, and the private constructor means the class is
        /// only used through its static members.
        /// </summary>
        public class Fields
        {
            Fields() { }
            public static DevExpress.Data.Filtering.OperandProperty CorId
            {
                get { return new DevExpress.Data.Filtering.OperandProperty("CorId"); }
            }
            public static DevExpress.Data.Filtering.OperandProperty DocUuid
            {
                get { return new DevExpress.Data.Filtering.OperandProperty("DocUuid"); }
            }
        }
    }
}
