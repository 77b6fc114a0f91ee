// Stand-in: local replacement of FINA's two e-invoice SOAP services, the PKI service (echo, send an
// outgoing invoice, send for e-reporting, outgoing invoice status) and the e-invoice web service
// (echo, incoming/outgoing invoice lists and invoices, status changes, receiver list). It checks
// the UBL signature of what is sent, stores the invoices per supplier and buyer with an id and a
// status history, and answers from that store. Acknowledgement code 10 = accepted, 90 = message
// not valid. Both services share one address; the body's root element names the operation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Fina.B2B.Invoice;
using PKI = Fina.B2B.PKI;

namespace lit.Servers
{
    public class FinaServer : LocalServer
    {
        public override string Name => "fina";
        public override int DefaultPort => 18081;

        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        class Invoice
        {
            public int Id;
            public string Supplier, Buyer, SupplierInvoiceID, SupplierCompanyID;
            public DateTime Timestamp, IssueDate;
            public byte[] Document, Pdf;
            public bool CreditNote, Reporting;
            public List<(string Code, DateTime At)> Statuses = new List<(string, DateTime)>();
            public string Status => Statuses.Last().Code;
        }

        readonly List<Invoice> invoices = new List<Invoice>();
        /// <summary>Each outgoing invoice status change taken: the invoice id, the status and the payment date the message carried.</summary>
        public readonly List<(string InvoiceID, string Status, DateTime PayedDate)> OutgoingStatusChanges = new List<(string, string, DateTime)>();

        protected override void Handle(HttpListenerContext ctx)
        {
            ctx.Response.KeepAlive = false;   // a kept-alive connection's next request is at times never read here
            var body = XElement.Parse(ReadText(ctx.Request)).Elements(XName.Get("Body", SoapNs)).Single().Elements().First();
            object reply;
            lock (invoices) reply = Answer(body);
            var text = new StringBuilder();
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                w.WriteStartElement("s", "Body", SoapNs);
                if (reply != null)
                    new XmlSerializer(reply.GetType()).Serialize(w, reply);
                else
                {
                    w.WriteStartElement("s", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "s:Client");
                    w.WriteElementString("faultstring", "Operation not served: " + body.Name.LocalName);
                    w.WriteEndElement();
                }
            }
            Reply(ctx, reply != null ? 200 : 500, "text/xml", text.ToString());
        }

