// Stand-in: local replacement of the customs G2B web service. SOAP 1.2 operations on the service
// path (echo, sendDocument, getDocument, getSentDocument, listMsgBox, listSentDocuments,
// acknowledge) answered as MTOM packages, faults as plain SOAP; uploads (the document with the
// X-CURH-G2B-* headers) on any path ending in "upload". Sent and uploaded documents must carry a
// valid XML signature; they are stored with a generated DocUuid. For each declaration sent, the
// reply of its area (acceptance with a generated MRN, or rejection when the declaration lacks
// what the reply needs) is put into the sender's message box, correlated to the sent document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace lit.Servers
{
    public partial class CustomsG2BServer : LocalServer
    {
        public override string Name => "customsg2b";
        public override int DefaultPort => 18080;

        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Types = "http://www.carina.hr/B2GService/types/v1.0.0#";
        static readonly XNamespace B2g = "http://www.carina.hr/b2g/v1.0.0#";

        class Doc
        {
            public Guid DocUuid, CorId;
            public string TraderId, AppId, DocType;
            public DateTime Received;
            public string Xml;
            public bool Incoming, Acknowledged;
        }

        readonly List<Doc> docs = new List<Doc>();
        int sequence;

        /// <summary>
        /// Replies by declaration type: accepted and rejected type, then the paths (from the reply
        /// root) of LRN, MRN, acceptance time, rejection time, error code and error reason.
        /// </summary>
        static readonly string[][] Areas =
        {
            new[] { "CC515C-MSG.ECS", "CC528C-MSG.ECS", "CC556C-MSG.ECS", "ExportOperation/LRN", "ExportOperation/MRN", "ExportOperation/declarationAcceptanceDate", "ExportOperation/rejectionDateAndTime", "ExportOperation/rejectionCode", "ExportOperation/rejectionReason" },
            new[] { "CC015C-MSG.NCTS", "CC028C-MSG.NCTS", "CC056C-MSG.NCTS", "TransitOperation/LRN", "TransitOperation/MRN", "TransitOperation/declarationAcceptanceDate", "TransitOperation/rejectionDateAndTime", "TransitOperation/rejectionCode", "TransitOperation/rejectionReason" },
            new[] { "CC415H15A-MSG.HRAIS2", "CC428H15A-MSG.HRAIS2", "CC456H15A-MSG.HRAIS2", "ImportOperation/LRN", "ImportOperation/MRN", "ImportOperation/DeclarationAcceptanceDateAndTime", "ImportOperation/RejectionDateAndTime", "ImportOperation/RejectionCode", "ImportOperation/RejectionReason" },
            new[] { "CC415I1A-MSG.HRAIS2", "CC428I1A-MSG.HRAIS2", "CC456I1A-MSG.HRAIS2", "ImportOperation/LRN", "ImportOperation/MRN", "ImportOperation/DeclarationAcceptanceDateAndTime", "ImportOperation/RejectionDateAndTime", "ImportOperation/RejectionCode", "ImportOperation/RejectionReason" },
            new[] { "CC415I2A-MSG.HRAIS2", "CC428I2A-MSG.HRAIS2", "CC456I2A-MSG.HRAIS2", "ImportOperation/LRN", "ImportOperation/MRN", "ImportOperation/DeclarationAcceptanceDateAndTime", "ImportOperation/RejectionDateAndTime", "ImportOperation/RejectionCode", "ImportOperation/RejectionReason" },
            new[] { "IETS15D-MSG.PNTS", "IETS28D-MSG.PNTS", "IETS16D-MSG.PNTS", "header/LRN", "header/MRN", "header/DeclarationAcceptanceDateAndTime", "header/rejectionTime", "functionalError/errorCode", "functionalError/errorReason" },
            new[] { "IETS15P-MSG.PNTS", "IETS28P-MSG.PNTS", "IETS16P-MSG.PNTS", "header/LRN", "header/MRN", "header/DeclarationAcceptanceDateAndTime", "header/rejectionTime", "functionalError/errorCode", "functionalError/errorReason" },
            new[] { "IETS15PN-MSG.PNTS", "IETS28PN-MSG.PNTS", "IETS16PN-MSG.PNTS", "header/LRN", "header/MRN", "header/DeclarationAcceptanceDateAndTime", "header/rejectionTime", "functionalError/errorCode", "functionalError/errorReason" },
            new[] { "CC315A-MSG.ICS", "CC328A-MSG.ICS", "CC316A-MSG.ICS", "HEAHEA/RefNumHEA4", "HEAHEA/DocNumHEA5", "HEAHEA/DecRegDatTimHEA115", "HEAHEA/DecRejDatTimHEA116", "FUNERRER1/ErrTypER11", "FUNERRER1/ErrReaER13" },
            new[] { "IE3G301-MSG.ICS2", "CC3G302-MSG.ICS2", "CC3G303-MSG.ICS2", "HEAHEA/LRN", "HEAHEA/DocNumHEA5", "HEAHEA/AmeAccDatTimHEA111", "HEAHEA/AmeRejDatTimHEA112", "FUNERRER1/ErrTypER11", "FUNERRER1/ErrReaER13" },
        };

        protected override void Handle(HttpListenerContext ctx)
        {
            byte[] body = ReadBody(ctx.Request);
            if (ctx.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("upload"))
            {
                Upload(ctx, body);
                return;
            }
            XElement op = XDocument.Parse(Encoding.UTF8.GetString(body)).Root.Element(Soap + "Body").Elements().First();
            string traderId = (string)op.Element("TraderId"), appId = (string)op.Element("AppId");
            XElement[] caller = { new XElement("AppId", appId), new XElement("TraderId", traderId), op.Element("TraderAppId") };
            string docUuid = (string)op.Element("DocUuid");
            Doc doc;
            lock (docs)
                doc = docs.FirstOrDefault(d => d.DocUuid.ToString() == docUuid && d.TraderId == traderId);
            switch (op.Name.LocalName)
            {
                case "echo":
                    Mtom(ctx, new XElement(Types + "echoResponse", (string)op.Element("Text")));
                    break;
                case "sendDocument":
                    Send(ctx, Convert.FromBase64String((string)op.Element("Document")), traderId, appId);
                    break;
                case "getDocument":
                case "getSentDocument":
                    if (doc == null || doc.Incoming != (op.Name.LocalName == "getDocument"))
                        Fault(ctx, 404, "DocumentNotFound", "No document " + docUuid);
                    else
                        Mtom(ctx, new XElement(Types + (op.Name.LocalName + "Response"), Convert.ToBase64String(Encoding.UTF8.GetBytes(doc.Xml))));
                    break;
                case "listMsgBox":
                case "listSentDocuments":
                    bool box = op.Name.LocalName == "listMsgBox", all = (string)op.Element("Mode") == "A";
                    List<Doc> list;
                    lock (docs)
                        list = docs.Where(d => d.TraderId == traderId && d.Incoming == box && SameApp(d.AppId, appId)
                            && (!box || (all ? d.CorId.ToString() == docUuid || d.DocUuid.ToString() == docUuid : !d.Acknowledged))).ToList();
                    Mtom(ctx, new XElement(Types + (op.Name.LocalName + "Response"), new XAttribute(XNamespace.Xmlns + "ws", Types), caller,
                        new XElement("MsgList", list.Select(d => new XElement("MsgInfo", new XElement("DocUuid", d.DocUuid), new XElement("CorId", d.CorId),
                            new XElement("DocType", d.DocType), new XElement("ReceiveTimestamp", XmlConvert.ToString(d.Received, XmlDateTimeSerializationMode.Utc)))))));
                    break;
                case "acknowledge":
                    if (doc == null || !doc.Incoming)
                        Fault(ctx, 404, "DocumentNotFound", "No document " + docUuid);
                    else
                    {
                        doc.Acknowledged = true;
                        Mtom(ctx, new XElement(Types + "acknowledgeResponse", caller, new XElement("DocUuid", docUuid), new XElement("Status", "ACKNOWLEDGED")));
                    }
                    break;
                default:
                    Fault(ctx, 400, "UnknownOperation", op.Name.LocalName);
                    break;
            }
        }

        static bool SameApp(string a, string b) => (a ?? "").Split('.')[0] == (b ?? "").Split('.')[0];

        void Send(HttpListenerContext ctx, byte[] xml, string traderId, string appId)
        {
            if (!SignatureValid(xml))
            {
                Fault(ctx, 400, "InvalidSignature", "The document signature is missing or does not match its content.");
                return;
            }
            XElement document = XDocument.Parse(Encoding.UTF8.GetString(xml)).Root;
            XElement content = document.Element(B2g + "Content");
            Doc sent = Store(traderId, appId, (string)content?.Element(B2g + "DocType"), Guid.Empty, false, Encoding.UTF8.GetString(xml));
            Guid traderMsgId;
            if (Guid.TryParse((string)document.Element(B2g + "RequestHeader")?.Element(B2g + "TraderMsgId"), out traderMsgId))
                sent.CorId = traderMsgId;
            XElement declaration = content?.Element(B2g + "Data")?.Elements().FirstOrDefault();
            string replyType = null;
            XElement reply = declaration == null ? null : Reply(sent.DocType, declaration, out replyType);
            XElement header = document.Element(B2g + "RequestHeader");
            Action<string, XElement> answerWith = (type, body) =>
            {
                Doc answer = Store(traderId, appId, type, sent.DocUuid, true, null);
                answer.Xml = new XElement(B2g + "B2GDocument", new XAttribute(XNamespace.Xmlns + "b2g", B2g),
                    new XElement(B2g + "RequestHeader", new XElement(B2g + "AppId", (string)header?.Element(B2g + "AppId") ?? appId),
                        new XElement(B2g + "TraderId", (string)header?.Element(B2g + "TraderId") ?? traderId),
                        new XElement(B2g + "TraderAppId", (string)header?.Element(B2g + "TraderAppId")), new XElement(B2g + "DocUuid", answer.DocUuid)),
                    new XElement(B2g + "Content", new XElement(B2g + "DocType", type), new XElement(B2g + "MimeType", "application/xml"),
                        new XElement(B2g + "Description", "ReceiveTimestamp=" + XmlConvert.ToString(answer.Received, XmlDateTimeSerializationMode.Utc) + ";CorId=" + sent.DocUuid),
                        new XElement(B2g + "Data", new XAttribute("encoding", "EMBEDDED"), body))).ToString(SaveOptions.DisableFormatting);
            };
            if (reply != null)
                answerWith(replyType, reply);
            HRAIS2Replies(sent.DocType, declaration, replyType, reply, answerWith);
            if (replyType == "CC028C-MSG.NCTS")
            {
                // An accepted transit declaration is released at once: IE029 and its accompanying document.
                XElement release = Release(declaration, reply);
                answerWith("CC029C-MSG.NCTS", release);
                answerWith("DM101C-MSG.NCTS", new XElement(release.Name.Namespace + "DM101C", new XAttribute(XNamespace.Xmlns + "ns0", release.Name.Namespace),
                    release.Element("TransitOperation"), new XElement("AccompanyingDocument", Convert.ToBase64String(Pdf(
                        "Tranzitni prateci dokument", "MRN: " + release.Element("TransitOperation").Element("MRN").Value,
                        "LRN: " + (string)release.Element("TransitOperation").Element("LRN"),
                        "Nositelj postupka: " + (string)release.Element("HolderOfTheTransitProcedure")?.Element("identificationNumber"))))));
            }
            if (declaration != null && (sent.DocType ?? "").EndsWith("-MSG.ECS"))
                Ecs(sent, declaration, replyType, reply);
            XElement receipt = new XElement("DocumentReceipt", new XElement("DocUuid", sent.DocUuid),
                new XElement("ReceiveTimestamp", XmlConvert.ToString(sent.Received, XmlDateTimeSerializationMode.Utc)));
            Mtom(ctx, new XElement(Types + "sendDocumentResponse", Convert.ToBase64String(Encoding.UTF8.GetBytes(receipt.ToString()))));
        }

        void Upload(HttpListenerContext ctx, byte[] xml)
        {
            if (!SignatureValid(xml))
            {
                Fault(ctx, 400, "InvalidSignature", "The document signature is missing or does not match its content.");
                return;
            }
            var h = ctx.Request.Headers;
            Doc doc = Store(h["X-CURH-G2B-TraderId"], h["X-CURH-G2B-AppId"], h["X-CURH-G2B-DocumentType"], Guid.Empty, false, Encoding.UTF8.GetString(xml));
            Guid traderMsgId;
            if (Guid.TryParse(h["X-CURH-G2B-TraderMsgId"], out traderMsgId))
                doc.CorId = traderMsgId;
            Reply(ctx, 200, "application/xml", new XElement("UploadResponse", new XAttribute("uri", BaseUrl + "documents/" + doc.DocUuid), new XAttribute("DocUuid", doc.DocUuid)).ToString(SaveOptions.DisableFormatting));
        }

        Doc Store(string traderId, string appId, string docType, Guid corId, bool incoming, string xml)
        {
            var doc = new Doc { DocUuid = Guid.NewGuid(), CorId = corId, TraderId = traderId, AppId = appId, DocType = docType, Received = DateTime.UtcNow, Incoming = incoming, Xml = xml };
            lock (docs)
                docs.Add(doc);
            return doc;
        }

        /// <summary>The reply to a declaration, or null when the document is not one that gets a reply.</summary>
        XElement Reply(string docType, XElement declaration, out string replyType)
        {
            DateTime now = DateTime.Now;
            string time = XmlConvert.ToString(now, XmlDateTimeSerializationMode.Local);
            Func<string, string> find = name => declaration.Descendants().FirstOrDefault(e => e.Name.LocalName == name && !e.HasElements)?.Value;
            replyType = null;
            if (docType == "IR001A-MSG.INST")
            {
                string period = find("ReferencePeriod"), reportType = find("ReportType");
                if (string.IsNullOrWhiteSpace(period) || string.IsNullOrWhiteSpace(reportType))
                {
                    XNamespace e = "http://apisit.hr/b28/inst/ed/2011/ir906a";
                    replyType = "IR906A-MSG.INST";
                    return new XElement(e + "IR906A", new XElement(e + "ReferencePeriod", period), new XElement(e + "ProcessingTimestamp", time), new XElement(e + "ErrorList", new XElement(e + "Error", new XElement(e + "ErrorCode", "IR001"),
                        new XElement(e + "Description", "ReferencePeriod and ReportType are required."), new XElement(e + "ElementRefName", string.IsNullOrWhiteSpace(period) ? "ReferencePeriod" : "ReportType"))));
                }
                XNamespace a = "http://apisit.hr/b28/inst/ed/2011/ir905a";
                replyType = "IR905A-MSG.INST";
                return new XElement(a + "IR905A", new XElement(a + "FlowOfGoods", find("FlowOfGoods")), new XElement(a + "ReferencePeriod", period), new XElement(a + "ReportType", reportType),
                    new XElement(a + "ProcessingTimestamp", time), new XElement(a + "StatusCode", 1), new XElement(a + "StatusMessage", "Accepted"),
                    new XElement(a + "RegistrationNumber", NewReferenceNumber(now)));
            }
            if (docType == "CC007C-MSG.NCTS" || docType == "CC044C-MSG.NCTS")
                return AtDestination(docType, declaration, find, time, out replyType);
            if (docType == "CC013C-MSG.NCTS" || docType == "CC014C-MSG.NCTS")
                return DepartureFollowUp(docType, declaration, find, time, out replyType);
            if (docType == "IE3Q04-MSG.ICS2")
                return Invalidation(declaration, find, time, out replyType);
            string[] area = Areas.FirstOrDefault(r => r[0] == docType);
            if (area == null)
                return null;
            // ICS replies carry their times as yyyyMMddHHmm, the form the ICS processor reads.
            if (docType.Contains("-MSG.ICS"))
                time = now.ToString("yyyyMMddHHmm");
            string lrn = find(area[3].Split('/')[1]);
            bool accepted = !string.IsNullOrWhiteSpace(lrn);
            replyType = accepted ? area[1] : area[2];
            XElement reply = new XElement(declaration.Name.Namespace + replyType.Split('-')[0]);
            if (declaration.Name.Namespace != XNamespace.None)
                reply.Add(new XAttribute(XNamespace.Xmlns + "ns0", declaration.Name.Namespace));
            Set(reply, area[3], lrn ?? "");
            if (accepted)
            {
                Set(reply, area[4], NewReferenceNumber(now));
                Set(reply, area[5], time);
                if (area[5].StartsWith("ImportOperation/"))
                    Set(reply, "ImportOperation/CustomsRegistrationNumber", (now.Year % 100) + "/" + sequence);
            }
            else
            {
                Set(reply, area[6], time);
                Set(reply, area[7], "12");
                Set(reply, area[8], area[3].Split('/')[1] + " is missing.");
            }
            return reply;
        }

        /// <summary>IE029: the declaration as released, with the MRN and the acceptance and release times.</summary>
        static XElement Release(XElement declaration, XElement accepted)
        {
            XNamespace ns = declaration.Name.Namespace;
            var release = new XElement(ns + "CC029C", new XAttribute(XNamespace.Xmlns + "ns0", ns), declaration.Attributes().Where(a => !a.IsNamespaceDeclaration), declaration.Elements());
            Set(release, "messageRecipient", (string)declaration.Element("messageSender") ?? "");
            Set(release, "messageSender", "NTA.HR");
            Set(release, "messageType", "CC029C");
            Set(release, "correlationIdentifier", (string)declaration.Element("messageIdentification") ?? "");
            foreach (string step in new[] { "MRN", "declarationAcceptanceDate" })
                Set(release, "TransitOperation/" + step, accepted.Element("TransitOperation").Element(step).Value);
            Set(release, "TransitOperation/releaseDate", accepted.Element("TransitOperation").Element("declarationAcceptanceDate").Value.Substring(0, 10));
            return release;
        }

        /// <summary>
        /// Replies at the office of destination, from the released declaration of the MRN: IE043 unloading
        /// permission to an arrival notification (IE007), IE025 goods release to unloading remarks (IE044);
        /// IE057 rejection when no declaration with that MRN was released.
        /// </summary>
        XElement AtDestination(string docType, XElement message, Func<string, string> find, string time, out string replyType)
        {
            XNamespace ns = message.Name.Namespace;
            string mrn = find("MRN");
            XElement released;
            lock (docs)
                released = docs.Where(d => d.Incoming && d.DocType == "CC029C-MSG.NCTS").Select(d => XElement.Parse(d.Xml).Descendants().First(e => e.Name.LocalName == "CC029C"))
                    .LastOrDefault(r => (string)r.Element("TransitOperation")?.Element("MRN") == mrn);
            XElement reply;
            if (released == null)
            {
                replyType = "CC057C-MSG.NCTS";
                reply = new XElement(ns + "CC057C");
                Set(reply, "TransitOperation/MRN", mrn ?? "");
                Set(reply, "TransitOperation/businessRejectionType", docType.Substring(2, 3));
                Set(reply, "TransitOperation/rejectionDateAndTime", time);
                Set(reply, "TransitOperation/rejectionCode", "12");
                Set(reply, "TransitOperation/rejectionReason", "No transit movement with this MRN.");
            }
            else if (docType == "CC007C-MSG.NCTS")
            {
                replyType = "CC043C-MSG.NCTS";
                reply = new XElement(ns + "CC043C", new XElement("messageType", "CC043C"));
                foreach (string step in new[] { "MRN", "declarationType", "declarationAcceptanceDate", "security", "reducedDatasetIndicator" })
                    Set(reply, "TransitOperation/" + step, (string)released.Element("TransitOperation").Element(step) ?? "");
                reply.Add(message.Element("CustomsOfficeOfDestinationActual"), released.Element("HolderOfTheTransitProcedure"), message.Element("TraderAtDestination"),
                    new XElement("CTLControl", new XElement("continueUnloading", "1")), released.Element("Consignment"));
            }
            else
            {
                replyType = "CC025C-MSG.NCTS";
                reply = new XElement(ns + "CC025C", new XElement("messageType", "CC025C"));
                Set(reply, "TransitOperation/MRN", mrn);
                Set(reply, "TransitOperation/releaseType", find("conform") == "1" ? "1" : "2");
                reply.Add(message.Element("CustomsOfficeOfDestinationActual"), message.Element("TraderAtDestination"));
            }
            if (ns != XNamespace.None)
                reply.Add(new XAttribute(XNamespace.Xmlns + "ns0", ns));
            return reply;
        }

        /// <summary>A one-page PDF printing the given lines.</summary>
        static byte[] Pdf(params string[] lines)
        {
            string text = "BT /F1 12 Tf 50 780 Td " + string.Join(" 0 -16 Td ", lines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj")) + " ET";
            string[] objects = { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++) { offsets.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("0000000000") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        static void Set(XElement root, string path, string value)
        {
            XElement el = root;
            foreach (string step in path.Split('/'))
            {
                XElement child = el.Element(step);
                if (child == null)
                    el.Add(child = new XElement(step));
                el = child;
            }
            el.Value = value;
        }

        /// <summary>MRN-shaped: year, country, time and a sequence, then a check digit.</summary>
        string NewReferenceNumber(DateTime now)
        {
            string mrn = string.Format("{0:yy}HR{0:MMddHHmmss}{1:D3}", now, Interlocked.Increment(ref sequence) % 1000);
            // The check character here is the plain sum of the character values (digits as
            // themselves, letters from A = 10) taken mod 10. The EU MRN check character follows
            // ISO 6346 instead, where the character values are weighted by position and the sum is
            // taken mod 11, so the last character here can differ from the one the real service
            // would issue.
            return mrn + mrn.Sum(c => char.IsDigit(c) ? c - '0' : c - 'A' + 10) % 10;
        }

        static bool SignatureValid(byte[] xml)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                doc.Load(new MemoryStream(xml));
                XmlNodeList signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
                if (signatures.Count == 0)
                    return false;
                var signed = new SignedXml(doc);
                signed.LoadXml((XmlElement)signatures[0]);
                return signed.CheckSignature();
            }
            catch (Exception e) when (e is XmlException || e is CryptographicException)
            {
                return false;
            }
        }

        static void Mtom(HttpListenerContext ctx, XElement content)
        {
            string boundary = "uuid:" + Guid.NewGuid(), start = "<root.message@g2b>";
            string envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Header"), new XElement(Soap + "Body", content)).ToString(SaveOptions.DisableFormatting);
            string body = "\r\n--" + boundary + "\r\nContent-Id: " + start + "\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\nContent-Transfer-Encoding: binary\r\n\r\n"
                + "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope + "\r\n--" + boundary + "--\r\n";
            Reply(ctx, 200, "multipart/related; type=\"application/xop+xml\"; boundary=\"" + boundary + "\"; start=\"" + start + "\"; start-info=\"application/soap+xml\"", Encoding.UTF8.GetBytes(body));
        }

        static void Fault(HttpListenerContext ctx, int status, string code, string reason)
        {
            XNamespace s = Soap;
            XElement fault = new XElement(s + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", s), new XElement(s + "Body", new XElement(s + "Fault",
                new XElement(s + "Code", new XElement(s + "Value", "soap:" + (status >= 500 ? "Receiver" : "Sender"))),
                new XElement(s + "Reason", new XElement(s + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), reason)),
                new XElement(s + "Detail", new XElement(Types + "faultType", new XAttribute(XNamespace.Xmlns + "ws", Types), new XElement("Code", code), new XElement("Description", reason))))));
            Reply(ctx, status, "application/soap+xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + fault.ToString(SaveOptions.DisableFormatting));
        }
    }
}
