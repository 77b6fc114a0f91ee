// Stand-in: local replacement of the ePoslovanje e-invoice exchange API (REST/JSON, /api/v2/...) as
// the ePoslovanje adapter calls it. The account is the Authorization key; it is known by the
// supplier OIB of the documents it sends, and its incoming documents are those whose buyer OIB is
// that OIB. Documents, their statuses and e-reporting records are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lit.Servers
{
    /// <summary>
    /// Any non-empty Authorization value is accepted here and becomes an account of its own,
    /// whereas the real ePoslovanje exchange rejects a key it has not issued; an account also has
    /// no OIB until it has sent a document.
    /// </summary>
    public class EPoslovanjeServer : LocalServer
    {
        public override string Name => "eposlovanje";
        public override int DefaultPort => 18083;

        // Status numbers as the adapter reads them (Waiting 1 ... Received 12).
        const int Sent = 3, Delivered = 4;

        class Doc
        {
            public int Id; public string Key; public UblDocument Ubl; public DateTime InsertedOn;
            public List<(int Status, DateTime At, string Note)> History = new List<(int, DateTime, string)>();
        }

        readonly List<Doc> docs = new List<Doc>();
        /// <summary>The e-reporting records received: response id, type and document.</summary>
        public readonly List<(string ResponseId, string Type, string Document)> Reported = new List<(string, string, string)>();

        protected override void Handle(HttpListenerContext ctx)
        {
            ctx.Response.KeepAlive = false;   // a kept-alive connection's next request is at times never read here
            var path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            var key = ctx.Request.Headers["Authorization"];
            if (!path.StartsWith("/api/v2/")) { Reply(ctx, 404, "application/json", Error("Not found", path)); return; }
            if (string.IsNullOrEmpty(key)) { Reply(ctx, 401, "application/json", Error("Unauthorized", "Authorization key missing")); return; }
            var parts = path.Substring(8).Split('/');
            var body = ctx.Request.HttpMethod == "POST" ? ReadText(ctx.Request) : null;
            lock (docs)
            {
                var (status, reply) = Answer(ctx, key, parts, body);
                Reply(ctx, status, "application/json", reply is string s ? s : JsonConvert.SerializeObject(reply));
            }
        }

        static string Error(string error, string details) => JsonConvert.SerializeObject(new { error, details });

        string Oib(string key) => docs.Where(d => d.Key == key).Select(d => d.Ubl.SupplierOib).LastOrDefault();

        /// <summary>A document the caller sent or received, or null.</summary>
        Doc Find(string key, string id) => docs.FirstOrDefault(d => d.Id.ToString() == id && (d.Key == key || (d.Ubl.BuyerOib != null && d.Ubl.BuyerOib == Oib(key))));

        (int, object) Answer(HttpListenerContext ctx, string key, string[] p, string body)
        {
            var q = ctx.Request.QueryString;
            switch (p[0] + (p.Length > 1 ? "/" + p[1] : ""))
            {
                case "ping":
                    return (200, new { message = "pong " + DateTime.UtcNow.ToString("o"), status = "OK" });
                case "document/send":
                    {
                        var document = (string)JObject.Parse(body)["document"];
                        UblDocument ubl;
                        try { ubl = UblDocument.Parse(document); }
                        catch (Exception e) { return (400, Error("Invalid document", e.Message)); }
                        var d = new Doc { Id = docs.Count + 1, Key = key, Ubl = ubl, InsertedOn = DateTime.UtcNow };
                        d.History.Add((Sent, d.InsertedOn, "Sent"));
                        docs.Add(d);
                        return (200, new { id = d.Id, insertedOn = d.InsertedOn.ToString("o"), message = "Document " + ubl.Id + " sent to " + ubl.BuyerName });
                    }
                case "document/status":
                    {
                        var d = Find(key, p.Length > 2 ? p[2] : "");
                        return d == null ? (400, Error("Document not found", p.Last())) : (200, Status(d));
                    }
                case "document/get":
                    {
                        var d = Find(key, p.Length > 2 ? p[2] : "");
                        if (d == null) return (400, Error("Document not found", p.Last()));
                        // A document fetched by its buyer counts as delivered.
                        if (d.Key != key && d.History.Last().Status == Sent) d.History.Add((Delivered, DateTime.UtcNow, "Delivered"));
                        return (200, new { document = d.Ubl.Text });
                    }
                case "document/visualization":
                    {
                        var d = Find(key, p.Length > 2 ? p[2] : "");
                        return d == null ? (400, Error("Document not found", p.Last())) : (200, new { pdf = Convert.ToBase64String(d.Ubl.Pdf()) });
                    }
                case "document/incoming":
                case "document/outgoing":
                    {
                        var oib = Oib(key);
                        var list = docs.Where(d => p[1] == "outgoing" ? d.Key == key : oib != null && d.Ubl.BuyerOib == oib)
                            .Where(d => In(d.InsertedOn, q["insertedFrom"], q["insertedTo"]) && (q["status"] == null || d.History.Last().Status.ToString() == q["status"]))
                            .Skip(int.Parse(q["offset"] ?? "0")).Take(int.Parse(q["limit"] ?? "100"));
                        return (200, list.Select(Status).ToArray());
                    }
                case "document/changestatus":
                    {
                        var d = Find(key, p.Length > 2 ? p[2] : "");
                        if (d == null) return (400, Error("Document not found", p.Last()));
                        var r = JObject.Parse(body);
                        var at = DateTime.Parse((string)r["changedOn"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime();
                        d.History.Add(((int)r["status"], at, (string)r["note"]));
                        return (200, new { changedOn = at.ToString("o"), id = d.Id, status = (int)r["status"] });
                    }
                case "ereporting/reportdocument":
                    {
                        var r = JObject.Parse(body);
                        try { UblDocument.Parse((string)r["document"]); }
                        catch (Exception e) { return (400, Error("Invalid document", e.Message)); }
                        var id = Guid.NewGuid().ToString();
                        Reported.Add((id, (string)r["type"], (string)r["document"]));
                        return (200, new { message = "Reported", responseId = id });
                    }
                case "ams/check":
                    {
                        var r = JObject.Parse(body);
                        var id = (string)r["identifier"];
                        return (200, new { identifier = id, publishedOnAms = docs.Any(d => d.Ubl.SupplierOib == id), schema = (string)r["schema"], mpsEndpoint = BaseUrl + "api/v2/" });
                    }
            }
            return (404, Error("Not found", string.Join("/", p)));
        }

        static bool In(DateTime at, string from, string to) =>
            (from == null || at >= DateTime.Parse(from, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime())
            && (to == null || at <= DateTime.Parse(to, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime());

        static object Status(Doc d) => new
        {
            amount = d.Ubl.Amount, currency = d.Ubl.Currency, customerPartyName = d.Ubl.BuyerName, customerPartyVATId = d.Ubl.BuyerOib,
            documentId = d.Ubl.Id, documentType = d.Ubl.Type, id = d.Id, insertedOn = d.InsertedOn.ToString("o"), issuedOn = d.Ubl.IssueDate,
            modifiedOn = d.History.Last().At.ToString("o"), status = d.History.Last().Status,
            statusHistory = d.History.Select(h => new { createdOn = h.At.ToString("o"), status = h.Status, statusText = h.Note, note = h.Note }).ToArray(),
            supplierPartyName = d.Ubl.SupplierName, supplierPartyVATId = d.Ubl.SupplierOib,
        };
    }

    /// <summary>The fields of a UBL invoice or credit note the exchange servers answer with.</summary>
    internal class UblDocument
    {
        static readonly XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2",
            cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        public string Text, Type, Id, IssueDate, Currency, SupplierOib, SupplierName, BuyerOib, BuyerName;
        public decimal Amount;
        XElement root;

        public static UblDocument Parse(string text)
        {
            var root = XElement.Parse(text);
            if (root.Name.LocalName != "Invoice" && root.Name.LocalName != "CreditNote") throw new FormatException("Not a UBL invoice or credit note: " + root.Name.LocalName);
            string Party(string role, string what) => root.Element(cac + role)?.Element(cac + "Party") is XElement p
                ? what == "oib" ? Oib((string)p.Element(cbc + "EndpointID") ?? (string)p.Element(cac + "PartyTaxScheme")?.Element(cbc + "CompanyID"))
                : (string)p.Element(cac + "PartyLegalEntity")?.Element(cbc + "RegistrationName") ?? (string)p.Element(cac + "PartyName")?.Element(cbc + "Name")
                : null;
            var id = (string)root.Element(cbc + "ID");
            if (string.IsNullOrWhiteSpace(id)) throw new FormatException("Document without ID");
            return new UblDocument
            {
                root = root, Text = text, Type = root.Name.LocalName, Id = id, IssueDate = (string)root.Element(cbc + "IssueDate"),
                Currency = (string)root.Element(cbc + "DocumentCurrencyCode"),
                Amount = decimal.Parse((string)root.Element(cac + "LegalMonetaryTotal")?.Element(cbc + "PayableAmount") ?? "0", CultureInfo.InvariantCulture),
                SupplierOib = Party("AccountingSupplierParty", "oib"), SupplierName = Party("AccountingSupplierParty", "name"),
                BuyerOib = Party("AccountingCustomerParty", "oib"), BuyerName = Party("AccountingCustomerParty", "name"),
            };
        }

        /// <summary>The 11 digits of an OIB written with a country prefix (HR) or a scheme (9934:).</summary>
        static string Oib(string id) => id == null ? null : new string(id.Where(char.IsDigit).ToArray()) is string d && d.Length >= 11 ? d.Substring(d.Length - 11) : id;

        /// <summary>The document as a one-page text PDF: each filled element with its value (attachments left out).</summary>
        public byte[] Pdf()
        {
            var lines = new List<string> { Type + " " + Id };
            lines.AddRange(root.Descendants().Where(e => !e.HasElements && !string.IsNullOrWhiteSpace(e.Value) && e.Name.LocalName != "EmbeddedDocumentBinaryObject")
                .Select(e => e.Parent.Name.LocalName + " " + e.Name.LocalName + ": " + e.Value.Trim()).Take(60));
            var content = new StringBuilder("BT /F1 9 Tf 40 800 Td 11 TL\n");
            foreach (var l in lines) content.Append("(" + new string(l.Select(c => c < 128 ? c : '?').ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            content.Append("ET");
            var objects = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++) { offsets.Add(pdf.Length); pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append(o.ToString("0000000000") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
