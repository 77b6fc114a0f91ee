// Stand-in: local replacement of the moj-eRacun exchange API as the MER adapter calls it: JSON
// requests under /apis/v2/ carrying the company OIB, answered in JSON (send, ping, e-reporting),
// XML (inbox and outbox listings, process status update) or the document itself (receive), and
// the identifier check /api/mps/check. A document sent by one company is in the inbox of the
// company whose OIB is its buyer. Documents and their statuses are kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace lit.Servers
{
    public class MerServer : LocalServer
    {
        public override string Name => "mer";
        public override int DefaultPort => 18084;

        // Transport status ids as the adapter maps them: 30 being checked (sent), 40 imported (delivered).
        const int Sent = 30, Delivered = 40;

        class Doc
        {
            public int ElectronicId; public string Sender; public UblDocument Ubl;
            public DateTime Created, Updated; public DateTime? Delivered; public int StatusId; public int? ProcessStatusId;
        }

        readonly List<Doc> docs = new List<Doc>();
        /// <summary>The e-reporting records received: response id, company, type and document.</summary>
        public readonly List<(string ResponseId, string Company, string Type, string Document)> Reported = new List<(string, string, string, string)>();

        protected override void Handle(HttpListenerContext ctx)
        {
            ctx.Response.KeepAlive = false;   // a kept-alive connection's next request is at times never read here
            var path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            var body = ctx.Request.HttpMethod == "POST" ? JObject.Parse(ReadText(ctx.Request)) : new JObject();
            var company = (string)(body.Properties().FirstOrDefault(x => x.Name.Equals("companyId", StringComparison.OrdinalIgnoreCase))?.Value);
            lock (docs)
            {
                if (path == "/apis/v2/Ping") { Json(ctx, 200, new { Status = "OK", Message = "pong " + DateTime.UtcNow.ToString("o") }); return; }
                // E-reporting carries no company id (the adapter sends the document and its API key alone).
                if (string.IsNullOrEmpty(company) && path != "/apis/v2/ereporting/reportdocument") { Json(ctx, 400, new { error = "CompanyId missing", details = path }); return; }
                switch (path)
                {
                    case "/apis/v2/send":
                        {
                            UblDocument ubl;
                            try { ubl = UblDocument.Parse((string)body["File"]); }
                            catch (Exception e) { Json(ctx, 400, new { error = "Invalid document", details = e.Message }); return; }
                            var d = new Doc { ElectronicId = docs.Count + 1, Sender = company, Ubl = ubl, Created = DateTime.UtcNow, StatusId = Sent };
                            d.Updated = d.Created;
                            docs.Add(d);
                            Json(ctx, 200, new
                            {
                                d.ElectronicId, DocumentNr = ubl.Id, DocumentTypeId = 1, DocumentTypeName = ubl.Type, d.StatusId, StatusName = StatusName(d.StatusId),
                                RecipientBusinessNumber = ubl.BuyerOib, RecipientBusinessUnit = "", RecipientBusinessName = ubl.BuyerName,
                                Created = d.Created, Sent = d.Created, Modified = d.Updated, Delivered = d.Delivered
                            });
                            return;
                        }
                    case "/apis/v2/queryInbox":
                    case "/apis/v2/queryOutbox":
                    case "/apis/v2/queryDocumentProcessStatusInbox":
                    case "/apis/v2/queryDocumentProcessStatusOutbox":
                        {
                            bool inbox = path.EndsWith("Inbox");
                            var id = (int?)body["ElectronicId"] ?? (int?)body["electronicId"];
                            var from = (string)body["From"]; var to = (string)body["To"];
                            var list = docs.Where(d => inbox ? d.Ubl.BuyerOib == company : d.Sender == company)
                                .Where(d => id == null || d.ElectronicId == id)
                                .Where(d => (from == null || d.Created >= Date(from)) && (to == null || d.Created <= Date(to)));
                            Xml(ctx, 200, new XElement("Response", new XElement("Item", list.Select(d => Header(d, inbox ? "InboxDocumentHeader" : "OutDocumentHeader")))));
                            return;
                        }
                    case "/apis/v2/receive":
                        {
                            var d = Own(company, (int?)body["ElectronicId"]);
                            if (d == null) { Json(ctx, 400, new { error = "Document not found", details = (string)body["ElectronicId"] }); return; }
                            // A document fetched by its buyer is imported (delivered).
                            if (d.Ubl.BuyerOib == company && d.StatusId == Sent) { d.StatusId = Delivered; d.Delivered = d.Updated = DateTime.UtcNow; }
                            Reply(ctx, 200, "application/xml", d.Ubl.Text);
                            return;
                        }
                    case "/apis/v2/UpdateDokumentProcessStatus":
                        {
                            var d = Own(company, (int?)body["electronicId"]);
                            var status = (int?)body["statusId"];
                            if (d == null || d.Ubl.BuyerOib != company || status == null) { Json(ctx, 400, new { error = "Status not changed", details = "electronicId " + (string)body["electronicId"] + ", statusId " + (string)body["statusId"] }); return; }
                            d.ProcessStatusId = status; d.Updated = DateTime.UtcNow;
                            Xml(ctx, 200, new XElement("DocumentProcessStatusUpdate", new XElement("ElectronicId", d.ElectronicId), new XElement("DokumentProcessStatus", status), new XElement("UpdateDate", d.Updated.ToString("o"))));
                            return;
                        }
                    case "/apis/v2/ereporting/reportdocument":
                        {
                            UblDocument ubl;
                            try { ubl = UblDocument.Parse((string)body["document"]); }
                            catch (Exception e) { Json(ctx, 400, new { error = "Invalid document", details = e.Message }); return; }
                            var id = Guid.NewGuid().ToString();
                            Reported.Add((id, company ?? ubl.SupplierOib, (string)body["type"], (string)body["document"]));
                            Json(ctx, 200, new { message = "Reported", responseId = id });
                            return;
                        }
                    case "/api/mps/check":
                        {
                            // Known are the companies that use the exchange: senders of documents.
                            var oib = (string)body["oib"];
                            if (docs.Any(d => d.Sender == oib || d.Ubl.SupplierOib == oib)) Json(ctx, 200, new { supported = true });
                            else Json(ctx, 404, new { error = "Identifier not found", details = oib });
                            return;
                        }
                }
                Json(ctx, 404, new { error = "Not found", details = path });
            }
        }

        Doc Own(string company, int? id) => docs.FirstOrDefault(d => d.ElectronicId == id && (d.Sender == company || d.Ubl.BuyerOib == company));

        static DateTime Date(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime();

        static string StatusName(int id) => id == Sent ? "Provjera dokumenta" : id == Delivered ? "Uvezen" : id.ToString();

        static XElement Header(Doc d, string name) => new XElement(name,
            new XElement("ElectronicId", d.ElectronicId), new XElement("DocumentNr", d.Ubl.Id), new XElement("DocumentTypeId", 1),
            new XElement("DocumentTypeName", d.Ubl.Type), new XElement("StatusId", d.StatusId), new XElement("StatusName", StatusName(d.StatusId)),
            new XElement("RecipientBusinessNumber", d.Ubl.BuyerOib), new XElement("RecipientBusinessUnit", ""), new XElement("RecipientBusinessName", d.Ubl.BuyerName),
            new XElement("Created", d.Created.ToString("o")), new XElement("Updated", d.Updated.ToString("o")), new XElement("Sent", d.Created.ToString("o")),
            d.Delivered == null ? null : new XElement("Delivered", d.Delivered.Value.ToString("o")),
            d.Ubl.IssueDate == null ? null : new XElement("Issued", d.Ubl.IssueDate), new XElement("Imported", d.StatusId == Delivered ? "true" : "false"));

        static void Json(HttpListenerContext ctx, int status, object reply) => Reply(ctx, status, "application/json", JsonConvert.SerializeObject(reply));
        static void Xml(HttpListenerContext ctx, int status, XElement reply) => Reply(ctx, status, "application/xml", reply.ToString());
    }
}
