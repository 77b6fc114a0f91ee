/*
 * Builds the outgoing PNTS temporary-storage messages as XML and returns each in an in-memory
 * stream. Every public SerializeTo method picks a message type and nests writer callbacks: Write
 * creates the document and rewinds the stream, Envelope adds the G2B request header and content
 * wrapper, Message adds the pnts root and its technical header, and the body lambda writes the
 * content through shared helpers such as Declaration, Item, Documents and Entity. The helpers
 * write child elements in a fixed order, so the order of calls inside each lambda is the element
 * order of the output. Envelope reads the trader id from the current user's company, so that
 * environment must be set up before any call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.Generators.NCTS;

namespace lit.Module.Generators.PNTS
{
    /// <summary>
    /// Message generator for the PNTS (temporary storage) messages IETS13/14/15/43/50, the PR100A
    /// document upload and the GS001A upload notice. Each message is written in the G2B envelope
    /// (AppId PNTS.HR, DocType "&lt;type&gt;-MSG.PNTS"), except the _bare form, which is the PR100A
    /// alone as it is uploaded.
    /// </summary>
    public class PNTSMessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// Namespace of every envelope element written by Envelope, always under the b2g prefix.
        /// </summary>
        const string b2g = @"http://www.carina.hr/b2g/v1.0.0#";
        /// <summary>
        /// Namespace that Message gives the message root element, under the pnts prefix.
        /// </summary>
        const string pnts = "http://apisit.hr/b45/pnts";
        /// <summary>
        /// Namespace of the PR100A root element, bound to the pr prefix.
        /// </summary>
        const string pr = "http://carina.hr/national/v1/pr";
        /// <summary>
        /// Sent unchanged as the TraderAppId of every envelope request header.
        /// </summary>
        const string TraderAppId = "CYRILIO d.o.o. - lit ";
        /// <summary>
        /// Written both as the envelope AppId and as messageRecipient in every technical header, so
        /// the two always match.
        /// </summary>
        const string recipient = "PNTS.HR";

        /// <summary>
        /// The lodging (IETS15P when the goods are presented, else IETS15D) with the whole
        /// declaration: header, offices, parties and the master consignment with its goods and
        /// house consignments.
        /// </summary>
        public static MemoryStream SerializeToIETS15(string msgtypetxt, PNTSIETS15_13_Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // The chosen name also becomes the technical header's messageType, because Message
            // parses it into PNTSMessageType.
            string type = d.GoodsPresentedIndicator ? "IETS15P" : "IETS15D";
            // Declaration gets no amendment callback here, so its header carries no amendment
            // fields.
            return Envelope(type, d.LRN, d.Oid, TraderMsgId, w => Message(w, type, data.MessageSender, TraderMsgId, () => Declaration(w, d, null)));
        }

        /// <summary>The amendment: the declaration as it now stands, with the amendment number and reason.</summary>
        public static MemoryStream SerializeToIETS13(string msgtypetxt, PNTSIETS15_13_Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // Declaration runs this callback inside the header, right after LRN and MRN, so the
            // amendment number and reason land in that position.
            return Envelope("IETS13", d.LRN, d.Oid, TraderMsgId, w => Message(w, "IETS13", data.MessageSender, TraderMsgId, () => Declaration(w, d, () =>
            {
                WriteTag(w, "amendmentNumber", data.AmendmentNumber);
                WriteNonEmptyTag(w, "amendmentReason", data.AmendmentReason);
            })));
        }

        /// <summary>
        /// The invalidation request: a header with LRN, MRN, the request time and its reason, then
        /// the supervising office and the parties, with no goods or consignments.
        /// </summary>
        public static MemoryStream SerializeToIETS14(string msgtypetxt, PNTSIETS14Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("IETS14", d.LRN, d.Oid, TraderMsgId, w => Message(w, "IETS14", data.MessageSender, TraderMsgId, () =>
            {
                w.WriteStartElement("header");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "MRN", d.MRN);
                // The request time is taken at the moment of serialization rather than from stored
                // data.
                WriteTag(w, "invalidationRequestDateAndTime", DateTime.Now, "yyyy-MM-ddTHH:mm:ss");
                WriteNonEmptyTag(w, "invalidationReason", data.CancellationReason);
                w.WriteEndElement();
                Office(w, "supervisingCustomsOffice", d.SupervisingCustomsOffice);
                Parties(w, d);
            }));
        }

        /// <summary>
        /// The response message: its header carries the response date and id, followed by one
        /// responsePointer per entry and then the parties.
        /// </summary>
        public static MemoryStream SerializeToIETS43(string msgtypetxt, PNTSIETS43Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("IETS43", d.LRN, d.Oid, TraderMsgId, w => Message(w, "IETS43", data.MessageSender, TraderMsgId, () =>
            {
                w.WriteStartElement("header");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "MRN", d.MRN);
                WriteTag(w, "responseDate", data.ResponseDate, "yyyy-MM-ddTHH:mm:ss");
                WriteNonEmptyTag(w, "responseId", data.ResponseId);
                w.WriteEndElement();
                // ResponsePointer must not be null; an empty list writes no responsePointer
                // elements.
                foreach (var p in data.ResponsePointer)
                    SerializeComplexType(w, p, "responsePointer", (x, v) =>
                    {
                        WriteTag(x, "pointerId", v.PointerId);
                        WriteNonEmptyTag(x, "information", v.Information);
                    });
                Parties(w, d);
            }));
        }

        /// <summary>
        /// Writes LRN and MRN, the supervising office, one dischargedByCustomsProcedure per
        /// discharging procedure, then the parties.
        /// </summary>
        public static MemoryStream SerializeToIETS50(string msgtypetxt, PNTSIETS50Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("IETS50", d.LRN, d.Oid, TraderMsgId, w => Message(w, "IETS50", data.MessageSender, TraderMsgId, () =>
            {
                w.WriteStartElement("header");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                // An MRN carried by the message data takes precedence over the declaration's own
                // MRN.
                WriteNonEmptyTag(w, "MRN", data.MRN ?? d.MRN);
                w.WriteEndElement();
                // This office is taken from the message data, not from the declaration as in
                // IETS14.
                Office(w, "supervisingCustomsOffice", data.SupervisingCustomsOffice);
                // Each discharging procedure is wrapped in a DischargeOfTheProcedureType that
                // holds only its MRN; DischargedByCustomsProcedure must not be null.
                foreach (var p in data.DischargedByCustomsProcedure)
                    SerializeNonEmptyComplexType(w, new DischargeOfTheProcedureType(p.MRN), "dischargedByCustomsProcedure", (x, v) => WriteNonEmptyTag(x, "MRN", v.MRN));
                Parties(w, d);
            }));
        }

        /// <summary>The PR100A as it is uploaded: the message alone, the documents embedded as base64.</summary>
        public static MemoryStream SerializeToPR100A_bare(string msgtypetxt, PR100Data data, string DelegatorId, string TraderMsgId)
        {
            // No envelope is written, so the document's root element is the PR100A itself.
            return Write(w => PR100A(w, data, TraderMsgId));
        }

        /// <summary>The PR100A in the G2B envelope.</summary>
        public static MemoryStream SerializeToPR100A(string msgtypetxt, PR100Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // The declaration may be null here; the null-conditional chain then takes the LRN from
            // data alone and the Oid falls back to Guid.Empty.
            return Envelope("PR100A", data.LRN ?? d?.LRN, d?.Oid ?? Guid.Empty, TraderMsgId, w => PR100A(w, data, TraderMsgId));
        }

        /// <summary>
        /// The GS001A notice that ties an uploaded document (its uri and base64 content) to the
        /// declaration, with the upload headers it was sent with.
        /// </summary>
        public static MemoryStream SerializeToGS001A(string msgtypetxt, PNTSGS001Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // Returns the upload header value for a key, or null when there is no header
            // dictionary or the key is absent.
            string hdr(string k) => data.xhdr != null && data.xhdr.TryGetValue(k, out var v) ? v : null;
            return Envelope("GS001A", d.LRN, d.Oid, TraderMsgId, w =>
            {
                // The notice element carries its own default namespace instead of the pnts
                // namespace, and no technical header is written.
                w.WriteStartElement("GS001A", "http://www.carina.hr/b2g/GS001A");
                WriteNonEmptyTag(w, "DocumentType", hdr("X-CURH-G2B-DocumentType"));
                // A TraderMsgId header recorded with the upload takes precedence over the
                // TraderMsgId parameter.
                WriteNonEmptyTag(w, "TraderMsgId", hdr("X-CURH-G2B-TraderMsgId") ?? TraderMsgId);
                WriteNonEmptyTag(w, "Description", hdr("X-CURH-G2B-Description"));
                WriteNonEmptyTag(w, "uri", data.uri);
                WriteNonEmptyTag(w, "Document", data.hash);
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// Every message ends up here: body writes the content between the document start and end.
        /// </summary>
        static MemoryStream Write(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            // UTF8Encoding(false) writes no byte order mark; the default settings leave the stream
            // open after the writer is disposed, so it can still be returned.
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartDocument();
                body(writer);
                // Leaving the using block disposes the writer, which flushes its buffered output
                // into the stream before it is rewound.
                writer.WriteEndDocument();
            }
            // Rewinds so the caller reads the message from its first byte.
            ms.Position = 0;
            return ms;
        }

        /// <summary>The G2B envelope of the current company; its description is the LRN, or the declaration Oid while it has none.</summary>
        static MemoryStream Envelope(string msgtype, string lrn, Guid oid, string TraderMsgId, Action<XmlWriter> body)
        {
            return Write(w =>
            {
                // Element order: B2GDocument, then RequestHeader with AppId, TraderId, TraderAppId
                // and TraderMsgId, then Content with DocType, MimeType, Description and Data.
                w.WriteStartElement("b2g", "B2GDocument", b2g);
                w.WriteStartElement("b2g", "RequestHeader", b2g);
                w.WriteAttributeString("Id", "RequestHeaderId");
                w.WriteElementString("b2g", "AppId", b2g, recipient);
                // Depends on the shared current-user environment object; a null company or basic
                // data throws here before any content is written.
                w.WriteElementString("b2g", "TraderId", b2g, litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId);
                w.WriteElementString("b2g", "TraderAppId", b2g, TraderAppId);
                w.WriteElementString("b2g", "TraderMsgId", b2g, TraderMsgId);
                w.WriteEndElement();
                w.WriteStartElement("b2g", "Content", b2g);
                w.WriteAttributeString("Id", "ContentId");
                // Gives, for example, "IETS13-MSG.PNTS" for an amendment.
                w.WriteElementString("b2g", "DocType", b2g, msgtype + "-MSG.PNTS");
                w.WriteElementString("b2g", "MimeType", b2g, "application/xml");
                // A blank LRN falls back to the declaration Oid formatted as a Guid string, so the
                // description is never empty.
                w.WriteElementString("b2g", "Description", b2g, string.IsNullOrEmpty(lrn) ? oid.ToString() : lrn);
                w.WriteStartElement("b2g", "Data", b2g);
                // The message is embedded as XML inside Data; the three end calls after body close
                // Data, Content and B2GDocument in that order.
                w.WriteAttributeString("encoding", "EMBEDDED");
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        /// <summary>The message element with its technical header (PNTSTechnicalHeaderType).</summary>
        static void Message(XmlWriter w, string msgtype, string sender, string TraderMsgId, Action body)
        {
            w.WriteStartElement("pnts", msgtype, pnts);
            // Operation is left at the default of PNTSOperationType for these messages; only
            // PR100A fills it.
            var th = new PNTSTechnicalHeaderType(sender, recipient, DateTime.Now, ' ', false, TraderMsgId, null,
                (PNTSMessageType)Enum.Parse(typeof(PNTSMessageType), msgtype), default(PNTSOperationType));
            // The technical header always precedes the message body written by the next call.
            SerializeComplexType(w, th, "technicalHeader", TechnicalHeader);
            body();
            w.WriteEndElement();
        }

        static void TechnicalHeader(XmlWriter w, PNTSTechnicalHeaderType h)
        {
            WriteNonEmptyTag(w, "messageSender", h.MessageSender);
            WriteTag(w, "messageRecipient", h.MessageRecipient);
            WriteTag(w, "dateAndTimeOfPreparation", h.DateTimeOfPreparation, "yyyy-MM-ddTHH:mm:ss");
            // Without a message identification, the preparation time in yyyyMMddHHmmss form is
            // used, a 14-digit value that only differs between messages prepared in different
            // seconds.
            WriteTag(w, "messageIdentification", string.IsNullOrEmpty(h.MessageIdentification) ? h.DateTimeOfPreparation.ToString("yyyyMMddHHmmss") : h.MessageIdentification);
            // Writes the enum member name, which is the same text the caller passed to Message.
            WriteTag(w, "messageType", h.MessageType.ToString());
            WriteNonEmptyTag(w, "correlationIdentifier", h.CorrelationIdentifier);
            // For PR100A the operation carries the context, LRN, MRN and the documents-available
            // value.
            SerializeNonEmptyComplexType(w, h.Operation, "operation", (x, o) =>
            {
                WriteNonEmptyTag(x, "context", o.Context);
                WriteNonEmptyTag(x, "LRN", o.LRN);
                WriteNonEmptyTag(x, "MRN", o.MRN);
                WriteTag(x, "documentsAvailable", o.DocumentsAvailable);
            });
        }

        static void PR100A(XmlWriter w, PR100Data data, string TraderMsgId)
        {
            w.WriteStartElement("pr", "PR100A", pr);
            // LRN and MRN from the PR100A data take precedence, with the declaration's values as
            // fallbacks when a declaration is present.
            var th = new PNTSTechnicalHeaderType(data.MessageSender, recipient, DateTime.Now, ' ', false, TraderMsgId, null, PNTSMessageType.PR100A,
                new PNTSOperationType(data.Context, data.LRN ?? data.declaration?.LRN, data.MRN ?? data.declaration?.MRN, data.DocumentsAvailable));
            SerializeComplexType(w, th, "technicalHeader", TechnicalHeader);
            WriteNonEmptyTag(w, "description", data.Description);
            // A null AdditionalData writes no additionalData elements.
            foreach (var a in data.AdditionalData ?? Enumerable.Empty<IETSAdditionalData>())
                SerializeNonEmptyComplexType(w, new KeyValuePairType(a.Key, a.Value), "additionalData", KeyValue);
            // The counter lives outside the loop, so each requested document's image gets the next
            // number: the first document's image is 1, the second's 2.
            int seq = 1;
            foreach (var doc in data.RequestedDocuments ?? Enumerable.Empty<RequestedDocumentsData>())
            {
                // The counter advances for every requested document, even one whose File is null.
                var rd = new RequestedDocumentsType(doc.Type?.Code, doc.Name, doc.Description, null, new DocumentsImageType(seq++, doc.FileType, doc.File?.Content),
                    doc.AdditionalData?.Select(a => new KeyValuePairType(a.Key, a.Value)).ToArray());
                SerializeComplexType(w, rd, "requestedDocuments", (x, v) =>
                {
                    WriteNonEmptyTag(x, "type", v.Type);
                    WriteNonEmptyTag(x, "name", v.Name);
                    WriteNonEmptyTag(x, "description", v.Description);
                    SerializeNonEmptyComplexType(x, v.DocumentsImage, "documentsImage", (y, i) =>
                    {
                        WriteTag(y, "sequenceNumber", i.seq);
                        WriteNonEmptyTag(y, "fileType", i.FileType);
                        // The image is base64-encoded from the file bytes only when content
                        // exists; otherwise documentImage is left out.
                        if (i.DocumentImage != null)
                            WriteTag(y, "documentImage", Convert.ToBase64String(i.DocumentImage));
                    });
                    // A requested document without additional data is handled as an empty array.
                    foreach (var kv in v.AdditionalData ?? new KeyValuePairType[0])
                        SerializeNonEmptyComplexType(x, kv, "additionalData", KeyValue);
                });
            }
            w.WriteEndElement();
        }

        static void KeyValue(XmlWriter w, KeyValuePairType kv)
        {
            WriteNonEmptyTag(w, "key", kv.Key);
            WriteNonEmptyTag(w, "value", kv.Value);
        }

        /// <summary>The declaration as IETS15 and IETS13 carry it; amendment adds the IETS13 fields to the header.</summary>
        static void Declaration(XmlWriter w, PNTSHeader d, Action amendment)
        {
            w.WriteStartElement("header");
            WriteNonEmptyTag(w, "LRN", d.LRN);
            WriteNonEmptyTag(w, "MRN", d.MRN);
            amendment?.Invoke();
            WriteNonEmptyTag(w, "specificCircumstanceIndicator", d.SpecificCircumstanceIndicator?.Code);
            // The two indicators are written as "1" or "0", never as true or false.
            WriteTag(w, "reuseIndicator", d.ReuseIndicator ? "1" : "0");
            WriteTag(w, "goodsPresentedIndicator", d.GoodsPresentedIndicator ? "1" : "0");
            // Only one presentation time is sent: the actual one when the goods are presented,
            // otherwise the estimate.
            if (d.GoodsPresentedIndicator)
                WriteTag(w, "dateAndTimeOfPresentationOfTheGoods", d.DateAndTimeOfPresentationOfTheGoods, "yyyy-MM-ddTHH:mm:ss");
            else
                WriteTag(w, "estimatedDateAndTimeOfPresentationOfTheGoods", d.EstimatedDateAndTimeOfPresentationOfTheGoods, "yyyy-MM-ddTHH:mm:ss");
            // An unset declaration time, DateTime.MinValue, is replaced by the time of
            // serialization.
            WriteTag(w, "declarationDateAndTime", d.DeclarationDateAndTime == DateTime.MinValue ? DateTime.Now : d.DeclarationDateAndTime, "yyyy-MM-ddTHH:mm:ss");
            WriteNonEmptyTag(w, "languageCode", d.LanguageCode);
            w.WriteEndElement();
            // After the header come the presentation office, the supervising office, the person
            // presenting the goods and then the parties, in that order.
            Office(w, "customsOfficeOfPresentation", d.CustomsOfficeOfPresentation);
            Office(w, "supervisingCustomsOffice", d.SupervisingCustomsOffice);
            Entity(w, "personPresentingTheGoods", d.PersonPresentingTheGoods);
            Parties(w, d);
            var m = d.MasterConsignment;
            // Without a master consignment the message ends after the parties and no
            // masterConsignment element is written.
            if (m == null)
                return;
            w.WriteStartElement("masterConsignment");
            WriteNonEmptyTag(w, "receptacleIdentificationNumber", m.ReceptacleIdentificationNumber);
            Entity(w, "consignor", m.Consignor);
            Entity(w, "consignee", m.Consignee);
            Entity(w, "notifyParty", m.NotifyParty);
            Actors(w, m.AdditionalSupplyChainActor);
            SerializeNonEmptyComplexType(w, new IETSPlaceOfLoadingType(m.PlaceOfLoadingCountry?.a2Code, m.PlaceOfLoadingLocation), "placeOfLoading", (x, v) =>
            {
                WriteNonEmptyTag(x, "country", v.a2Code);
                WriteNonEmptyTag(x, "location", v.Location);
            });
            SerializeNonEmptyComplexType(w, new IETSPlaceOfUnloadingType(m.PlaceOfUnLoadingCountry?.a2Code, m.PlaceOfUnLoadingLocation, m.PlaceOfUnLoadingUNLOCODE), "placeOfUnloading", (x, v) =>
            {
                WriteNonEmptyTag(x, "UNLocode", v.UNLOCODE);
                WriteNonEmptyTag(x, "country", v.a2Code);
                WriteNonEmptyTag(x, "location", v.Location);
            });
            // activeBorderTransportMeans is written only when an identification number is present;
            // its type is read from the same consignment.
            if (!string.IsNullOrWhiteSpace(m.ArrivalTransportMeansIdentificationNumber))
                SerializeComplexType(w, m, "activeBorderTransportMeans", (x, v) =>
                {
                    WriteNonEmptyTag(x, "typeOfIdentification", v.ArrivalTransportMeansTypeOfIdentification?.Code);
                    WriteNonEmptyTag(x, "identificationNumber", v.ArrivalTransportMeansIdentificationNumber);
                });
            // The address object carries only the street, postcode, city and country; the type,
            // qualifier, authorisation number and UN/LOCODE are read from the consignment
            // directly.
            SerializeNonEmptyComplexType(w, new IETSLocationOfGoodsAddressType(m.LocationOfGoodsAddressStreetAndNumber, m.LocationOfGoodsAddressPostcode, m.LocationOfGoodsAddressCity, m.LocationOfGoodsAddressCountry?.a2Code),
                "locationOfGoods", (x, v) =>
                {
                    WriteNonEmptyTag(x, "typeOfLocation", m.LocationOfGoodsType?.Code);
                    WriteNonEmptyTag(x, "qualifierOfIdentification", m.LocationOfGoodsQualifierOfIdentification?.Code);
                    WriteNonEmptyTag(x, "authorisationNumber", m.LocationOfGoodsAuthorisationNumber);
                    WriteNonEmptyTag(x, "UNLocode", m.LocationOfGoodsUN_LOCODE);
                    WriteNonEmptyTag(x, "streetAndNumber", v.StreetAndNumber);
                    WriteNonEmptyTag(x, "postcode", v.Postcode);
                    WriteNonEmptyTag(x, "city", v.City);
                    WriteNonEmptyTag(x, "country", v.Country);
                });
            Equipment(w, m.TransportEquipment);
            // At master level only supporting documents are sent; previous, transport and
            // additional reference lists are passed as null.
            Documents(w, m.SupportingDocument, null, null, null);
            Information(w, m.AdditionalInformation);
            // Goods items are written in ascending GoodsItemNumber order, whatever order the
            // collection holds.
            foreach (var i in m.ConsignmentItem.OrderBy(i => i.GoodsItemNumber))
                Item(w, i.GoodsItemNumber, i.DescriptionOfGoods, i.CUSCode, i.CommodityCode, i.GrossMass, i.Packaging, i.PreviousDocument, i.SupportingDocument, i.AdditionalReference, i.AdditionalInformation, i.AdditionalSupplyChainActor);
            // House consignments are written in ascending HouseConsignmentNumber order, each with
            // its own goods items sorted the same way.
            foreach (var h in m.HouseConsignment.OrderBy(h => h.HouseConsignmentNumber))
                SerializeComplexType(w, h, "houseConsignment", (x, v) =>
                {
                    WriteTag(x, "sequenceNumber", v.HouseConsignmentNumber);
                    WriteNonEmptyTag(x, "referenceNumberUCR", v.ReferenceNumberUCR);
                    WriteTag(x, "grossMass", v.TotalGrossMass);
                    Entity(x, "consignor", v.Consignor);
                    Entity(x, "consignee", v.Consignee);
                    Entity(x, "notifyParty", v.NotifyParty);
                    Actors(x, v.AdditionalSupplyChainActor);
                    Equipment(x, v.TransportEquipment);
                    // House consignments carry all four document kinds.
                    Documents(x, v.SupportingDocument, v.PreviousDocument, v.TransportDocument, v.AdditionalReference);
                    Information(x, v.AdditionalInformation);
                    foreach (var i in v.ConsignmentItem.OrderBy(i => i.GoodsItemNumber))
                        Item(x, i.GoodsItemNumber, i.DescriptionOfGoods, i.CUSCode, i.CommodityCode, i.GrossMass, i.Packaging, i.PreviousDocument, i.SupportingDocument, i.AdditionalReference, i.AdditionalInformation, i.AdditionalSupplyChainActor);
                });
            w.WriteEndElement();
        }

        static void Item(XmlWriter w, int number, string description, string cus, TARICGoodsNomenclature cn, decimal grossMass, IEnumerable<PNTSPackaging> packaging,
            IEnumerable<PNTSPreviousDocument> previous, IEnumerable<PNTSSupportingDocument> supporting, IEnumerable<PNTSAdditionalReference> references,
            IEnumerable<PNTSAdditionalInformation> information, IEnumerable<PNTSAdditionalSupplyChainActor> actors)
        {
            w.WriteStartElement("goodsItem");
            WriteTag(w, "goodsItemNumber", number);
            w.WriteStartElement("commodity");
            WriteNonEmptyTag(w, "descriptionOfGoods", description);
            WriteNonEmptyTag(w, "CUSCode", cus);
            // A blank or missing commodity code writes no commodityCode element.
            if (!string.IsNullOrWhiteSpace(cn?.CommodityCode))
                SerializeComplexType(w, cn.CommodityCode, "commodityCode", (x, c) =>
                {
                    // The first six characters are the HS subheading and the next up to two the CN
                    // code: "8471300000" gives "847130" and "00", "8471301" gives "847130" and
                    // "1", and "8471" gives "8471" and null.
                    WriteTag(x, "harmonizedSystemSubHeadingCode", c.Substring(0, Math.Min(6, c.Length)));
                    WriteNonEmptyTag(x, "combinedNomenclatureCode", c.Length > 6 ? c.Substring(6, Math.Min(2, c.Length - 6)) : null);
                });
            WriteTag(w, "grossMass", grossMass);
            w.WriteEndElement();
            // The packaging collection must not be null; each entry becomes one packaging element.
            foreach (var p in packaging)
                SerializeComplexType(w, p, "packaging", (x, v) =>
                {
                    WriteNonEmptyTag(x, "typeOfPackages", v.TypeOfPackages?.Code);
                    WriteTag(x, "numberOfPackages", v.NumberOfPackages);
                    WriteNonEmptyTag(x, "shippingMarks", v.ShippingMarks);
                });
            // Items get no transport documents.
            Documents(w, supporting, previous, null, references);
            Information(w, information);
            Actors(w, actors);
            w.WriteEndElement();
        }

        static void Documents(XmlWriter w, IEnumerable<PNTSSupportingDocument> supporting, IEnumerable<PNTSPreviousDocument> previous, IEnumerable<PNTSTransportDocument> transport, IEnumerable<PNTSAdditionalReference> references)
        {
            // Element order is previous, supporting, transport, additional reference, regardless
            // of argument order; a null list writes nothing.
            int seq = 1;
            foreach (var p in previous ?? Enumerable.Empty<PNTSPreviousDocument>())
                Document(w, "previousDocument", seq++, p.Type?.Code, p.ReferenceNumber);
            // Numbering restarts for each document kind: two previous and one supporting document
            // are numbered 1, 2 and 1.
            seq = 1;
            foreach (var s in supporting ?? Enumerable.Empty<PNTSSupportingDocument>())
                Document(w, "supportingDocument", seq++, s.Type?.Code, s.ReferenceNumber);
            seq = 1;
            foreach (var t in transport ?? Enumerable.Empty<PNTSTransportDocument>())
                Document(w, "transportDocument", seq++, t.Type?.Code, t.ReferenceNumber);
            seq = 1;
            foreach (var r in references ?? Enumerable.Empty<PNTSAdditionalReference>())
                Document(w, "additionalReference", seq++, r.Type?.Code, r.ReferenceNumber);
        }

        static void Document(XmlWriter w, string tag, int seq, string type, string reference)
        {
            w.WriteStartElement(tag);
            WriteTag(w, "sequenceNumber", seq);
            WriteNonEmptyTag(w, "type", type);
            WriteNonEmptyTag(w, "referenceNumber", reference);
            w.WriteEndElement();
        }

        static void Information(XmlWriter w, IEnumerable<PNTSAdditionalInformation> information)
        {
            int seq = 1;
            // Information must not be null; entries are numbered from 1 in collection order.
            foreach (var i in information)
            {
                w.WriteStartElement("additionalInformation");
                WriteTag(w, "sequenceNumber", seq++);
                WriteNonEmptyTag(w, "code", i.Code?.Code);
                WriteNonEmptyTag(w, "text", i.Text);
                w.WriteEndElement();
            }
        }

        static void Actors(XmlWriter w, IEnumerable<PNTSAdditionalSupplyChainActor> actors)
        {
            // Actors must not be null; each actor is reduced to its EORI and role code.
            foreach (var a in actors)
                SerializeNonEmptyComplexType(w, new IETSAdditionalSupplyChainActorType(a.Actor?.EORI, a.Role?.Code), "additionalSupplyChainActor", (x, v) =>
                {
                    WriteNonEmptyTag(x, "role", v.Role);
                    WriteNonEmptyTag(x, "identificationNumber", v.IdentificationNumber);
                });
        }

        static void Equipment(XmlWriter w, IEnumerable<PNTSTransportEquipment> equipment)
        {
            // Equipment must not be null; entries are numbered from 1 in collection order.
            int seq = 1;
            foreach (var e in equipment)
            {
                w.WriteStartElement("transportEquipment");
                WriteTag(w, "sequenceNumber", seq++);
                WriteNonEmptyTag(w, "containerIdentificationNumber", e.ContainerIdentificationNumber);
                WriteNonEmptyTag(w, "containerPackedStatus", e.ContainerPackedStatus);
                w.WriteEndElement();
            }
        }

        static void Office(XmlWriter w, string tag, CustomsOffice office)
        {
            // A missing office or a blank reference number writes nothing, so the element is left
            // out rather than written empty.
            if (!string.IsNullOrWhiteSpace(office?.ReferenceNumber))
                SerializeComplexType(w, office.ReferenceNumber, tag, (x, v) => WriteTag(x, "referenceNumber", v));
        }

        static void Parties(XmlWriter w, PNTSHeader d)
        {
            Entity(w, "declarant", d.Declarant);
            // The representative status sits between the declarant and the representative in the
            // output.
            WriteNonEmptyTag(w, "representativeStatus", d.RepresentativeStatus?.Code);
            Entity(w, "representative", d.Representative);
        }

        /// <summary>A party as EntityType: its EORI, name and address (IETSAddressType).</summary>
        static void Entity(XmlWriter w, string tag, Party p)
        {
            // A missing party writes nothing.
            if (p == null)
                return;
            // Only the street name, building number, postal zone, city and country code are
            // carried into the address; the remaining address fields are null.
            var e = new EntityType(p.EORI, p.Name, new IETSAddressType(p.StreetName, null, p.BuildingNumber, null, null, p.PostalZone, p.CityName, p.Country?.a2Code));
            SerializeNonEmptyComplexType(w, e, tag, (x, v) =>
            {
                WriteNonEmptyTag(x, "identificationNumber", v.IdentificationNumber);
                WriteNonEmptyTag(x, "name", v.Name);
                SerializeNonEmptyComplexType(x, v.Address, "address", (y, a) =>
                {
                    // Joins street and number with one space, skipping blank parts: "Street" and
                    // "12" give "Street 12", "12" alone gives "12", and two blanks give an empty
                    // string.
                    WriteNonEmptyTag(y, "streetAndNumber", string.Join(" ", new[] { a.StreetNameLine1, a.Number }.Where(s => !string.IsNullOrWhiteSpace(s))));
                    WriteNonEmptyTag(y, "postcode", a.Postcode);
                    WriteNonEmptyTag(y, "city", a.City);
                    WriteNonEmptyTag(y, "country", a.Country);
                });
            });
        }
    }
}
