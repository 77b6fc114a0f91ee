/*
 * Builds the XML for the HRAIS2 H1-H5 import messages and the GS001A upload notice, and returns
 * each one as a rewound in-memory stream. Each public SerializeTo method picks what goes into the
 * body. Envelope wraps that body in the G2B header and footer for the current company. Message
 * adds the message element and its TechnicalHeader. Write owns the XmlWriter and the stream. The
 * shared parts (BusinessHeader, Party, Guarantees and the goods shipment and item writers) all
 * write into the one writer passed down, so the order of calls is the order of elements in the
 * output.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using lit.Module.BusinessObjects;

namespace lit.Module.Generators
{
    /// <summary>
    /// Message generator for the HRAIS2 H1-H5 import messages (CC413/414/415/423/432/446H15A) and
    /// the GS001A upload notice. Each message is written in the G2B envelope, except the _bare
    /// form, which is the message alone as it is uploaded.
    /// </summary>
    public class HRAIS2H1H5MessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// Namespaces and prefix data handed to the G2B header writer; recipient is written both in
        /// the envelope and in every TechnicalHeader, so the two always agree.
        /// </summary>
        const string b2gns = @"http://www.carina.hr/b2g/v1.0.0#";
        const string dsns = @"http://www.w3.org/2000/09/xmldsig#";
        const string comment = @"CYRILIO d.o.o. - lit ";
        const string recipient = "NAIA2.HR";

        /// <summary>
        /// CC413H15A and CC415H15A share one layout; msgtypetxt selects the extra amendment fields,
        /// and any other value gets only the LRN and the declaration types.
        /// </summary>
        public static MemoryStream SerializeToCC415_413H15A(string msgtypetxt, IE413_415Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("h15", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                BusinessHeader(w, d, () =>
                {
                    WriteNonEmptyTag(w, "LRN", d.LRN);
                    // The registration number and MRN go only into the CC413 form.
                    if (msgtypetxt == "CC413H15A")
                    {
                        WriteNonEmptyTag(w, "CustomsRegistrationNumber", d.CustomsRegistrationNumber);
                        WriteNonEmptyTag(w, "MRN", d.MRN);
                    }
                    WriteNonEmptyTag(w, "DeclarationType", d.DeclarationType?.Code);
                    WriteNonEmptyTag(w, "AdditionalDeclarationType", d.AdditionalDeclarationType?.Code);
                    if (msgtypetxt == "CC413H15A")
                    {
                        // AmmendmentCode and Remarks go only into the CC413 form.
                        WriteNonEmptyTag(w, "AmendmentCode", data.AmmendmentCode?.Code);
                        WriteNonEmptyTag(w, "Remarks", data.Remarks);
                    }
                });
                // The single GoodsShipment is merged with the collection so that a shipment held
                // in both places is written once. Nulls are dropped, and shipments are written in
                // ascending DeclarationGoodsShipmentNumber order.
                foreach (var gs in d.HRAIS2H1H5GoodsShipments.Union(new[] { d.GoodsShipment }).Where(x => x != null).Distinct().OrderBy(x => x.DeclarationGoodsShipmentNumber))
                    SerializeComplexType(w, gs, "GoodsShipment", SerializeGoodsShipment);
            });
        }

        public static MemoryStream SerializeToCC414H15A(string msgtypetxt, IE414Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("h15", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                w.WriteStartElement("ImportOperation");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "CustomsRegistrationNumber", d.CustomsRegistrationNumber);
                WriteNonEmptyTag(w, "MRN", d.MRN);
                // The request time is formatted without a time zone or fraction, e.g.
                // 2023-04-05T14:03:09 style.
                WriteNonEmptyTag(w, "InvalidationRequestDateAndTime", data.InvalidationRequestDateAndTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                WriteNonEmptyTag(w, "InvalidationReason", data.InvalidationReason);
                // The boolean is sent as the digit 1 or 0, not as true/false.
                WriteTag(w, "InvalidationInitiatedByDeclarant", data.InvalidationInitiatedByDeclarant ? "1" : "0");
                w.WriteEndElement();
                // An empty string rather than null is passed when there is no customs office, so
                // the CustomsOffice wrapper is still handed to SerializeComplexType.
                SerializeComplexType(w, d.CustomsOffice?.ReferenceNumber ?? "", "CustomsOffice", (x, v) => WriteNonEmptyTag(x, "ReferenceNumber", v));
                Party(w, "Declarant", d.Declarant);
                Party(w, "Representative", d.Representative);
            });
        }

        public static MemoryStream SerializeToCC423H15A(string msgtypetxt, IE423Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("h15", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                w.WriteStartElement("ImportOperation");
                // The MRN carried in the request data takes precedence over the declaration's MRN.
                WriteNonEmptyTag(w, "MRN", data.MRN ?? d.MRN);
                WriteNonEmptyTag(w, "MethodOfPayment", data.MethodOfPayment?.Code);
                w.WriteEndElement();
                Guarantees(w, data.Guarantee);
                // A null DeferredPayment array is treated as empty, the same as Guarantees does
                // for guarantees.
                foreach (var dp in data.DeferredPayment ?? new HRAIS2H1H5DeferredPayment[0])
                    SerializeComplexType(w, dp, "DeferredPayment", (x, v) => WriteNonEmptyTag(x, "DeferredPayment", v.DeferredPayment?.Code));
                Party(w, "Declarant", d.Declarant);
                Party(w, "Representative", d.Representative);
            });
        }

        public static MemoryStream SerializeToCC432H15A(string msgtypetxt, IE432Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Envelope("h15", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                // ImportOperation here carries only the LRN, taken from the request data first and
                // from the declaration otherwise.
                SerializeComplexType(w, data.LRN ?? d.LRN, "ImportOperation", (x, v) => WriteNonEmptyTag(x, "LRN", v));
                Party(w, "Declarant", d.Declarant);
                Party(w, "Representative", d.Representative);
            });
        }

        /// <summary>
        /// The CC446H15A as it is uploaded: the message element alone, with the attached documents
        /// embedded as base64.
        /// </summary>
        public static MemoryStream SerializeToCC446H15A_bare(string msgtypetxt, IE446Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // No envelope is written: Write is called with Message directly, and the message type
            // is fixed to CC446H15A whatever msgtypetxt holds.
            return Write(w => Message(w, "h15", "CC446H15A", data.MessageSender, TraderMsgId, () =>
            {
                w.WriteStartElement("ImportOperation");
                WriteNonEmptyTag(w, "LRN", data.LRN ?? d.LRN);
                WriteNonEmptyTag(w, "MRN", data.MRN ?? d.MRN);
                WriteTag(w, "DocumentsAvailable", data.DocumentsAvailable ? "1" : "0");
                w.WriteEndElement();
                Party(w, "Declarant", d.Declarant);
                Party(w, "Representative", d.Representative);
                // Sequence numbers start at 1 and count every attached document in list order,
                // including documents that have no content.
                int seq = 1;
                foreach (var doc in data.AttachedDocuments ?? new HRAIS2H1H5AttachedDocument[0])
                {
                    w.WriteStartElement("AttachedDocument");
                    WriteTag(w, "SequenceNumber", (seq++).ToString());
                    WriteNonEmptyTag(w, "Type", doc.Type?.Code);
                    WriteNonEmptyTag(w, "Description", doc.Description);
                    WriteNonEmptyTag(w, "FileType", doc.FileType);
                    // An explicit DocumentImage wins over the linked document's Content. When both
                    // are null, the DocumentImage element is left out but the rest of the
                    // AttachedDocument is still written.
                    byte[] content = doc.DocumentImage ?? doc.Document?.Content;
                    if (content != null)
                        WriteTag(w, "DocumentImage", Convert.ToBase64String(content));
                    w.WriteEndElement();
                }
            }));
        }

        /// <summary>
        /// The GS001A notice that ties an uploaded message (its uri and base64 content) to the
        /// declaration, with the upload headers it was sent with.
        /// </summary>
        public static MemoryStream SerializeToGS001A(string msgtypetxt, GS001Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            // Local lookup into the upload headers: it yields null when there is no header
            // dictionary or the key is missing.
            string hdr(string k) => data.xhdr != null && data.xhdr.TryGetValue(k, out var v) ? v : null;
            // No message sender is passed for the notice, unlike the H15 messages, which use
            // data.MessageSender.
            return Envelope("h15", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, null, w =>
            {
                WriteNonEmptyTag(w, "DocumentType", hdr("X-CURH-G2B-DocumentType"));
                // The TraderMsgId header wins. The method's TraderMsgId argument is used only when
                // the header is absent.
                WriteNonEmptyTag(w, "TraderMsgId", hdr("X-CURH-G2B-TraderMsgId") ?? TraderMsgId);
                WriteNonEmptyTag(w, "Description", hdr("X-CURH-G2B-Description"));
                WriteNonEmptyTag(w, "Uri", data.uri);
                WriteNonEmptyTag(w, "Hash", data.hash);
            });
        }

        #region envelope and parts
        /// <summary>
        /// The writer is disposed before the stream is rewound, so all buffered output has reached
        /// the stream. XmlWriter.Create leaves the stream open by default, so the caller reads from
        /// position 0 and must dispose it.
        /// </summary>
        internal static MemoryStream Write(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            // UTF-8 without a byte order mark, indented.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(ms, settings))
                body(writer);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// The message in the G2B envelope of the current company; the envelope content names the
        /// LRN, or the declaration Oid while it has none. Shared by the I1 and I2 generators.
        /// </summary>
        internal static MemoryStream Envelope(string family, string msgtype, string lrn, Guid oid, string DelegatorId, string TraderMsgId, string sender, Action<XmlWriter> body)
        {
            // The envelope sender id comes from the current user's company NatId, so this depends
            // on a current business environment being set when it is called.
            string envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;
            // Example: with an LRN of "23HR000001" the envelope content is that LRN; with a null
            // or empty LRN it is the declaration Oid in its default Guid form.
            string content = string.IsNullOrEmpty(lrn) ? oid.ToString() : lrn;
            return Write(w =>
            {
                SerializeG2BMessageHeader(b2gns, dsns, "b2g", comment, envelopId, DelegatorId, TraderMsgId, recipient,
                    msgtype + "-MSG.HRAIS2", "application/xml", content, w);
                // Header, message and footer are written in this order into the same writer, so
                // the message sits between the header and the footer.
                Message(w, family, msgtype, sender, TraderMsgId, () => body(w));
                SerializeG2BMessageFooter(w);
            });
        }

        /// <summary>The message element (namespace named after the message) with its technical header.</summary>
        internal static void Message(XmlWriter w, string family, string msgtype, string sender, string TraderMsgId, Action body)
        {
            // One timestamp is read once and reused, so the date, time and fallback identification
            // all describe the same instant.
            DateTime now = DateTime.Now;
            // The element namespace ends with the family and the lower-cased type, e.g. family h15
            // and CC415H15A give a namespace ending in /h15/cc415h15a.
            w.WriteStartElement(msgtype, "http://apisit.hr/b46/hrais2/" + family + "/" + msgtype.ToLowerInvariant());
            w.WriteStartElement("TechnicalHeader");
            WriteNonEmptyTag(w, "MessageSender", sender);
            WriteTag(w, "MessageRecipient", recipient);
            WriteTag(w, "DateOfPreparation", now.ToString("yyyy-MM-dd"));
            WriteTag(w, "TimeOfPreparation", now.ToString("HH:mm:ss"));
            // Without a TraderMsgId the identification falls back to the timestamp to the second,
            // so two such messages built in the same second get the same identification.
            WriteTag(w, "MessageIdentification", string.IsNullOrEmpty(TraderMsgId) ? now.ToString("yyyyMMddHHmmss") : TraderMsgId);
            WriteTag(w, "MessageType", msgtype);
            w.WriteEndElement();
            // The body runs after TechnicalHeader is closed and before the message element is
            // closed, so its elements become siblings of the header.
            body();
            w.WriteEndElement();
        }

        /// <summary>
        /// importOperation writes the children of the ImportOperation element; the rest of the
        /// header is written around it in a fixed order.
        /// </summary>
        static void BusinessHeader(XmlWriter w, HRAIS2H1H5Header d, Action importOperation)
        {
            w.WriteStartElement("BusinessHeader");
            WriteNonEmptyTag(w, "DataSet", d.DataSet?.Code);
            w.WriteStartElement("ImportOperation");
            importOperation();
            w.WriteEndElement();
            foreach (var a in d.Authorisation)
                SerializeComplexType(w, a, "Authorisation", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                    WriteNonEmptyTag(x, "HolderOfTheAuthorisation", v.HolderOfTheAuthorisation?.EORI);
                });
            WriteNonEmptyTag(w, "CustomsOffice", d.CustomsOffice?.ReferenceNumber);
            if (d.SupervisingCustomsOffice != null)
                SerializeComplexType(w, d.SupervisingCustomsOffice.ReferenceNumber, "SupervisingCustomsOffice", (x, v) => WriteNonEmptyTag(x, "ReferenceNumber", v));
            Party(w, "Importer", d.Importer);
            Party(w, "Declarant", d.Declarant);
            // Only the EORI of the person paying duty is sent, under IdentificationNumber.
            if (d.PersonPayingCustomsDuty != null)
                SerializeComplexType(w, d.PersonPayingCustomsDuty.EORI, "PersonPayingCustomsDuty", (x, v) => WriteNonEmptyTag(x, "IdentificationNumber", v));
            if (d.Representative != null)
                SerializeComplexType(w, d.Representative, "Representative", (x, v) =>
                {
                    WriteNonEmptyTag(x, "IdentificationNumber", v.EORI);
                    // The status comes from the header's RepresentativeStatus, not from the
                    // representative party.
                    WriteNonEmptyTag(x, "Status", d.RepresentativeStatus?.Code);
                });
            // The guarantees list is copied to an array so that the same Guarantees helper serves
            // both this header and the CC423 request data.
            Guarantees(w, d.Guarantee.ToArray());
            foreach (var dp in d.DeferredPayment)
                SerializeComplexType(w, dp, "DeferredPayment", (x, v) => WriteNonEmptyTag(x, "DeferredPayment", v.DeferredPayment?.Code));
            w.WriteEndElement();
        }

        static void Guarantees(XmlWriter w, HRAIS2H1H5Guarantee[] guarantees)
        {
            // A null array writes no Guarantee elements.
            foreach (var g in guarantees ?? new HRAIS2H1H5Guarantee[0])
                SerializeComplexType(w, g, "Guarantee", (x, v) =>
                {
                    WriteNonEmptyTag(x, "GuaranteeType", v.Guarantee?.GuaranteeType);
                    WriteNonEmptyTag(x, "GRN", v.Guarantee?.GRN);
                });
        }

        internal static void Party(XmlWriter w, string tag, Party p)
        {
            if (p == null) return;
            SerializeComplexType(w, p, tag, (x, v) =>
            {
                // The EORI is used when it has text; a null, empty or whitespace EORI falls back
                // to NatId.
                WriteNonEmptyTag(x, "IdentificationNumber", string.IsNullOrWhiteSpace(v.EORI) ? v.NatId : v.EORI);
                WriteNonEmptyTag(x, "Name", v.Name);
                // The Address wrapper is opened and closed on every party, so its four fields
                // always sit inside one Address element.
                w.WriteStartElement("Address");
                WriteNonEmptyTag(x, "StreetAndNumber", v.StreetName);
                WriteNonEmptyTag(x, "Postcode", v.PostalZone);
                WriteNonEmptyTag(x, "City", v.CityName);
                WriteNonEmptyTag(x, "Country", v.Country?.a2Code);
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// Invariant culture keeps a dot as separator. Amount always shows two decimals (1234.5
        /// gives "1234.50"). Mass shows up to three and drops trailing zeros (12.34567 gives
        /// "12.346", 10 gives "10").
        /// </summary>
        internal static string Amount(decimal v) => v.ToString("0.00", CultureInfo.InvariantCulture);
        internal static string Mass(double v) => v.ToString("0.###", CultureInfo.InvariantCulture);

        static void SerializeGoodsShipment(XmlWriter w, HRAIS2H1H5GoodsShipment gs)
        {
            WriteTag(w, "DeclarationGoodsShipmentNumber", gs.DeclarationGoodsShipmentNumber.ToString());
            WriteTag(w, "TotalAmountInvoiced", Amount(gs.TotalAmountInvoiced));
            WriteNonEmptyTag(w, "InvoiceCurrency", gs.InvoiceCurrency?.a3Code);
            Party(w, "Buyer", gs.Buyer);
            Party(w, "Seller", gs.Seller);
            Party(w, "Exporter", gs.Exporter);
            // DeliveryTerms is written only when there is an Incoterm code. It passes the shipment
            // itself, since the code and location are both fields of the shipment.
            if (gs.DeliveryTermsCode != null)
                SerializeComplexType(w, gs, "DeliveryTerms", (x, v) =>
                {
                    WriteNonEmptyTag(x, "IncotermCode", v.DeliveryTermsCode.Code);
                    WriteNonEmptyTag(x, "Location", v.DeliveryTermsLocation);
                });
            if (gs.CountryOfDispatch != null)
                SerializeComplexType(w, gs.CountryOfDispatch.a2Code, "CountryOfDispatch", (x, v) => WriteNonEmptyTag(x, "Country", v));
            if (gs.CountryOfDestination != null)
                SerializeComplexType(w, gs.CountryOfDestination.a2Code, "Destination", (x, v) => WriteNonEmptyTag(x, "Country", v));
            foreach (var pd in gs.PreviousDocument)
                SerializeComplexType(w, pd, "PreviousDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            foreach (var sd in gs.SupportingDocument)
                SerializeComplexType(w, sd, "SupportingDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            foreach (var ad in gs.AdditionsAndDeductions)
                SerializeComplexType(w, ad, "AdditionsAndDeductions", (x, v) =>
                {
                    WriteNonEmptyTag(x, "Code", v.Code?.Code);
                    WriteTag(x, "Amount", Amount(v.Amount));
                });
            // Consignment is always written. The gross mass is converted to double so that it goes
            // through the same Mass formatting as the items.
            SerializeComplexType(w, gs.GrossMass, "Consignment", (x, v) => WriteTag(x, "GrossMass", Mass((double)v)));
            // Item numbers are trimmed and left-padded to five characters so that text order
            // matches numeric order. For example, "2" becomes "    2" and sorts before "   10",
            // because a space sorts before a digit. A null number gives a null key.
            foreach (var item in gs.GoodsShipmentItem.OrderBy(x => x.DeclarationGoodsItemNumber?.Trim().PadLeft(5)))
                SerializeComplexType(w, item, "GoodsShipmentItem", SerializeGoodsShipmentItem);
        }

        static void SerializeGoodsShipmentItem(XmlWriter w, HRAIS2H1H5GoodsShipmentItem item)
        {
            WriteNonEmptyTag(w, "DeclarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
            WriteNonEmptyTag(w, "NatureOfTransaction", item.NatureOfTransaction?.Code);
            // Item-level authorisations carry only number and type, without the holder that the
            // header-level ones add.
            foreach (var a in item.Authorisation)
                SerializeComplexType(w, a, "Authorisation", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            w.WriteStartElement("Procedure");
            WriteNonEmptyTag(w, "RequestedProcedure", item.RequestedProcedure?.Code);
            WriteNonEmptyTag(w, "PreviousProcedure", item.PreviousProcedure?.Code);
            foreach (var ap in item.AdditionalProcedure)
                WriteNonEmptyTag(w, "AdditionalProcedure", ap.Procedure?.Code);
            w.WriteEndElement();
            w.WriteStartElement("Origin");
            WriteNonEmptyTag(w, "CountryOfOrigin", item.CountryOfOrigin?.a2Code);
            WriteNonEmptyTag(w, "CountryOfPreferentialOrigin", item.CountryOfPreferentialOrigin?.a2Code);
            w.WriteEndElement();
            w.WriteStartElement("Commodity");
            WriteNonEmptyTag(w, "DescriptionOfGoods", item.DescriptionOfGoods);
            WriteNonEmptyTag(w, "CUSCode", item.CUSCode);
            // A missing commodity code becomes an empty string, so the length test below skips it
            // instead of failing.
            string code = item.CommodityCode?.goodsNomenclatureCode ?? "";
            // Only codes of at least ten characters are split, and then only the first ten are
            // used. For example, 8471300000 gives 847130, 00 and 00. Shorter codes omit
            // CommodityCode entirely, and with it the TARIC and national additional codes.
            if (code.Length >= 10)
            {
                w.WriteStartElement("CommodityCode");
                WriteTag(w, "HarmonizedSystemSubHeadingCode", code.Substring(0, 6));
                WriteTag(w, "CombinedNomenclatureCode", code.Substring(6, 2));
                WriteTag(w, "TARICCode", code.Substring(8, 2));
                // Additional codes whose Code reference is null are skipped rather than written
                // empty.
                foreach (var t in item.TARICAdditionalCode.Where(x => x.Code != null))
                    WriteTag(w, "TARICAdditionalCode", t.Code.Code);
                foreach (var n in item.NationalAdditionalCode.Where(x => x.Code != null))
                    WriteTag(w, "NationalAdditionalCode", n.Code.Code);
                w.WriteEndElement();
            }
            // GoodsMeasure and InvoiceLine are written while Commodity is still open, so they end
            // up nested inside Commodity.
            w.WriteStartElement("GoodsMeasure");
            WriteTag(w, "GrossMass", Mass(item.GrossMass));
            WriteTag(w, "NetMass", Mass(item.NetMass));
            WriteNonEmptyTag(w, "SupplementaryUnits", item.SupplementaryUnits);
            w.WriteEndElement();
            SerializeComplexType(w, item.ItemAmountInvoiced, "InvoiceLine", (x, v) => WriteTag(x, "ItemAmountInvoiced", Amount(v)));
            // Closes the Commodity element opened above; Packaging and the documents that follow
            // are children of the item again.
            w.WriteEndElement();
            foreach (var p in item.Packaging)
                SerializeComplexType(w, p, "Packaging", (x, v) =>
                {
                    WriteNonEmptyTag(x, "TypeOfPackages", v.TypeOfPackages?.Code);
                    WriteTag(x, "NumberOfPackages", v.NumberOfPackages.ToString());
                    WriteNonEmptyTag(x, "ShippingMarks", v.ShippingMarks);
                });
            foreach (var pd in item.PreviousDocument)
                SerializeComplexType(w, pd, "PreviousDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            foreach (var sd in item.SupportingDocument)
                SerializeComplexType(w, sd, "SupportingDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            foreach (var ai in item.AdditionalInformation)
                SerializeComplexType(w, ai, "AdditionalInformation", (x, v) =>
                {
                    WriteNonEmptyTag(x, "Code", v.Code?.Code);
                    WriteNonEmptyTag(x, "Text", v.Text);
                });
            // ValuationAdjustment is written only for a non-zero statistical value, so a value of
            // exactly 0 leaves the element out.
            if (item.StatisticalValue != 0)
                SerializeComplexType(w, item.StatisticalValue, "ValuationAdjustment", (x, v) => WriteTag(x, "StatisticalValue", Amount(v)));
        }
        #endregion
    }
}