        static T Read<T>(XElement e) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(e.ToString()));

        static MessageAckType Ack(string missing) => missing == null
            ? new MessageAckType { AckStatusCode = 10, AckStatusText = "Message accepted" }
            : new MessageAckType { AckStatusCode = 90, AckStatusText = missing };

        static PKI.MessageAckType PkiAck(string missing) { var a = Ack(missing); return new PKI.MessageAckType { AckStatusCode = a.AckStatusCode, AckStatusText = a.AckStatusText }; }

        static string Missing(string id, string what) => string.IsNullOrEmpty(id) ? what + " is missing" : null;

        object Answer(XElement body)
        {
            switch (body.Name.LocalName)
            {
                case "EchoMsg":
                    {
                        var m = Read<PKI.EchoMsg>(body);
                        return new PKI.EchoAckMsg { MessageAck = PkiAck(Missing(m.HeaderSupplier?.SupplierID, "SupplierID")), EchoData = m.Data?.EchoData };
                    }
                case "EchoBuyerMsg":
                    {
                        var m = Read<EchoBuyerMsg>(body);
                        return new EchoBuyerAckMsg { MessageAck = Ack(Missing(m.HeaderBuyer?.BuyerID, "BuyerID")), EchoData = m.Data?.EchoData };
                    }
                case "SendB2BOutgoingInvoiceMsg":
                    {
                        var m = Read<PKI.SendB2BOutgoingInvoiceMsg>(body);
                        var e = m.Data?.B2BOutgoingInvoiceEnvelope;
                        var ack = new PKI.SendB2BOutgoingInvoiceAckMsg { MessageAck = PkiAck(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? Missing(e?.BuyerID, "BuyerID") ?? Missing(e?.SupplierInvoiceID, "SupplierInvoiceID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        var error = Store(m.HeaderSupplier.SupplierID, e.BuyerID, e.SupplierInvoiceID, e.Item, false, out var invoice);
                        ack.B2BOutgoingInvoiceEnvelope = new PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelope
                        {
                            B2BOutgoingInvoiceProcessing = new PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing
                            {
                                Item = error == null
                                    ? new PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice { InvoiceID = invoice.Id.ToString(), InvoiceTimestamp = invoice.Timestamp }
                                    : (object)new PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice { ErrorCode = error.Item1, ErrorMessage = error.Item2 }
                            }
                        };
                        return ack;
                    }
                case "SendB2BOutgoingInvoiceReportingMsg":
                    {
                        var m = Read<PKI.SendB2BOutgoingInvoiceReportingMsg>(body);
                        var e = m.Data?.B2BOutgoingInvoiceEnvelope;
                        var ack = new PKI.SendB2BOutgoingInvoiceReportingAckMsg { MessageAck = PkiAck(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? Missing(e?.SupplierInvoiceID, "SupplierInvoiceID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        var error = Store(m.HeaderSupplier.SupplierID, e.BuyerID, e.SupplierInvoiceID, e.Item, true, out var invoice);
                        ack.B2BOutgoingInvoiceEnvelope = new PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelope
                        {
                            B2BOutgoingInvoiceProcessing = new PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessing
                            {
                                Item = error == null
                                    ? new PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice { InvoiceID = invoice.Id.ToString(), InvoiceTimestamp = invoice.Timestamp }
                                    : (object)new PKI.SendB2BOutgoingInvoiceReportingAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice { ErrorCode = error.Item1, ErrorMessage = error.Item2 }
                            }
                        };
                        return ack;
                    }
                case "GetB2BOutgoingInvoiceStatusMsg":
                    {
                        var m = Read<PKI.GetB2BOutgoingInvoiceStatusMsg>(body);
                        var q = m.Data?.B2BOutgoingInvoiceStatus;
                        var ack = new PKI.GetB2BOutgoingInvoiceStatusAckMsg { MessageAck = PkiAck(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? Missing(q?.SupplierInvoiceID, "SupplierInvoiceID")) };
                        var i = invoices.FirstOrDefault(x => !x.Reporting && x.Supplier == m.HeaderSupplier?.SupplierID && x.SupplierInvoiceID == q?.SupplierInvoiceID && x.IssueDate.Year.ToString() == q?.InvoiceYear);
                        if (ack.MessageAck.AckStatusCode == 10 && i != null)
                            ack.B2BOutgoingInvoiceStatus = new PKI.GetB2BOutgoingInvoiceStatusAckMsgB2BOutgoingInvoiceStatus
                            {
                                SupplierID = i.Supplier, InvoiceID = i.Id.ToString(), SupplierInvoiceID = i.SupplierInvoiceID, InvoiceTimestamp = i.Timestamp,
                                DocumentStatus = i.Statuses.Select(s => new PKI.DocumentStatusType { StatusCode = (PKI.DocumentStatusTypeStatusCode)Enum.Parse(typeof(PKI.DocumentStatusTypeStatusCode), s.Code), StatusTimestamp = s.At }).ToArray()
                            };
                        return ack;
                    }
                case "GetB2BIncomingInvoiceListMsg":
                    {
                        var m = Read<GetB2BIncomingInvoiceListMsg>(body);
                        var ack = new GetB2BIncomingInvoiceListAckMsg { MessageAck = Ack(Missing(m.HeaderBuyer?.BuyerID, "BuyerID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        ack.Item = new GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList
                        {
                            B2BIncomingInvoice = invoices.Where(x => !x.Reporting && x.Buyer == m.HeaderBuyer.BuyerID && Matches(x, m.Data?.B2BIncomingInvoiceList?.Item))
                                .Select(x => new GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceListB2BIncomingInvoice
                                {
                                    InvoiceID = x.Id.ToString(), SupplierID = x.Supplier, SupplierCompanyID = x.SupplierCompanyID, SupplierInvoiceID = x.SupplierInvoiceID,
                                    InvoiceIssueDate = x.IssueDate, InvoiceTimestamp = x.Timestamp,
                                    InvoiceStatus = new InvoiceStatusType { StatusCode = (InvoiceStatusTypeStatusCode)Enum.Parse(typeof(InvoiceStatusTypeStatusCode), x.Status) }
                                }).ToArray()
                        };
                        return ack;
                    }
                case "GetB2BOutgoingInvoiceListMsg":
                    {
                        var m = Read<GetB2BOutgoingInvoiceListMsg>(body);
                        var ack = new GetB2BOutgoingInvoiceListAckMsg { MessageAck = Ack(Missing(m.HeaderSupplier?.SupplierID, "SupplierID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        ack.Item = new GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceList
                        {
                            B2BOutgoingInvoice = invoices.Where(x => !x.Reporting && x.Supplier == m.HeaderSupplier.SupplierID && Matches(x, m.Data?.B2BOutgoingInvoiceList?.Item))
                                .Select(x => new GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceListB2BOutgoingInvoice { InvoiceID = x.Id.ToString() }).ToArray()
                        };
                        return ack;
                    }
                case "GetB2BIncomingInvoiceMsg":
                    {
                        var m = Read<GetB2BIncomingInvoiceMsg>(body);
                        var id = m.Data?.B2BIncomingInvoice?.InvoiceID;
                        var ack = new GetB2BIncomingInvoiceAckMsg { MessageAck = Ack(Missing(m.HeaderBuyer?.BuyerID, "BuyerID") ?? Missing(id, "InvoiceID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        var i = invoices.FirstOrDefault(x => !x.Reporting && x.Buyer == m.HeaderBuyer.BuyerID && x.Id.ToString() == id);
                        ack.Item = i == null ? NotFound(id) : new GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice { IncomingInvoiceEnvelope = Envelope(i) };
                        return ack;
                    }
                case "GetB2BOutgoingInvoiceMsg":
                    {
                        var m = Read<GetB2BOutgoingInvoiceMsg>(body);
                        var id = m.Data?.B2BOutgoingInvoice?.InvoiceID;
                        var ack = new GetB2BOutgoingInvoiceAckMsg { MessageAck = Ack(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? Missing(id, "InvoiceID")) };
                        if (ack.MessageAck.AckStatusCode != 10) return ack;
                        var i = invoices.FirstOrDefault(x => !x.Reporting && x.Supplier == m.HeaderSupplier.SupplierID && x.Id.ToString() == id);
                        ack.Item = i == null ? NotFound(id) : new GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice { OutgoingInvoiceEnvelope = Envelope(i) };
                        return ack;
                    }
                case "ChangeB2BIncomingInvoiceStatusMsg":
                    {
                        var m = Read<ChangeB2BIncomingInvoiceStatusMsg>(body);
                        var s = m.Data?.B2BIncomingInvoiceStatus;
                        var i = invoices.FirstOrDefault(x => !x.Reporting && x.Buyer == m.HeaderBuyer?.BuyerID && x.Id.ToString() == s?.InvoiceID);
                        var ack = new ChangeB2BIncomingInvoiceStatusAckMsg { MessageAck = Ack(Missing(m.HeaderBuyer?.BuyerID, "BuyerID") ?? Missing(s?.InvoiceID, "InvoiceID") ?? (i == null ? "Invoice " + s.InvoiceID + " not found" : null)) };
                        if (ack.MessageAck.AckStatusCode == 10) i.Statuses.Add((s.InvoiceStatus.StatusCode.ToString(), DateTime.Now));
                        return ack;
                    }
                case "ChangeB2BOutgoingInvoiceStatusMsg":
                    {
                        var m = Read<ChangeB2BOutgoingInvoiceStatusMsg>(body);
                        var s = m.Data?.B2BOutgoingInvoiceStatus;
                        var id = s?.Item as string;
                        var i = invoices.FirstOrDefault(x => !x.Reporting && x.Supplier == m.HeaderSupplier?.SupplierID && x.Id.ToString() == id);
                        var ack = new ChangeB2BOutgoingInvoiceStatusAckMsg { MessageAck = Ack(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? Missing(id, "InvoiceID") ?? (i == null ? "Invoice " + id + " not found" : null)) };
                        if (ack.MessageAck.AckStatusCode == 10)
                        {
                            i.Statuses.Add((s.OutgoingInvoiceStatus.StatusCode.ToString(), DateTime.Now));
                            OutgoingStatusChanges.Add((id, s.OutgoingInvoiceStatus.StatusCode.ToString(), s.OutgoingInvoiceStatus.PayedDate));
                        }
                        return ack;
                    }
                case "GetReceiverListMsg" when body.Name.NamespaceName == "http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1":
                    {
                        var m = Read<GetReceiverListMsg>(body);
                        var oibs = m.Data?.ReceiverList?.Filter?.Items?.OfType<TextSearchType>().Where(t => t.SearchField == "OIB").Select(t => t.SearchValue).ToList();
                        var found = invoices.Where(x => !x.Reporting).SelectMany(x => new[] { x.Supplier, x.Buyer }).Distinct()
                            .Where(p => oibs == null || oibs.Count == 0 || oibs.Any(o => p == o || p.EndsWith(":" + o))).ToArray();
                        return new GetReceiverListAckMsg
                        {
                            MessageAck = Ack(Missing(m.HeaderSupplier?.SupplierID, "SupplierID") ?? (found.Length == 0 ? "No receiver found" : null)),
                            ReceiverList = found
                        };
                    }
            }
            return null;
        }

        /// <summary>A filter's date range bounds the time of receipt (a To of 0001-01-01 leaves it
        /// open); an id range runs from just above From up to To, as the connector asks id-1..id
        /// for one invoice.</summary>
        static bool Matches(Invoice x, object filter)
        {
            if (filter is GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceListInvoiceIDRange r)
                return x.Id > int.Parse(r.From) && x.Id <= int.Parse(r.To);
            foreach (var d in (filter as FilterType)?.Items?.OfType<DateRangeType>() ?? Enumerable.Empty<DateRangeType>())
                if (x.Timestamp < d.From || (d.To != DateTime.MinValue && x.Timestamp > d.To)) return false;
            return true;
        }

        static ErrorType NotFound(string id) => new ErrorType { ErrorCode = "40", ErrorMessage = "Invoice " + id + " not found" };

        static InvoiceEnvelopeType Envelope(Invoice i) => new InvoiceEnvelopeType
        {
            Item = i.Document,
            ItemElementName = i.CreditNote ? ItemChoiceType.CreditNoteEnvelope : ItemChoiceType.InvoiceEnvelope,
            PdfDocument = i.Pdf
        };

        /// <summary>Checks and stores a sent document; returns the error (code, text) or null.</summary>
        Tuple<string, string> Store(string supplier, string buyer, string supplierInvoiceID, byte[] document, bool reporting, out Invoice invoice)
        {
            invoice = null;
            var doc = new XmlDocument { PreserveWhitespace = true };
            try { doc.Load(new MemoryStream(document ?? new byte[0])); }
            catch (XmlException e) { return Tuple.Create("11", "Document is not well-formed XML: " + e.Message); }
            var signature = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).OfType<XmlElement>().FirstOrDefault();
            if (signature == null) return Tuple.Create("12", "Document is not signed");
            var signed = new SignedXml(doc);
            signed.LoadXml(signature);
            if (!signed.CheckSignature()) return Tuple.Create("13", "Signature is not valid");
            var issued = doc.GetElementsByTagName("IssueDate", Cbc).OfType<XmlElement>().FirstOrDefault();
            var issueDate = issued != null ? XmlConvert.ToDateTime(issued.InnerText, XmlDateTimeSerializationMode.Unspecified) : DateTime.Today;
            if (invoices.Any(x => x.Reporting == reporting && x.Supplier == supplier && x.SupplierInvoiceID == supplierInvoiceID && x.IssueDate.Year == issueDate.Year))
                return Tuple.Create("14", "Invoice " + supplierInvoiceID + " was already sent");
            var pdf = doc.GetElementsByTagName("EmbeddedDocumentBinaryObject", Cbc).OfType<XmlElement>().FirstOrDefault(x => x.GetAttribute("mimeCode") == "application/pdf");
            var company = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "AccountingSupplierParty")?.GetElementsByTagName("CompanyID", Cbc).OfType<XmlElement>().FirstOrDefault();
            invoice = new Invoice
            {
                Id = invoices.Count + 1, Supplier = supplier, Buyer = buyer, SupplierInvoiceID = supplierInvoiceID,
                SupplierCompanyID = company?.InnerText ?? supplier.Split(':').Last(),
                Timestamp = DateTime.Now, IssueDate = issueDate, Document = document, Reporting = reporting,
                CreditNote = doc.DocumentElement.LocalName == "CreditNote",
                Pdf = pdf != null ? Convert.FromBase64String(pdf.InnerText) : null
            };
            invoice.Statuses.Add(("RECEIVED", invoice.Timestamp));
            invoices.Add(invoice);
            return null;
        }
    }
}
