/*
 * Tests that run eDeliveryClient through each provider adapter against local servers on free
 * ports, with documents kept in an in-memory XPO object space. Outgoing builds a ReadyToSend
 * eDelivery carrying a UBL invoice. A client then sends, records, lists, downloads or restatuses
 * it, and the assertions read CurrentStatus, ProviderId, eReporting records and what the servers
 * logged. xUnit builds a new instance for each test, so each test gets fresh servers and a fresh
 * store. FINAConnector.Connector is static, so the constructor points it at this instance's
 * FinaServer. The last status test builds an XafApplication over the same data layer to run the
 * list controller's Status action.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Clients;
using lit.Module.Clients.Adapters;
using lit.Servers;
using Xunit;

namespace lit.Tests
{
    /// <summary>Sales e-delivery: eDeliveryClient through each provider adapter against its local server.</summary>
    public class SalesEDeliveryTests : IDisposable
    {
        /// <summary>
        /// Default seller and buyer identifiers, written into each UBL EndpointID and passed as the
        /// company identifier when listing and downloading incoming documents.
        /// </summary>
        const string Seller = "12345678901", Buyer = "98765432106";
        readonly EPoslovanjeServer eposlovanje = new EPoslovanjeServer();
        readonly MerServer mer = new MerServer();
        readonly FinaServer fina = new FinaServer();
        /// <summary>
        /// The new Guid in the connection string gives each test instance a store name no other
        /// instance uses, and DatabaseAndSchema lets the tables be created on demand.
        /// </summary>
        readonly IObjectSpace os = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
            XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;sales" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))).CreateObjectSpace();

        public SalesEDeliveryTests()
        {
            // Each server is started on its own free port before any BaseUrl is read, both below
            // and in the client helpers.
            eposlovanje.Start(LocalServer.FreePort());
            mer.Start(LocalServer.FreePort());
            fina.Start(LocalServer.FreePort());
            // Fina() gives its adapter no address, so these static URLs are what tie the FINA
            // adapters to this instance's server. BaseUrl ends in a slash, so the service names
            // are appended directly.
            FINAConnector.Connector.PKITestUrl = fina.BaseUrl + "SendB2BOutgoingInvoicePKIWebService";
            FINAConnector.Connector.WEBTestUrl = fina.BaseUrl + "B2BFinaInvoiceWebService";
        }

        /// <summary>
        /// Called by xUnit after each test, so every server started in the constructor is stopped
        /// again.
        /// </summary>
        public void Dispose() { eposlovanje.Stop(); mer.Stop(); fina.Stop(); }

        /// <summary>
        /// Builds a minimal UBL 2 invoice with the number, the seller and buyer endpoints (the
        /// seller also gets an HR-prefixed tax id) and a payable amount. Tests compare DocumentId
        /// and the content against the number put into cbc:ID.
        /// </summary>
        static string Ubl(string id, string seller, string buyer) =>
            "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\">" +
            $"<cbc:ID>{id}</cbc:ID><cbc:IssueDate>2026-12-14</cbc:IssueDate><cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>" +
            $"<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID=\"9934\">{seller}</cbc:EndpointID><cac:PartyTaxScheme><cbc:CompanyID>HR{seller}</cbc:CompanyID></cac:PartyTaxScheme><cac:PartyLegalEntity><cbc:RegistrationName>Prodavatelj d.o.o.</cbc:RegistrationName></cac:PartyLegalEntity></cac:Party></cac:AccountingSupplierParty>" +
            $"<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"9934\">{buyer}</cbc:EndpointID><cac:PartyLegalEntity><cbc:RegistrationName>Kupac d.o.o.</cbc:RegistrationName></cac:PartyLegalEntity></cac:Party></cac:AccountingCustomerParty>" +
            "<cac:LegalMonetaryTotal><cbc:PayableAmount currencyID=\"EUR\">125.00</cbc:PayableAmount></cac:LegalMonetaryTotal></Invoice>";

        /// <summary>An outgoing e-invoice as eInvoicing prepares it: status ReadyToSend, the UBL as content.</summary>
        eDelivery Outgoing(string id, string seller = Seller, string buyer = Buyer)
        {
            // The document is created in os but not committed; only the period test commits.
            var d = os.CreateObject<eDelivery>();
            d.Direction = eDeliveryDirectionType.Outgoing;
            d.DocumentId = id;
            d.DocumentDate = new DateTime(2026, 12, 14);
            d.Content = os.CreateObject<eDeliveryContent>();
            d.Content.Content = Encoding.UTF8.GetBytes(Ubl(id, seller, buyer));
            var s = os.CreateObject<eDeliveryStatus>();
            s.Code = eDeliveryStatusCode.ReadyToSend;
            // The one status is both added to the history and made current, which is the state
            // these tests send from.
            d.Status.Add(s);
            d.CurrentStatus = s;
            return d;
        }

        /// <summary>
        /// The key selects the seller's or the buyer's account on the local ePoslovanje server. The
        /// trailing slash of BaseUrl is trimmed for TestURL.
        /// </summary>
        eDeliveryClient EPoslovanje(string key) => new eDeliveryClient(new eDeliveryPondiAdapter("", "", key, true) { TestURL = eposlovanje.BaseUrl.TrimEnd('/') });
        /// <summary>
        /// The identifier given here is the company whose inbox and e-reporting the client acts
        /// for; user and pass are fixed.
        /// </summary>
        eDeliveryClient Mer(string oib) => new eDeliveryClient(new eDeliveryMERAdapter("user", "pass", oib, true) { TestURL = mer.BaseUrl.TrimEnd('/') });

        /// <summary>SAL-EDEL-SEND and SAL-EDEL-STATUS through ePoslovanje.</summary>
        [Fact]
        public void EPoslovanjeSendsAndReadsTheStatus()
        {
            var doc = Outgoing("1/POS1/1");
            var client = EPoslovanje("seller-key");
            client.SendOutgoingDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.Sent, doc.CurrentStatus.Code);
            // The server is fresh for this test instance, so the first document it accepts gets
            // provider id "1".
            Assert.Equal("1", doc.ProviderId);

            // Re-reading the status from the server must leave Sent in place.
            client.GetDocumentStatus(doc, os);
            Assert.Equal(eDeliveryStatusCode.Sent, doc.CurrentStatus.Code);
            // Null dates and zero paging arguments still return the single document sent.
            Assert.Single(client.GetOutgoingDocumentList(null, null, 0, 0, 0));
        }

        /// <summary>SAL-EDEL-INBOX, SAL-EDEL-ACCEPT/DECLINE and SAL-EDEL-VIS through ePoslovanje: the buyer downloads, declines and views.</summary>
        [Fact]
        public void EPoslovanjeBuyerDownloadsDeclinesAndViewsAnIncomingInvoice()
        {
            // The seller's invoice names Buyer as customer; it is the only document that will
            // reach the buyer's inbox.
            EPoslovanje("seller-key").SendOutgoingDocument(Outgoing("7/POS1/1"), os);
            var buyer = EPoslovanje("buyer-key");
            buyer.SendOutgoingDocument(Outgoing("3/B/1", Buyer, "11111111119"), os);   // the buyer's own OIB becomes known by what it sends

            // A one-hour window on each side of UtcNow covers the sends just made.
            var ids = buyer.GetIncomingDocumentList(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), 0, 1000, 0, Buyer);
            buyer.GetIncomingDocument(ids, os, Buyer, Buyer);   // as getIncomingDocuments_Execute passes the company OIB
            // The buyer's own outgoing invoice goes to a third identifier, so exactly one Incoming
            // document is expected.
            var incoming = os.GetObjects<eDelivery>().Single(x => x.Direction == eDeliveryDirectionType.Incoming);
            Assert.Equal("7/POS1/1", incoming.DocumentId);
            Assert.Contains("<cbc:ID>7/POS1/1</cbc:ID>", Encoding.UTF8.GetString(incoming.Content.Content));

            buyer.SetDocumentStatus(incoming, eDeliveryStatusCode.Declined, os);
            Assert.Equal(eDeliveryStatusCode.Declined, incoming.CurrentStatus.Code);
            // Re-reading after the decline checks that the server stored it, not just the local
            // object.
            buyer.GetDocumentStatus(incoming, os);
            Assert.Equal(eDeliveryStatusCode.Declined, incoming.CurrentStatus.Code);

            // The visualisation comes back as base64; decoded as ASCII, it must carry the PDF
            // header and the invoice number.
            var pdf = Encoding.ASCII.GetString(Convert.FromBase64String(buyer.GetVisualisation(incoming.ProviderId, eDeliveryDirectionType.Incoming)));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("7/POS1/1", pdf);
        }

        /// <summary>SAL-EREPORT through ePoslovanje: the document is recorded and its response id kept.</summary>
        [Fact]
        public void EPoslovanjeRecordsADocumentForEReporting()
        {
            var doc = Outgoing("9/POS1/1");
            EPoslovanje("seller-key").RecordDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.SentAsEReporting, doc.CurrentStatus.Code);
            var record = os.GetObjects<eReporting>().Single();
            // The local eReporting record keeps the response id the server logged for the single
            // reported document.
            Assert.Equal(eposlovanje.Reported.Single().ResponseId, record.ResponseId);
        }

        /// <summary>SAL-EDEL-SEND and SAL-EDEL-INBOX through moj-eRacun: the buyer's inbox has the invoice, which it accepts.</summary>
        [Fact]
        public void MerSendsAndTheBuyerDownloadsAndAccepts()
        {
            var doc = Outgoing("2/POS1/1");
            Mer(Seller).SendOutgoingDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.Sent, doc.CurrentStatus.Code);

            var buyer = Mer(Buyer);
            var ids = buyer.GetIncomingDocumentList(DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(1), 0, 1000, 0, Buyer);
            // The inbox list holds exactly the provider id the seller's send produced.
            Assert.Equal(new[] { doc.ProviderId }, ids);
            buyer.GetIncomingDocument(ids, os, Buyer, Buyer);   // as getIncomingDocuments_Execute passes the company OIB
            var incoming = os.GetObjects<eDelivery>().Single(x => x.Direction == eDeliveryDirectionType.Incoming);
            Assert.Equal("2/POS1/1", incoming.DocumentId);

            buyer.SetDocumentStatus(incoming, eDeliveryStatusCode.Accepted, os);
            Assert.Equal(eDeliveryStatusCode.Accepted, incoming.CurrentStatus.Code);
            // A third identifier's inbox stays empty, so MerServer delivers only to the invoice's
            // buyer.
            Assert.Empty(Mer("11111111119").GetIncomingDocumentList(null, null, 0, 0, 0));
        }

        /// <summary>SAL-EDEL-SEND, SAL-EDEL-STATUS, SAL-EDEL-INBOX and SAL-EDEL-VIS through FINA (002's Connector): the buyer finds the sent invoice and its PDF, the supplier records the payment.</summary>
        [Fact]
        public void FinaSendsAndTheBuyerDownloads()
        {
            var doc = Outgoing("6/POS1/1");
            var pdf = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D, 0x31, 0x2E, 0x34, 0x0A, 0x25, 0xE2, 0xE3, 0xCF, 0xD3, 0x0A };   // "%PDF-1.4", then a binary comment line
            // The PDF is embedded as an AdditionalDocumentReference by inserting it in front of
            // the supplier party element, so the rest of the UBL is unchanged.
            doc.Content.Content = Encoding.UTF8.GetBytes(Ubl("6/POS1/1", Seller, Buyer).Replace("<cac:AccountingSupplierParty>",
                "<cac:AdditionalDocumentReference><cbc:ID>6/POS1/1</cbc:ID><cac:Attachment><cbc:EmbeddedDocumentBinaryObject mimeCode=\"application/pdf\" filename=\"6-POS1-1.pdf\">" +
                Convert.ToBase64String(pdf) + "</cbc:EmbeddedDocumentBinaryObject></cac:Attachment></cac:AdditionalDocumentReference><cac:AccountingSupplierParty>"));
            // Unlike the other providers' tests, the FINA tests also set the company's and the
            // party's NatId on the document.
            doc.Company = os.CreateObject<lit.Module.BusinessObjects.OurCompany>();
            doc.Company.BasicData = os.CreateObject<lit.Module.BusinessObjects.Party>();
            doc.Company.BasicData.NatId = Seller;
            doc.Party = os.CreateObject<lit.Module.BusinessObjects.Party>();
            doc.Party.NatId = Buyer;
            var client = Fina();
            client.SendOutgoingDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.Sent, doc.CurrentStatus.Code);
            client.GetDocumentStatus(doc, os);   // FINA's first status, RECEIVED, is the sent invoice's
            Assert.Equal(eDeliveryStatusCode.Sent, doc.CurrentStatus.Code);

            // This window uses the local date (DateTime.Today) plus or minus a day, unlike the UTC
            // hour window used for the other providers.
            var ids = client.GetIncomingDocumentList(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 0, 1000, 0, Buyer);
            Assert.Equal(new[] { doc.ProviderId }, ids);
            // The FINA client is not bound to an identifier, so the same client downloads as the
            // buyer by passing Buyer.
            client.GetIncomingDocument(ids, os, Buyer, Buyer);
            var incoming = os.GetObjects<eDelivery>().Single(x => x.Direction == eDeliveryDirectionType.Incoming);
            Assert.Equal("6/POS1/1", incoming.DocumentId);
            // A downloaded FINA invoice starts as Received.
            Assert.Equal(eDeliveryStatusCode.Received, incoming.CurrentStatus.Code);

            var (code, view, error) = new eDeliveryFinaAdapter(System.IO.File.ReadAllBytes(TestCertificate.PfxPath), TestCertificate.Password, true)
                .GetVisualisation1(incoming.ProviderId, "INCOMING", Buyer, Seller);   // as WinViewVisualisationController passes the company OIB, then the party's
            // On failure, the message shows the error and details returned with the status code.
            Assert.True(code == System.Net.HttpStatusCode.OK, error?.error + " " + error?.details);
            // The PDF must round-trip byte for byte from the embedded attachment.
            Assert.Equal(pdf, Convert.FromBase64String(view.pdf));

            // The lower bound is taken before the call and the upper bound after it, so the range
            // check still holds if midnight passes during the call.
            var today = DateTime.Today;
            client.SetDocumentStatus(doc, eDeliveryStatusCode.PaidInFull, os);   // the supplier records the payment, dated now
            Assert.Equal(eDeliveryStatusCode.PaidInFull, doc.CurrentStatus.Code);
            // The server must have logged exactly one PAYMENT_FULFILLED change for this invoice.
            Assert.InRange(fina.OutgoingStatusChanges.Single(x => x.InvoiceID == doc.ProviderId && x.Status == "PAYMENT_FULFILLED").PayedDate, today, DateTime.Today);
        }

        /// <summary>
        /// The first read of PfxPath makes the certificate with openssl; later reads reuse the same
        /// file.
        /// </summary>
        eDeliveryClient Fina() => new eDeliveryClient(new eDeliveryFinaAdapter(System.IO.File.ReadAllBytes(TestCertificate.PfxPath), TestCertificate.Password, true));

        /// <summary>A FINA connector setup that failed (certificate not readable yet) is done again on the next call.</summary>
        [Fact]
        public void FinaSetsTheConnectorUpAgainAfterAFailedSetup()
        {
            // With the wrong password, the first call's setup fails and throws. After the password
            // is fixed, the next call must set the connector up again rather than keep the failed
            // state.
            var adapter = new eDeliveryFinaAdapter(System.IO.File.ReadAllBytes(TestCertificate.PfxPath), "wrong", true);
            Assert.ThrowsAny<Exception>(() => adapter.CheckServiceStatus(Seller));
            adapter.CertPwd = TestCertificate.Password;
            FINAConnector.Connector.PKIProductionUrl = "http://127.0.0.1:" + LocalServer.FreePort() + "/";   // nothing there: a connector never set up is not in test mode
            Assert.True(adapter.CheckServiceStatus(Seller));
        }

        /// <summary>SAL-EREPORT through FINA and moj-eRacun: the document goes to e-reporting with its supplier, buyer and number.</summary>
        [Fact]
        public void FinaAndMerRecordADocumentForEReporting()
        {
            var doc = Outgoing("10/POS1/1");
            doc.Company = os.CreateObject<lit.Module.BusinessObjects.OurCompany>();
            doc.Company.BasicData = os.CreateObject<lit.Module.BusinessObjects.Party>();
            doc.Company.BasicData.NatId = Seller;
            // Records through FINA with only the company set, with no party.
            Fina().RecordDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.SentAsEReporting, doc.CurrentStatus.Code);

            var merDoc = Outgoing("11/POS1/1");
            Mer(Seller).RecordDocument(merDoc, os);
            Assert.Equal(eDeliveryStatusCode.SentAsEReporting, merDoc.CurrentStatus.Code);
            // MerServer logged exactly one report, made for the seller.
            Assert.Equal(Seller, mer.Reported.Single().Company);
            // Both providers' records land in the same object space; ordinal ordering puts "10/…"
            // before "11/…".
            Assert.Equal(new[] { "10/POS1/1", "11/POS1/1" }, os.GetObjects<eReporting>().Select(r => r.DocumentId).OrderBy(x => x));
        }

        /// <summary>SAL-AMS: an identifier is known once its company uses the exchange.</summary>
        [Fact]
        public void AmsCheckKnowsOnlyCompaniesOnTheExchange()
        {
            var client = Mer(Seller);
            // The local server knows an identifier only after that company has sent something, so
            // the same check flips from false to true.
            Assert.False(client.CheckIdentifier(Seller, Seller));
            client.SendOutgoingDocument(Outgoing("4/POS1/1"), os);
            Assert.True(client.CheckIdentifier(Seller, Seller));
        }

        /// <summary>The period popup of Status → "za period" filled in as a user would, before OK.</summary>
        class Period : ShowViewStrategyBase
        {
            public Period(XafApplication app) : base(app) { }
            protected override void ShowModal(Window window, ShowViewParameters p)
            {
                // The cast throws if some other view is shown modally while this strategy is
                // installed.
                var period = (lit.Module.Controllers.Sales.getOutgoingDocumentStatusParameters)window.View.CurrentObject;
                period.StartDate = new DateTime(2026, 12, 1);
                period.EndDate = new DateTime(2026, 12, 5);
                base.ShowModal(window, p);
            }
        }

        /// <summary>SAL-EDEL-STATUS from the list: "za period" updates only the documents of the period, "za odabrane" the selected one.</summary>
        [Fact]
        public void StatusForAPeriodUpdatesOnlyThePeriodsDocuments()
        {
            var seller = EPoslovanje("seller-key");
            var early = Outgoing("12/POS1/1");
            var late = Outgoing("13/POS1/1");
            // Only early's Date lies inside the period that Period enters; late's lies after it.
            early.Date = new DateTime(2026, 12, 1, 10, 0, 0);
            late.Date = new DateTime(2026, 12, 10, 10, 0, 0);
            // Both documents are sent in one call through the array overload.
            seller.SendOutgoingDocument(new[] { early, late }, os);
            var buyer = EPoslovanje("buyer-key");   // the buyer downloads both: the exchange marks them delivered (Received here)
            buyer.SendOutgoingDocument(Outgoing("3/B/1", Buyer, "11111111119"), os);
            buyer.GetIncomingDocument(buyer.GetIncomingDocumentList(null, null, 0, 1000, 0, Buyer), os, Buyer, Buyer);
            // Committing is needed because the application below reads through new object spaces
            // on the same data layer, where uncommitted objects are not visible.
            os.CommitChanges();

            // The application shares os's data layer, so it sees the committed documents.
            var app = new XafApplication { ApplicationName = "lit", ObjectSpaceProvider = new XPObjectSpaceProvider(((XPObjectSpace)os).Session.DataLayer) };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            // Installed before the action runs so that the period popup is filled in
            // automatically.
            app.ShowViewStrategy = new Period(app);
            var window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            var list = app.CreateListView(typeof(eDelivery), true);
            window.SetView(list);
            var controller = window.GetController<lit.Module.Controllers.Sales.eDeliveryController>();
            // The non-public Client property is set through reflection to the seller client, which
            // points at this test's server.
            typeof(lit.Module.Controllers.Sales.eDeliveryController).GetProperty("Client", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(controller, seller);   // the client the controller builds reads its address from appSettings; this server has a free port
            var status = (DevExpress.ExpressApp.Actions.SingleChoiceAction)controller.Actions.Single(a => a.Caption == "Status");
            // Reads each status through a fresh object space, so the values are what the
            // controller saved and not os's cached objects.
            eDeliveryStatusCode Code(eDelivery d) => app.CreateObjectSpace().GetObjectByKey<eDelivery>(d.Oid).CurrentStatus.Code;

            // Both documents were delivered, but "PER" only updates early, so late keeps Sent.
            status.DoExecute(status.Items.Single(i => i.Id == "PER"));
            Assert.Equal(eDeliveryStatusCode.Received, Code(early));
            Assert.Equal(eDeliveryStatusCode.Sent, Code(late));

            // Selecting late makes it the one document "SEL" updates.
            list.CurrentObject = list.ObjectSpace.GetObject(late);
            status.DoExecute(status.Items.Single(i => i.Id == "SEL"));
            Assert.Equal(eDeliveryStatusCode.Received, Code(late));
        }

        /// <summary>A document the exchange refuses is marked Error and gets no provider id.</summary>
        [Fact]
        public void RefusedDocumentIsMarkedError()
        {
            var doc = Outgoing("5/POS1/1");
            // Content that is not an invoice makes the local server refuse the send, which leaves
            // Error and no provider id.
            doc.Content.Content = Encoding.UTF8.GetBytes("<Order/>");
            EPoslovanje("seller-key").SendOutgoingDocument(doc, os);
            Assert.Equal(eDeliveryStatusCode.Error, doc.CurrentStatus.Code);
            Assert.Null(doc.ProviderId);
        }
    }
}
