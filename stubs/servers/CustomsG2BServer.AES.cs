// Stand-in: the export (ECS/AES) part of the local customs G2B server. Each AES message is
// answered from what it carries and from the replies issued before for its MRN: an accepted
// export declaration (CC528C) is released (CC529C) when it has goods items, otherwise not
// (CC551C); amendment (CC513C/CC573C/CC613C -> CC504C/CC604C), invalidation (CC514C/CC614C ->
// CC509C/CC609C), exit summary (CC615C -> CC628C), re-export (CC570C -> CC525C), arrival at exit
// and manifest (CC507C/CC547C -> CC525C, and the exit results CC599C to the export declaration),
// non-arrival information (CC583C -> CC599C). What lacks what the reply needs, or names an MRN
// not issued, not released or already exited, gets the rejection CC556C.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace lit.Servers
{
    public partial class CustomsG2BServer
    {
        void Ecs(Doc sent, XElement msg, string replyType, XElement reply)
        {
            string type = sent.DocType.Split('-')[0];
            DateTime now = DateTime.Now;
            string time = XmlConvert.ToString(now, XmlDateTimeSerializationMode.Local), date = now.ToString("yyyy-MM-dd");
            XElement op = msg.Element("ExportOperation");
            string lrn = (string)op?.Element("LRN") ?? "", mrn = (string)op?.Element("MRN") ?? "";
            Func<string, Doc> issued = t => Issued(sent.TraderId, t, "MRN", mrn) ?? (lrn == "" ? null : Issued(sent.TraderId, t, "LRN", lrn));
            Func<string, bool> over = m => new[] { "CC599C", "CC509C", "CC609C" }.Any(t => Issued(sent.TraderId, t, "MRN", m) != null);
            switch (type)
            {
                case "CC515C":
                    if (replyType != "CC528C-MSG.ECS")
                        return;
                    XElement accepted = reply.Element("ExportOperation");
                    if (msg.Element("GoodsShipment")?.Element("GoodsItem") == null)
                    {
                        Answer(sent, Message(msg, "CC551C", new XElement("ExportOperation", accepted.Element("LRN"), accepted.Element("MRN"),
                            new XElement("nonReleaseDateAndTime", time), new XElement("nonReleaseReason", "The declaration has no goods items."))));
                        return;
                    }
                    XElement release = Message(msg, "CC529C", msg.Elements().Where(e => e.Name.LocalName != "ExportOperation" && !e.Name.LocalName.StartsWith("message") && e.Name.LocalName != "preparationDateAndTime" && e.Name.LocalName != "correlationIdentifier"));
                    release.Element("correlationIdentifier").AddAfterSelf(new XElement("ExportOperation", op.Element("LRN"), accepted.Element("MRN"), op.Elements().Where(e => e.Name.LocalName != "LRN"),
                        accepted.Element("declarationAcceptanceDate"), new XElement("releaseDate", date)));
                    Answer(sent, release);
                    break;
                case "CC513C":
                case "CC573C":
                case "CC613C":
                    Doc declared = issued(type == "CC513C" ? "CC528C" : type == "CC573C" ? "CC525C" : "CC628C");
                    string known = declared == null ? null : (string)Data(declared).Element("ExportOperation").Element("MRN");
                    if (known == null || over(known))
                        Reject(sent, msg, lrn, mrn, known == null ? "No declaration accepted with this MRN or LRN." : "The movement " + known + " is closed.");
                    else
                        Answer(sent, Message(msg, type == "CC613C" ? "CC604C" : "CC504C", new XElement("ExportOperation", new XElement("LRN", (string)Data(declared).Element("ExportOperation").Element("LRN")),
                            new XElement("MRN", known), new XElement("amendmentAcceptanceDateAndTime", time))));
                    break;
                case "CC514C":
                case "CC614C":
                    Doc target = type == "CC514C" ? Issued(sent.TraderId, "CC528C", "MRN", mrn) : Issued(sent.TraderId, "CC628C", "MRN", mrn) ?? Issued(sent.TraderId, "CC525C", "MRN", mrn);
                    if (target == null || over(mrn) || string.IsNullOrWhiteSpace((string)op.Element("invalidationReason")))
                        Reject(sent, msg, lrn, mrn, target == null ? "No declaration accepted with this MRN." : over(mrn) ? "The movement " + mrn + " is closed." : "The invalidation reason is missing.");
                    else
                        Answer(sent, Message(msg, type == "CC514C" ? "CC509C" : "CC609C", new XElement("ExportOperation", new XElement("LRN", (string)Data(target).Element("ExportOperation").Element("LRN")),
                            new XElement("MRN", mrn), new XElement("invalidationDecisionDate", date), op.Element("invalidationReason"))));
                    break;
                case "CC615C":
                case "CC570C":
                    if (lrn == "")
                        Reject(sent, msg, lrn, mrn, "LRN is missing.");
                    else
                        Answer(sent, Message(msg, type == "CC615C" ? "CC628C" : "CC525C", new XElement("ExportOperation", new XElement("LRN", lrn), new XElement("MRN", NewReferenceNumber(now)),
                            type == "CC615C" ? new XElement("declarationAcceptanceDate", time) : new XElement("ReleaseDate", time))));
                    break;
                case "CC507C":
                case "CC547C":
                case "CC583C":
                    string[] mrns = type == "CC547C" ? msg.Descendants("CustomsData").Select(c => (string)c.Element("MRN")).Distinct().ToArray() : new[] { mrn };
                    string manifest = (string)op?.Element("manifestReferenceNumber");
                    var released = mrns.Select(m => Issued(sent.TraderId, "CC529C", "MRN", m)).ToList();
                    string wrong = mrns.Where((m, i) => released[i] == null || over(m)).FirstOrDefault();
                    if (mrns.Length == 0 || wrong != null || manifest == "")
                    {
                        Reject(sent, msg, lrn, mrn, manifest == "" ? "The manifest reference number is missing." : "The movement " + wrong + " is not released for export or is closed.");
                        return;
                    }
                    if (type == "CC507C")
                        Answer(sent, Message(msg, "CC525C", new XElement("ExportOperation", new XElement("LRN", (string)Data(released[0]).Element("ExportOperation").Element("LRN")), new XElement("MRN", mrn), new XElement("ReleaseDate", time))));
                    else if (type == "CC547C")
                        Answer(sent, Message(msg, "CC525C", new XElement("ExportOperation", new XElement("manifestReferenceNumber", manifest), new XElement("ReleaseDate", time))));
                    foreach (Doc r in released)
                    {
                        Doc declaration;
                        lock (docs)
                            declaration = type == "CC583C" ? sent : docs.First(d => d.DocUuid == r.CorId);
                        XElement ie529 = Data(r), exp = ie529.Element("ExportOperation");
                        Answer(declaration, Message(Data(declaration), "CC599C", new XElement("ExportOperation", exp.Element("LRN"), exp.Element("MRN"), new XElement("exitDate", (string)op.Element("exitDate") ?? date)),
                            ie529.Element("CustomsOfficeOfExport"), new XElement("CustomsOfficeOfExitActual", msg.Element("CustomsOfficeOfExitActual")?.Elements()), ie529.Element("Exporter"), ie529.Element("Declarant"),
                            new XElement("GoodsShipment", ie529.Element("GoodsShipment").Elements("GoodsItem").Select(g => new XElement("GoodsItem", g.Element("declarationGoodsItemNumber"),
                                g.Element("Commodity")?.Element("descriptionOfGoods"), g.Element("Commodity")?.Element("GoodsMeasure")?.Element("grossMass"))))));
                    }
                    break;
            }
        }

        /// <summary>CC556C: the message rejected, with its business type and the reason.</summary>
        void Reject(Doc sent, XElement msg, string lrn, string mrn, string reason)
        {
            // Every rejection here carries the fixed rejection code 12, whatever the reason. The
            // customs system picks the code that fits the error it found.
            Answer(sent, Message(msg, "CC556C", new XElement("ExportOperation", new XElement("LRN", lrn), new XElement("MRN", mrn),
                new XElement("rejectionDateAndTime", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)), new XElement("rejectionCode", "12"),
                new XElement("rejectionReason", reason), new XElement("businessRejectionType", msg.Name.LocalName.Substring(2, 3)))));
        }

        /// <summary>A reply to a message: the message group addressed back to its sender, then the content.</summary>
        static XElement Message(XElement to, string type, params object[] content)
        {
            XNamespace ns = to.Name.Namespace;
            return new XElement(ns + type, new XAttribute(XNamespace.Xmlns + "ns0", ns), new XElement("messageSender", "NECA.HR"), new XElement("messageRecipient", (string)to.Element("messageSender") ?? ""),
                new XElement("preparationDateAndTime", XmlConvert.ToString(DateTime.Now, "yyyy-MM-ddTHH:mm:ss")), new XElement("messageIdentification", Guid.NewGuid().ToString("N").Substring(0, 14)),
                new XElement("messageType", type), new XElement("correlationIdentifier", (string)to.Element("messageIdentification") ?? ""), content);
        }

        /// <summary>The last reply of a type given to the trader whose ExportOperation has the value.</summary>
        Doc Issued(string traderId, string type, string key, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            lock (docs)
                return docs.LastOrDefault(d => d.Incoming && d.TraderId == traderId && d.DocType == type + "-MSG.ECS" && d.Xml != null && (string)Data(d).Element("ExportOperation")?.Element(key) == value);
        }

        static XElement Data(Doc d) => XElement.Parse(d.Xml).Descendants(B2g + "Data").First().Elements().First();

        /// <summary>Puts the reply into the trader's message box, correlated to the document it answers.</summary>
        void Answer(Doc to, XElement body)
        {
            string type = body.Name.LocalName + "-MSG.ECS";
            Doc answer = Store(to.TraderId, to.AppId, type, to.DocUuid, true, null);
            XElement header = XElement.Parse(to.Xml).Element(B2g + "RequestHeader");
            answer.Xml = new XElement(B2g + "B2GDocument", new XAttribute(XNamespace.Xmlns + "b2g", B2g),
                new XElement(B2g + "RequestHeader", new XElement(B2g + "AppId", (string)header?.Element(B2g + "AppId") ?? to.AppId), new XElement(B2g + "TraderId", (string)header?.Element(B2g + "TraderId") ?? to.TraderId),
                    new XElement(B2g + "TraderAppId", (string)header?.Element(B2g + "TraderAppId")), new XElement(B2g + "DocUuid", answer.DocUuid)),
                new XElement(B2g + "Content", new XElement(B2g + "DocType", type), new XElement(B2g + "MimeType", "application/xml"),
                    new XElement(B2g + "Description", "ReceiveTimestamp=" + XmlConvert.ToString(answer.Received, XmlDateTimeSerializationMode.Utc) + ";CorId=" + to.DocUuid),
                    new XElement(B2g + "Data", new XAttribute("encoding", "EMBEDDED"), body))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
