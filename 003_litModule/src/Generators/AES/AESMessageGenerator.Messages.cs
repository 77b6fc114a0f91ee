/*
 * Builds the XML streams for exit summaries and their amendments, re-export notifications and
 * their amendments, invalidation requests, a bare list of attached documents, and the GS001A
 * notice that points at an upload. The four ECS message kinds all go through SerializeEcsMessage.
 * It fixes the envelope, the root element and the message group, and runs a caller-supplied lambda
 * for the body, so each public method only picks the root name, the envelope content value and the
 * body. PR100A is written with no envelope at all. GS001A writes the envelope itself around its
 * own unqualified root. Every method returns a MemoryStream rewound to position 0, which the
 * caller owns.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;

namespace lit.Module.Generators.AES
{
    // The messages the controllers send and no piece builds: exit summary (CC615C/CC613C),
    // re-export notification (CC570C/CC573C), their invalidations (CC614C), and the attached
    // documents (PR100A, uploaded bare) with the GS001A that points at the upload.
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// Writes one ECS message in the G2B envelope the other SerializeTo methods write: header,
        /// root element with PhaseID, message group, the body, footer; the stream is rewound.
        /// </summary>
        static MemoryStream SerializeEcsMessage(string msg, string content, string sender, string DelegatorId, string TraderMsgId, Action<XmlWriter> body)
        {
            // The same recipient value goes to both the envelope header and the message group, so
            // the two always agree; ns applies to the root element only.
            string ns = @"http://ecs.dgtaxud.ec", mfrctrid = "NECA.HR";
            // The envelope's sender identity comes from the current user's company, and the
            // property chain has no null checks, so a missing company or missing basic data throws
            // NullReferenceException before anything is written.
            string envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;
            var ms = new MemoryStream();
            // UTF8Encoding(false) writes no byte order mark, so the stream starts directly with
            // the header markup.
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                // The envelope names the payload after the message, so msg CC615C gives
                // CC615C-MSG.ECS; content is whatever the caller chose, the LRN or the object id.
                SerializeG2BMessageHeader(@"http://www.carina.hr/b2g/v1.0.0#", @"http://www.w3.org/2000/09/xmldsig#", @"b2g", @"CYRILIO d.o.o. - lit ", envelopId,
                    DelegatorId, TraderMsgId, mfrctrid, msg + "-MSG.ECS", "application/xml", content, writer);
                // This three-argument overload uses msg as both prefix and local name, so CC570C
                // becomes a CC570C:CC570C element that declares the ECS namespace under the CC570C
                // prefix.
                writer.WriteStartElement(msg, msg, ns);
                writer.WriteAttributeString("PhaseID", "AES1.0");
                // The message identification is the local preparation time to the second, in
                // yyyyMMddHHmmss form, and the correlation identifier is left empty.
                SerializeMessageGroup(writer, new MessageType(sender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), msg, ""));
                // The body runs after the message group and before the root is closed, so every
                // element it writes lands inside the root, after MessageGroup.
                body(writer);
                writer.WriteEndElement();
                SerializeG2BMessageFooter(writer);
            }
            // Disposing the writer at the end of the using block flushes it into ms, and only
            // after that is the stream rewound, so the caller reads from the first byte.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// The declarant is always written, while the representative goes through the NonEmpty
        /// variant; every caller gets the declarant before the representative.
        /// </summary>
        static void SerializeParties(XmlWriter writer, Party declarant, ContactPerson declarantContact, Party representative, ContactPerson representativeContact, RDRepresentativeStatus status)
        {
            SerializeComplexType(writer, ConvertToDeclarantType09(declarant, declarantContact), "Declarant", SerializeDeclarantType09);
            SerializeNonEmptyComplexType(writer, ConvertToRepresentativeType04(representative, representativeContact, status), "Representative", SerializeRepresentativeType04);
        }

        /// <summary>
        /// Turns the controller's message type text into the enum. Text that Enum.TryParse cannot
        /// match throws ArgumentOutOfRangeException, with the text as the parameter name, before
        /// any XML is produced.
        /// </summary>
        static AESMessageType ParseMessageType(string msgtypetxt)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
                return msgtype;
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>Exit summary declaration (CC615C) or its amendment (CC613C, with the MRN).</summary>
        public static MemoryStream SerializeToCC615_613(AESMessageType msgtype, AESIE615_613Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;
            // Only CC613C selects the amendment; every other enum value produces a CC615C.
            string msg = msgtype == AESMessageType.CC613C ? "CC613C" : "CC615C";
            // The envelope content is the LRN, or the object's Oid as text when the LRN is null or
            // empty.
            return SerializeEcsMessage(msg, String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, msgdata.MessageSender, DelegatorId, TraderMsgId, writer =>
            {
                writer.WriteStartElement("ExportOperation");
                // LRN is always emitted, as an empty element when missing; MRN is added only for
                // CC613C.
                WriteTag(writer, "LRN", data.LRN ?? "");
                if (msgtype == AESMessageType.CC613C)
                    WriteTag(writer, "MRN", data.MRN ?? "");
                // A missing indicator yields an empty code instead of a null dereference.
                WriteNonEmptyTag(writer, "specificCircumstanceIndicator", data.SpecificCircumstanceIndicator?.Code ?? "");
                writer.WriteEndElement();
                // A null office becomes an empty reference number, which is then handed to the
                // NonEmpty serializer.
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfExitDeclared?.ReferenceNumber ?? ""), "CustomsOfficeOfExitDeclared", SerializeCustomsOfficeType);
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfLodgement?.ReferenceNumber ?? ""), "CustomsOfficeOfLodgement", SerializeCustomsOfficeType);
                SerializeParties(writer, data.Declarant, data.DeclarantContactPerson, data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus);
            });
        }

        /// <summary>Re-export notification (CC570C) or its amendment (CC573C, with the MRN).</summary>
        public static MemoryStream SerializeToCC570_573(string msgtypetxt, AESIE570_573Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;
            // Parsing runs before the stream is created, so unknown text throws with nothing
            // written; any parsed type other than CC573C gives CC570C.
            bool amendment = ParseMessageType(msgtypetxt) == AESMessageType.CC573C;
            return SerializeEcsMessage(amendment ? "CC573C" : "CC570C", String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, msgdata.MessageSender, DelegatorId, TraderMsgId, writer =>
            {
                writer.WriteStartElement("ExportOperation");
                WriteTag(writer, "LRN", data.LRN ?? "");
                if (amendment)
                    WriteTag(writer, "MRN", data.MRN ?? "");
                // storingFlag is written every time, in the place where the exit summary writes
                // its specific circumstance indicator.
                WriteTag(writer, "storingFlag", data.StoringFlag);
                writer.WriteEndElement();
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfExitDeclared?.ReferenceNumber ?? ""), "CustomsOfficeOfExitDeclared", SerializeCustomsOfficeType);
                SerializeParties(writer, data.Declarant, data.DeclarantContactPerson, data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus);
            });
        }

        /// <summary>Invalidation request of an exit summary declaration (CC614C).</summary>
        public static MemoryStream SerializeToCC614EXT(string msgtypetxt, AESEXTIE614Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;
            return SerializeEcsMessage("CC614C", String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, msgdata.MessageSender, DelegatorId, TraderMsgId, writer =>
            {
                // The whole ExportOperation comes from ExportOperationType09: LRN and MRN as
                // stored, the request time, and the reason, which becomes empty when null.
                SerializeComplexType(writer, new ExportOperationType09(data.LRN, data.MRN, msgdata.InvalidationRequestDateAndTime, msgdata.InvalidationReason ?? ""), "ExportOperation", SerializeExportOperationType09);
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfExitDeclared?.ReferenceNumber ?? ""), "CustomsOfficeOfExitDeclared", SerializeCustomsOfficeType);
                SerializeParties(writer, data.Declarant, data.DeclarantContactPerson, data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus);
            });
        }

        /// <summary>Invalidation request of a re-export notification (CC614C).</summary>
        public static MemoryStream SerializeToCC614REE(string msgtypetxt, AESREEIE614Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;
            // Produces the same output as SerializeToCC614EXT but reads from the re-export data
            // type; both write a CC614C root.
            return SerializeEcsMessage("CC614C", String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, msgdata.MessageSender, DelegatorId, TraderMsgId, writer =>
            {
                SerializeComplexType(writer, new ExportOperationType09(data.LRN, data.MRN, msgdata.InvalidationRequestDateAndTime, msgdata.InvalidationReason ?? ""), "ExportOperation", SerializeExportOperationType09);
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfExitDeclared?.ReferenceNumber ?? ""), "CustomsOfficeOfExitDeclared", SerializeCustomsOfficeType);
                SerializeParties(writer, data.Declarant, data.DeclarantContactPerson, data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus);
            });
        }

        /// <summary>
        /// The attached documents of an export declaration (PR100A), bare: no G2B envelope, as it
        /// is uploaded with the X-CURH-G2B headers and then announced by GS001A.
        /// </summary>
        public static MemoryStream SerializeToPR100A_bare(string msgtypetxt, PR100Data data, string DelegatorId, string TraderMsgId)
        {
            // Unlike the ECS messages, this stream has no envelope and opens with an XML
            // declaration from WriteStartDocument.
            var ms = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("PR100A");
                // messageSender falls back to an empty element, while LRN and MRN go through the
                // NonEmpty writer.
                WriteTag(writer, "messageSender", data.MessageSender ?? "");
                WriteNonEmptyTag(writer, "LRN", data.LRN);
                WriteNonEmptyTag(writer, "MRN", data.MRN);
                WriteTag(writer, "documentsAvailable", data.DocumentsAvailable);
                // A null document list becomes an empty array, so no Document element is written.
                // The lambda receives each document together with the running number
                // SerializeSequence hands it, and writes that number as sequenceNumber.
                SerializeSequence(writer, data.RequestedDocuments ?? new RequestedDocumentsData[0], "Document", (XmlWriter w, RequestedDocumentsData d, int seq) =>
                {
                    WriteTag(w, "sequenceNumber", seq.ToString());
                    WriteTag(w, "type", d.Type?.Code ?? "");
                    WriteTag(w, "name", d.Name ?? "");
                    WriteNonEmptyTag(w, "description", d.Description);
                    WriteNonEmptyTag(w, "fileType", d.FileType);
                    // Each additional entry becomes an AdditionalData element with a key and a
                    // value; a null list writes none.
                    SerializeSequence(w, d.AdditionalData ?? new AdditionalData[0], "AdditionalData", (XmlWriter w2, AdditionalData a, int n) => { WriteTag(w2, "key", a.Key); WriteTag(w2, "value", a.Value ?? ""); });
                    // The file bytes are Base64-encoded inline. A document without a file gets an
                    // empty content element, because zero bytes encode to an empty string.
                    WriteTag(w, "content", Convert.ToBase64String(d.File?.Content ?? new byte[0]));
                });
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            ms.Position = 0;
            return ms;
        }

        /// <summary>GS001A: announces an uploaded document by its address, its content hash and the upload headers.</summary>
        public static MemoryStream SerializeToGS001A(string msgtypetxt, AESEXPGS001Data data, string DelegatorId, string TraderMsgId)
        {
            // d may be null here. In that case the content falls back from the MRN to the Oid, and
            // to an empty string when there is no declaration at all.
            var d = data.declaration;
            var ms = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                // The envelope values match those in SerializeEcsMessage, but the root below has
                // no namespace, no PhaseID and no message group.
                SerializeG2BMessageHeader(@"http://www.carina.hr/b2g/v1.0.0#", @"http://www.w3.org/2000/09/xmldsig#", @"b2g", @"CYRILIO d.o.o. - lit ",
                    litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId, DelegatorId, TraderMsgId, "NECA.HR", "GS001A-MSG.ECS", "application/xml",
                    String.IsNullOrEmpty(d?.MRN) ? (d?.Oid.ToString() ?? "") : d.MRN, writer);
                writer.WriteStartElement("GS001A");
                WriteTag(writer, "uri", data.uri ?? "");
                WriteTag(writer, "hash", data.hash ?? "");
                // Each upload header becomes a header element with a name and a value, in the
                // dictionary's enumeration order; a null dictionary writes none.
                foreach (var h in data.xhdr ?? new System.Collections.Generic.Dictionary<string, string>())
                {
                    writer.WriteStartElement("header");
                    WriteTag(writer, "name", h.Key);
                    WriteTag(writer, "value", h.Value ?? "");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // The footer follows the closed GS001A root, the same order SerializeEcsMessage
                // uses.
                SerializeG2BMessageFooter(writer);
            }
            ms.Position = 0;
            return ms;
        }
    }
}
