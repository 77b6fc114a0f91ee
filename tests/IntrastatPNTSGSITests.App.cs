/*
 * Runs a full XAF Windows application on an in-memory store, with a local customs G2B server and a
 * GSI server on free ports. The constructor seeds message types, the own company with its GSI
 * login, a customs office and Intrastat codes, and it sets the company as the static business
 * environment. Tests then type data into object spaces and execute controller actions as a user
 * would. Run drives an action while a WinForms timer answers every form that opens, and Popups
 * fills modal views through its Fill callback. xUnit creates a new instance for each test, so each
 * test gets its own store and servers, which Dispose stops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.INST;
using lit.Module.BusinessObjects.NCTS.TRA;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Clients;
using lit.Module.Win.Forms;
using lit.Servers;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using Timer = System.Windows.Forms.Timer;

namespace lit.Tests
{
    /// <summary>
    /// Intrastat, PNTS and GSI run as the application joins them: data typed in through object
    /// spaces, the controllers' actions executed, the local customs and GSI servers answering.
    /// </summary>
    public class IntrastatPNTSGSIAppTests : IDisposable
    {
        /// <summary>
        /// The same value is used as the own company's VAT ID and EORI, which is why receipts and
        /// invoices are checked against it through Customer.VATID.
        /// </summary>
        const string EORI = "HR12345678901";
        /// <summary>
        /// Both servers are started on free ports in the constructor and stopped in Dispose.
        /// </summary>
        readonly CustomsG2BServer customs = new CustomsG2BServer();
        readonly GSIServer gsi = new GSIServer();
        readonly XafApplication app;
        readonly Popups popups;

        /// <summary>Modal views are filled in by the test, as a user would, before OK.</summary>
        class Popups : ShowViewStrategyBase
        {
            public Popups(XafApplication app) : base(app) { }
            /// <summary>
            /// Called with the current object of each modal view just before it is shown, so a test
            /// can fill a dialog as a user would. When it is null, modal views open unfilled. Once
            /// set, it stays in place for every later modal view in the same test.
            /// </summary>
            public Action<object> Fill;
            protected override void ShowModal(Window window, ShowViewParameters p) { Fill?.Invoke(window.View.CurrentObject); base.ShowModal(window, p); }
        }

        public IntrastatPNTSGSIAppTests()
        {
            // Each server gets its own free port before anything that needs its address is built.
            customs.Start(LocalServer.FreePort());
            gsi.Start(LocalServer.FreePort());
            // The private static testUrl field of GSIClient is pointed at the local GSI server.
            // Being static, it applies to the whole process. If the field did not exist, GetField
            // would return null and this line would throw.
            typeof(GSIClient).GetField("testUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, gsi.BaseUrl + "GSIEAIDEMO/SpedicijaService.asmx");
            // The result is used as the application's model differences file, built for this
            // customs server's port.
            string model = TestCertificate.G2BModel(customs.Port);
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model,
                ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;inst" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))) };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            // The strategy is assigned before Setup, so every view the application shows, modal
            // ones included, goes through Popups.
            app.ShowViewStrategy = popups = new Popups(app);
            app.Setup();
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            // Each document type is seeded with a Code and Name derived from it. The Code is the
            // part before "-": "IETS15P-MSG.PNTS" gives "IETS15P". The Name is the first five
            // characters for IR types ("IR001A-MSG.INST" gives "IR001"), and otherwise the Code
            // minus its first two characters ("IETS15P" gives "TS15P").
            foreach (string t in new[] { "IR001A-MSG.INST", "IR905A-MSG.INST", "IETS15P-MSG.PNTS", "IETS28P-MSG.PNTS", "IETS16P-MSG.PNTS", "PR100A-MSG.PNTS", "GS001A-MSG.PNTS", "IETS13-MSG.PNTS", "IETS14-MSG.PNTS", "IETS43-MSG.PNTS", "IETS50-MSG.PNTS" })
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = t;
                type.Code = t.Substring(0, t.IndexOf('-'));
                type.Name = t.StartsWith("IR") ? t.Substring(0, 5) : type.Code.Substring(2);
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = Party(os, "Tvrtka d.o.o.", EORI, Country(os, "HR", "191"));
            company.G2BData = os.CreateObject<OurCompanyG2BData>();
            company.G2BData.GSIUser = "operater";
            company.G2BData.GSIPwd = "lozinka";
            company.G2BData.GSIModeIsTest = true;
            // The customs office is later found with GetObjectByKey by this reference number, so
            // the number serves as its key.
            os.CreateObject<CustomsOffice>().ReferenceNumber = "HR080594";
            // Flow-of-goods code "1" is the one the wizard selects, and report type "I" is what
            // the generated return is expected to carry.
            foreach (string code in new[] { "1", "2" }) os.CreateObject<IntrastatFlowOfGoods>().Code = code;
            os.CreateObject<IntrastatReportType>().Code = "I";
            os.CommitChanges();
            // The company is stored in a static property after the commit; tests reload its
            // BasicData by Oid into their own object spaces.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        /// <summary>
        /// Stopping both servers frees their ports for the next test's instance.
        /// </summary>
        public void Dispose() { customs.Stop(); gsi.Stop(); }

        /// <summary>
        /// Returns the country already found under this a2Code, or else creates one whose Name is
        /// the a2 code itself.
        /// </summary>
        static Country Country(IObjectSpace os, string a2, string n3) =>
            os.FindObject<Country>(new DevExpress.Data.Filtering.BinaryOperator("a2Code", a2)) ?? Set(os.CreateObject<Country>(), c => { c.a2Code = a2; c.n3Code = n3; c.Name = a2; });

        /// <summary>
        /// Applies the setter and returns the same object, so an object can be created and filled
        /// inside one expression.
        /// </summary>
        static T Set<T>(T o, Action<T> set) { set(o); return o; }

        /// <summary>
        /// VAT ID and EORI get the same value, and NatId is that value without its first two
        /// characters, so "HR12345678901" gives "12345678901".
        /// </summary>
        static Party Party(IObjectSpace os, string name, string vat, Country country) => Set(os.CreateObject<Party>(), p =>
        {
            p.Name = name; p.VATID = vat; p.EORI = vat; p.NatId = vat.Substring(2); p.Country = country;
            p.StreetName = "Ulica"; p.BuildingNumber = "1"; p.CityName = "Zagreb"; p.PostalZone = "10000";
        });

        /// <summary>
        /// Every call opens a new object space, so it reads what has been committed to the store
        /// and not what another space holds in memory.
        /// </summary>
        T Load<T>(object key) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(key);

        /// <summary>
        /// Runs an action of the given controller on a list (or detail) view of the object. The
        /// windows it opens are answered: a G2B preview with "Pošalji", a form that
        /// <paramref name="answer"/> takes, the others closed after they are noted.
        /// </summary>
        List<Form> Run<TController>(object obj, string actionId, string itemId = null, Func<Form, bool> answer = null, Window window = null) where TController : Controller
        {
            // Every form seen is collected once in this list; callers search it for message boxes,
            // PDF viewers and validation forms.
            var shown = new List<Form>();
            // A WinForms timer ticks only while messages are being pumped, which a modal dialog's
            // own loop does, so forms opened during the action are answered while the action waits
            // on them.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    // When answer returns true it has handled the form itself; otherwise the
                    // default handling below applies.
                    if (answer != null && answer(f)) continue;
                    // G2B preview forms are confirmed by clicking the "Pošalji" button; every
                    // other form is closed.
                    var send = f is SendG2bPreviewForm || f is SendG2bPreviewAndSendForm ? All(f).OfType<Button>().FirstOrDefault(c => c.Text == "Pošalji") : null;
                    if (send != null) send.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            try
            {
                if (window == null)
                {
                    // Without a given window, a new application window shows a list view of the
                    // object's type. The current object is set to that list's own copy of the
                    // object.
                    window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                    ListView list = app.CreateListView(obj.GetType(), true);
                    window.SetView(list);
                    list.CurrentObject = list.ObjectSpace.GetObject(obj);
                }
                var action = Action<TController>(window, actionId);
                // A choice action needs the item with the given id, and First throws if there is
                // none; popup and simple actions are run directly.
                if (action is SingleChoiceAction choice) choice.DoExecute(choice.Items.First(i => i.Id == itemId));
                else if (action is PopupWindowShowAction popup) popup.DoExecute();
                else ((SimpleAction)action).DoExecute();
            }
            finally { timer.Stop(); }
            // Forms still open after the action has finished are added to the list and closed, so
            // none are left over for the next Run.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList()) { shown.Add(f); f.Close(); }
            return shown;
        }

        /// <summary>
        /// The action is searched for among this frame's controllers of the given type. First
        /// throws InvalidOperationException if no active action has that id.
        /// </summary>
        static ActionBase Action<TController>(Frame frame, string id) where TController : Controller => frame.Controllers.Cast<Controller>().OfType<TController>().SelectMany(c => c.Actions).First(a => a.Id == id && a.Active);

        /// <summary>
        /// Walks the control tree depth first, putting each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToList();

        /// <summary>
        /// Clicks the first button with exactly this caption anywhere in the control tree; First
        /// throws if there is none.
        /// </summary>
        static void Click(Control root, string text) => All(root).OfType<Button>().First(b => b.Text == text).PerformClick();

        /// <summary>The object of the view the last action opened, saved when asked.</summary>
        object LastWindowObject(bool save = true)
        {
            // The window the last action opened is the newest one held by the show-view strategy.
            var window = app.ShowViewStrategy.Windows.Last();
            // Saving commits the view's object space, so a later Load sees the object.
            if (save) window.GetController<ModificationsController>().SaveAction.DoExecute();
            return window.View.CurrentObject;
        }

        /// <summary>An invoice of March 2026 (the last month of the program's exchange rate table) from a German seller to the own company, typed in.</summary>
        IntrastatInvoice Invoice()
        {
            // The invoice and everything it refers to are created in one object space and
            // committed together.
            IObjectSpace os = app.CreateObjectSpace(typeof(IntrastatInvoice));
            var de = Country(os, "DE", "276");
            var inv = os.CreateObject<IntrastatInvoice>();
            inv.ID = "R-17/2026";
            inv.Issuedate = new DateTime(2026, 3, 5);
            // The buyer is the own company's party, loaded by Oid into this object space, since an
            // object cannot be assigned across spaces.
            inv.BuyerCustomerParty = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            inv.SellerSupplierParty = Party(os, "Verkäufer GmbH", "DE999999999", de);
            inv.CountryOfDispatch = de;
            inv.DocumentCurrency = Set(os.CreateObject<Currency>(), c => { c.a3Code = "EUR"; c.n3Code = "978"; });
            inv.DeliveryTermsCode = Set(os.CreateObject<RDDeliveryTerm>(), t => t.Code = "EXW");
            inv.DeliveryTermsPlaceCode = Set(os.CreateObject<RDPlaceOfDelivery>(), c => c.Code = "1");
            inv.NatureOfTransaction = Set(os.CreateObject<RDNatureOfTransaction>(), c => c.Code = "11");
            inv.TransportMode = Set(os.CreateObject<RDTransportMode>(), c => c.Code = "3");
            var cn = Set(os.CreateObject<TARICGoodsNomenclature>(), c => { c.SID = "1"; c.goodsNomenclatureCode = "8471300000"; c.CommodityCode = "84713000"; });
            // Two lines share one commodity code: 10.5 kg for 1000 and 4.5 kg for 500. The
            // generated return is expected to sum them to 15.0 kg and 1500.
            foreach (var (kg, amount, text) in new[] { (10.5, 1000m, "Laptop"), (4.5, 500m, "Monitor") })
                inv.InvoiceLine.Add(Set(os.CreateObject<IntrastatInvoiceItem>(), i => { i.CommodityCode = cn; i.CountryOfOrigin = de; i.NetWeight = kg; i.LineExtensionAmount = amount; i.TaxExclusiveAmount = amount; i.Description = text; }));
            os.CommitChanges();
            return inv;
        }

        /// <summary>The wizard of "Generate Intrastat report" answered: March 2026, arrival, the one party listed.</summary>
        bool Wizard(Form f)
        {
            var w = f as lit.Module.Win.IntrastatGenerateWizard;
            // Any form other than the wizard returns false, so Run applies its default handling to
            // it.
            if (w == null) return false;
            w.reportingMonth.Text = "3";
            w.reportingYear.Text = "2026";
            Click(w, "Next >");
            // Flow "1" is one of the two codes seeded in the constructor.
            w.flowofgoods.EditValue = "1";
            Click(w, "Next >");
            ((DevExpress.XtraGrid.Views.Grid.GridView)All(w).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView).FocusedRowHandle = 0;
            Click(w, "Next >");
            Click(w, "Finish");
            return true;
        }

        Intrastat Generated()
        {
            // The invoice is committed first so that the wizard can find it for the month.
            Invoice();
            // This new, unsaved Intrastat object serves only to open a list view of Intrastat,
            // where the generate action is offered.
            var any = app.CreateObjectSpace(typeof(Intrastat)).CreateObject<Intrastat>();
            Run<lit.Module.Win.Controllers.WinINSTControler>(any, "IntrastatGenerateFormWin", answer: Wizard);
            // The view the wizard opens holds the new return, and LastWindowObject saves it.
            return (Intrastat)LastWindowObject();
        }

        /// <summary>INST-GEN, INST-SEND, INST-RECV, INST-SUPPDOC: the wizard's return is saved, sent, registered by the reply (and not sent again), and an invoice made from it.</summary>
        [Fact]
        public void INST_return_generated_by_the_wizard_is_sent_registered_and_invoiced()
        {
            var inst = Generated();
            Assert.Equal((2026, 3, "1", "I"), (inst.ReferencePeriodYear, inst.ReferencePeriodMonth, inst.LookupFlowOfGoods.Code, inst.ReportType.Code));
            // 10.5 + 4.5 = 15.0 kg from the two invoice lines, merged into one item because they
            // share a commodity code.
            Assert.Equal(15.0, inst.Items.Single().NetWeight);
            // 1000 + 500 = 1500.
            Assert.Equal(1500m, inst.TotalInvoicedAmount);

            Run<lit.Module.Win.Controllers.WinINSTControler>(inst, "sendINSTmsg", "IR002");
            // Sent messages are found by CorId, which is the return's Oid.
            Assert.Equal(AcceptanceStatus.Accepted, Messages(inst.Oid).Single().Status);
            Run<lit.Module.Win.Controllers.WinINSTControler>(inst, "recvINSTmsg", "RECV_SEL");
            // The registration number is read from a fresh object space after the reply, so it
            // must have been committed.
            string number = Load<Intrastat>(inst.Oid).Registration?.RegistrationNumber;
            Assert.False(string.IsNullOrEmpty(number));
            // Once the return is registered, sending again only shows a message box, and no second
            // message is stored.
            Assert.Contains(Run<lit.Module.Win.Controllers.WinINSTControler>(inst, "sendINSTmsg", "IR002"), f => f.GetType().Name == "MessageBoxForm");
            Assert.Single(Messages(inst.Oid));

            Run<lit.Module.Controllers.INST.IntrastatViewController>(inst, "CreateINSTSupportingDocument", "INV");
            // The invoice's view is read without saving.
            var invoice = (Invoice)LastWindowObject(false);
            // The invoice's goods declaration takes the return's registration number as its MRN
            // and the return's total as its value.
            Assert.Equal(number, invoice.GoodsDeclaration.MRN);
            Assert.Equal(1500m, invoice.GoodsDeclaration.GoodsValue);
            Assert.Equal(EORI, invoice.Customer.VATID);
        }

        /// <summary>INST-RECREATE, INST-CLEAR: "Obnovi" rebuilds the items from the invoices, "Ukloni sve stavke" empties them; the items list shows each at once.</summary>
        [Fact]
        public void INST_detail_actions_rebuild_and_clear_the_items()
        {
            var inst = Generated();
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            IObjectSpace os = app.CreateObjectSpace(typeof(Intrastat));
            // A detail view of the saved return, in its own object space, with controls created so
            // that the Items property has a live grid.
            window.SetView(app.CreateDetailView(os, os.GetObject(inst)));
            window.View.CreateControls();
            // The grid view behind the Items list editor is kept, so the tests can count its rows
            // after each action.
            var items = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)((DetailView)window.View).GetItems<DevExpress.ExpressApp.Win.Editors.ListPropertyEditor>().Single(e => e.PropertyName == "Items").ListView.Editor).GridView;
            ((SimpleAction)Action<lit.Module.Controllers.IntrastatDetailViewExtraActions>(window, "IntrastatRemoveAllItemsAction")).DoExecute();
            // Removing all items changes only the object space: the return and the grid empty at
            // once, but nothing is saved yet.
            Assert.Empty(((Intrastat)window.View.CurrentObject).Items);
            Assert.Equal(0, items.RowCount);
            Assert.True(os.IsModified);
            ((SimpleAction)Action<lit.Module.Controllers.IntrastatDetailViewExtraActions>(window, "IntrastatRecreateAction")).DoExecute();
            // Load reads through a fresh object space, so the rebuilt item with 1500 must already
            // be committed.
            Assert.Equal(1500m, Load<Intrastat>(inst.Oid).Items.Single().InvoicedAmount);
            // The grid's rows must be the return's items, in the same order.
            Assert.Equal(((Intrastat)window.View.CurrentObject).Items.Cast<object>(), Enumerable.Range(0, items.RowCount).Select(items.GetRow));
        }

        /// <summary>INST-SUPPDOC on a return with no reply yet: the receipt has no MRN but the return's LRN and PSI.</summary>
        [Fact]
        public void INST_SUPPDOC_receipt_from_a_return_not_yet_registered()
        {
            var inst = Generated();
            Run<lit.Module.Controllers.INST.IntrastatViewController>(inst, "CreateINSTSupportingDocument", "RCP");
            var receipt = (Receipt)LastWindowObject(false);
            // No reply has been received, so the receipt has no MRN, and it is identified by the
            // return's LRN instead.
            Assert.Null(receipt.MRN);
            Assert.Equal((Load<Intrastat>(inst.Oid).LRN, EORI), (receipt.LRN, receipt.Customer.VATID));
        }

        /// <summary>
        /// All messages are loaded and then filtered by CorId in memory.
        /// </summary>
        List<CustomsG2BMessages> Messages(Guid corId) => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == corId).ToList();

        /// <summary>A temporary storage declaration typed in: goods presented, one master consignment item.</summary>
        PNTSHeader Declaration()
        {
            // The declaration and all its parties, countries and the nomenclature are created in
            // one object space and committed together.
            IObjectSpace os = app.CreateObjectSpace(typeof(PNTSHeader));
            var d = os.CreateObject<PNTSHeader>();
            d.GoodsPresentedIndicator = true;
            d.Declarant = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            // The presentation time is set relative to the day the test runs.
            d.EstimatedDateAndTimeOfPresentationOfTheGoods = DateTime.Today.AddHours(10);
            // The office seeded in the constructor, found by its reference number.
            d.SupervisingCustomsOffice = os.GetObjectByKey<CustomsOffice>("HR080594");
            d.MasterConsignment = os.CreateObject<PNTSMasterConsignment>();
            d.MasterConsignment.Consignor = Party(os, "Shipper Ltd", "GB123456789", Country(os, "GB", "826"));
            d.MasterConsignment.PlaceOfLoadingLocation = "Rotterdam";
            d.MasterConsignment.PlaceOfLoadingCountry = Country(os, "NL", "528");
            d.MasterConsignment.ConsignmentItem.Add(Set(os.CreateObject<PNTSMasterConsignmentItem>(), i => { i.GoodsItemNumber = 1; i.DescriptionOfGoods = "Laptopi"; i.GrossMass = 120.5m;
                i.CommodityCode = Set(os.CreateObject<TARICGoodsNomenclature>(), c => { c.SID = "1"; c.goodsNomenclatureCode = "8471300000"; c.CommodityCode = "84713000"; }); }));
            os.CommitChanges();
            return d;
        }

        /// <summary>PNTS-SEND, PNTS-RECV, PNTS-ATTACH, PNTS-PR100, PNTS-DOCVIEW: the declaration is sent and accepted with an MRN, a document attached, sent to customs and viewed.</summary>
        [Fact]
        public void PNTS_declaration_is_sent_answered_and_its_document_attached_sent_and_viewed()
        {
            var d = Declaration();
            // "IETS15" is the item id of the send action; the stored message has document type
            // "IETS15P-MSG.PNTS".
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", "IETS15");
            Assert.Equal("IETS15P-MSG.PNTS", Messages(d.Oid).Single().Type.DocType);
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "recvPNTSmsg", "RECV_SEL");
            // The declaration is reloaded so that the MRN and status written by the reply are
            // seen.
            d = Load<PNTSHeader>(d.Oid);
            Assert.False(string.IsNullOrEmpty(d.MRN));
            Assert.Equal("TS28P", d.CustomsStatus.StatusCode);

            // Only the attachment dialog is filled in; any other modal view the action opens is
            // left as it is.
            popups.Fill = o =>
            {
                if (!(o is PNTSAttachedDocument att)) return;
                att.Type = Set(new RDDocumentTypeCommon(att.Session), t => t.Code = "N380");
                att.Description = "Račun 1";
                att.FileType = "pdf";
                // The content bytes begin with a PDF header, giving the viewer a file to open.
                att.Document = new DevExpress.Persistent.BaseImpl.FileData(att.Session) { FileName = "racun.pdf", Content = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 racun") };
            };
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "attachPNTSDocument");
            // The attached document must be committed to the store.
            var doc = Load<PNTSHeader>(d.Oid).PNTSAttachedDocument.Single();
            Assert.Equal("racun.pdf", doc.Document.FileName);

            Run<lit.Module.Win.Controllers.PNTS.PNTSAttachedDocumentListViewController>(doc, "sendPR100A");
            // Sending the attachment stores a message with document type "GS001A-MSG.PNTS", and it
            // must be accepted.
            Assert.Equal(AcceptanceStatus.Accepted, Messages(d.Oid).Single(m => m.Type?.DocType == "GS001A-MSG.PNTS").Status);
            Assert.Contains(Run<lit.Module.Win.Controllers.PNTS.PNTSAttachedDocumentListViewController>(doc, "viewPNTSDocument"), f => f is ViewPdfForm);
        }

        /// <summary>PNTS-SEND dialog items: an amendment needs the MRN, a second declaration is refused once it is there; amendment, additional information, write-off and invalidation are each sent from their dialog.</summary>
        [Fact]
        public void PNTS_SEND_dialog_messages_follow_the_MRN()
        {
            var d = Declaration();
            // An amendment before any MRN exists is refused with a message box, and nothing is
            // stored.
            Assert.Contains(Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", "IETS13"), f => f.GetType().Name == "MessageBoxForm");
            Assert.Empty(Messages(d.Oid));
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", "IETS15");
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "recvPNTSmsg", "RECV_SEL");
            // Once the declaration has an MRN, a second IETS15 is refused with a message box.
            Assert.Contains(Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", "IETS15"), f => f.GetType().Name == "MessageBoxForm");
            foreach (var item in new[] { "IETS13", "IETS43", "IETS50", "IETS14" })
                Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", item);
            // The four dialog messages, in any send order, must all be accepted. They are compared
            // sorted, by the Codes seeded in the constructor.
            Assert.Equal(new[] { "IETS13", "IETS14", "IETS43", "IETS50" }, Messages(d.Oid).Where(m => m.Status == AcceptanceStatus.Accepted).Select(m => m.Type.Code).Where(c => c != "IETS15P").OrderBy(c => c));
            // The refused second IETS15 added no message.
            Assert.Single(Messages(d.Oid), m => m.Type.Code == "IETS15P");

            // The menu lists no PR100A item; one added to it (as the model can) opens the document request dialog, and OK there is taken.
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            ListView list = app.CreateListView(typeof(PNTSHeader), true);
            window.SetView(list);
            list.CurrentObject = list.ObjectSpace.GetObject(d);
            ((SingleChoiceAction)Action<lit.Module.Win.Controllers.WinPNTSController>(window, "sendPNTSmsg")).Items.Add(new ChoiceActionItem("PR100A", null));
            object dialog = null;
            // The dialog's object is captured without being filled, then compared below.
            popups.Fill = o => dialog = o;
            Run<lit.Module.Win.Controllers.WinPNTSController>(d, "sendPNTSmsg", "PR100A", window: window);
            // The request dialog must carry a PR100Data prefilled with the declaration's MRN.
            Assert.Equal(Load<PNTSHeader>(d.Oid).MRN, Assert.IsType<PR100Data>(dialog).MRN);
        }

        /// <summary>
        /// The GSI controller's action is found by this id; its items EXPORT and SEND are chosen by
        /// item id.
        /// </summary>
        const string GSIAction = "fc857c40-8078-4617-a716-d1cb7d0a4d31";

        /// <summary>"Izvezi u XML datoteku" of a GSI request, the file dialog answered with the file.</summary>
        void Export(GSIRequestShipment request, string file) => Run<lit.Module.Win.Controllers.GSI.GSIController>(request, GSIAction, "EXPORT", f =>
        {
            // The save dialog is recognized by "CommonDialog" in its type name, and its last
            // ComboBox takes the file name. For any other form this returns false, so Run applies
            // its default handling.
            var name = f.GetType().FullName.Contains("CommonDialog") ? All(f).Where(c => c.GetType() == typeof(ComboBox)).LastOrDefault() : null;
            if (name == null) return false;
            name.Text = file;
            All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            return true;
        });

        /// <summary>GSI-CREATE, GSI-EXPORT, GSI-SEND: a sanitary request made from a transit declaration, completed and saved, exported to XML and sent to the local GSI server.</summary>
        [Fact]
        public void GSI_request_from_a_transit_declaration_is_exported_and_sent()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            var tra = os.CreateObject<NCTSTRAHeader>();
            // Departure and destination are the same office, the one seeded in the constructor.
            tra.CustomsOfficeOfDeparture = tra.CustomsOfficeOfDestinationDeclared = os.GetObjectByKey<CustomsOffice>("HR080594");
            tra.MRN = "26HR00000000000017";
            tra.Consignment.Consignee = Party(os, "Uvoznik d.o.o.", "HR98765432109", Country(os, "HR", "191"));
            tra.Consignment.Carrier = Party(os, "Prijevoznik d.o.o.", "HR11111111111", Country(os, "HR", "191"));
            var hc = os.CreateObject<NCTSTRAHouseConsignment>();
            hc.HouseConsignmentNumber = 1;
            tra.Consignment.HouseConsignment.Add(hc);
            hc.ConsignmentItem.Add(Set(os.CreateObject<NCTSTRAConsignmentItem>(), i => { i.DescriptionOfGoods = "Riba"; i.GrossMass = 130; i.NetMass = 120;
                i.CommodityCode = Set(os.CreateObject<TARICGoodsNomenclature>(), c => { c.SID = "2"; c.goodsNomenclatureCode = "0302430000"; c.CommodityCode = "03024300"; }); }));
            os.CommitChanges();

            // "GSI" makes a request from the transit declaration and opens it as the last window.
            Run<lit.Module.Controllers.NCTS.TRA.NCTSTRAListViewControler>(tra, "CreateNCTSTRASupportingDocument", "GSI");
            var window = app.ShowViewStrategy.Windows.Last();
            var request = (GSIRequestShipment)window.View.CurrentObject;
            // The request copies the MRN, the consignee as importer, and the item's description
            // and net mass, 120.
            Assert.Equal(("26HR00000000000017", "Uvoznik d.o.o.", "Riba", 120m), (request.CustomsDeclarationReferenceNumber, request.Importer.Name, request.GSIRequestShipmentItem.Single().DescriptionOfGoods, (decimal)request.GSIRequestShipmentItem.Single().NetMass));
            request.TypeofRequest = TypeofRequest.inspekcija_namirnica;
            request.TransportMeansReferenceNumber = "ZG-123-AB";
            request.DateOfArrival = DateTime.Today;
            request.ConsignmentReferenceNumberUCR = "UCR1";
            // The fields typed in are saved before export, so the exported file and the sent
            // request carry them.
            window.GetController<ModificationsController>().SaveAction.DoExecute();

            // A new Guid file name in the temp folder keeps runs from overwriting each other's
            // files.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Export(request, file);
            // The transport means number must appear as the value of some element in the exported
            // XML.
            Assert.Equal("ZG-123-AB", System.Xml.Linq.XDocument.Load(file).Descendants().First(e => e.Value == "ZG-123-AB").Value);
            File.Delete(file);

            var shown = Run<lit.Module.Win.Controllers.GSI.GSIController>(request, GSIAction, "SEND");
            // A validation results form would mean the request was not sent.
            Assert.DoesNotContain(shown, f => f is ShowXmlValidationResults);
            string number = Load<GSIRequestShipment>(request.Oid).GSIReferenceNumber;
            // The GSI reference number, read as an int, indexes the server's recorded requests.
            // Entry 0 is the GSI user name seeded for the own company.
            Assert.Equal("operater", gsi.Requests[int.Parse(number)][0]);
        }

        /// <summary>GSI-SEND, GSI-EXPORT of a food request: the items' descriptions (hidden in the item's detail view for this type)
        /// are typed in the items list's cells, then the request is exported to XML and sent.</summary>
        [Fact]
        public void GSI_food_request_items_typed_in_the_list_are_exported_and_sent()
        {
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            IObjectSpace os = app.CreateObjectSpace(typeof(GSIRequestShipment));
            // The request is not committed here; the detail view's save below stores it with its
            // items.
            var request = Set(os.CreateObject<GSIRequestShipment>(), r => { r.TypeofRequest = TypeofRequest.inspekcija_namirnica; r.TransportMeansReferenceNumber = "ZG-123-AB"; r.DateOfArrival = DateTime.Today; });
            var cn = Set(os.CreateObject<TARICGoodsNomenclature>(), c => { c.SID = "3"; c.goodsNomenclatureCode = "0808108000"; c.CommodityCode = "08081080"; });
            request.GSIRequestShipmentItem.AddRange(new[] { 120.0, 80.0 }.Select(kg => Set(os.CreateObject<GSIRequestShipmentItem>(), i => { i.NetMass = kg; i.CommodityCode = cn; })));
            var detail = app.CreateDetailView(os, request);
            window.SetView(detail);
            detail.CreateControls();
            // The detail view's control is hosted in a shown Form so that the grid is live and
            // accepts editing.
            using (var form = new Form { Controls = { (Control)detail.Control } })
            {
                form.Show();
                // The items grid is recognized by its DescriptionOfGoods column.
                var grid = All(form).OfType<DataGridView>().Single(g => g.Columns.Contains("DescriptionOfGoods"));
                foreach (var (row, text) in new[] { (0, "Jabuke"), (1, "Kruške") })
                {
                    grid.CurrentCell = grid["DescriptionOfGoods", row];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = text;
                    // Moving the current cell to NetMass ends the edit, which commits the typed
                    // text into that row.
                    grid.CurrentCell = grid["NetMass", row];
                }
                window.GetController<ModificationsController>().SaveAction.DoExecute();
            }

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Export(request, file);
            // Each posiljka element carries the food inspection name of one item, in item order.
            Assert.Equal(new[] { "Jabuke", "Kruške" }, System.Xml.Linq.XDocument.Load(file).Descendants("posiljka").Select(e => (string)e.Element("inspekcija_namirnica").Element("naziv")));
            File.Delete(file);
            Run<lit.Module.Win.Controllers.GSI.GSIController>(request, GSIAction, "SEND");
            // Entry 2 of the recorded request holds the content sent, which must include both
            // typed descriptions.
            string sent = gsi.Requests[int.Parse(Load<GSIRequestShipment>(request.Oid).GSIReferenceNumber)][2];
            Assert.True(sent.Contains("Jabuke") && sent.Contains("Kruške"), sent);
        }

        /// <summary>INST-INV-IMPORT, INST-INV-DIVIDE: "Import" replaces the invoice's lines with those the wizard reads from a file; net weight and expenses are spread over them by value.</summary>
        [Fact]
        public void INST_INV_lines_imported_from_a_file_then_weight_and_expenses_divided()
        {
            var inv = Invoice();
            string csv = Path.GetTempFileName();
            // Two rows for the seeded commodity code. The expected amounts 300 and 100 equal the
            // second field times the fifth (2 × 150 and 1 × 100).
            File.WriteAllText(csv, "84713000,2,KGM,0,150,,Laptop,L1,DE,25,,,0\n84713000,1,KGM,0,100,,Monitor,M1,DE,25,,,0\n");
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            IObjectSpace os = app.CreateObjectSpace(typeof(IntrastatInvoice));
            window.SetView(app.CreateDetailView(os, os.GetObject(inv)));
            // The window is passed in, so the action runs on this detail view and the lines it
            // imports land in this view's object space.
            Run<lit.Module.Win.Controllers.WinIntrastatInvoiceController>(inv, "IntrastatInvoiceImport", window: window, answer: f =>
            {
                var w = f as lit.Module.Win.IntrastatInvoiceImportWizard;
                if (w == null) return false;
                Click(w, "Next >");
                w.dataPath.Text = csv;
                Click(w, "Next >");
                Click(w, "Next >");
                Click(w, "Finish");
                return true;
            });
            // The view's object is read again after the import.
            inv = (IntrastatInvoice)window.View.CurrentObject;
            // Only the two imported lines remain, and the commodity code 84713000 is matched to
            // the seeded nomenclature.
            Assert.Equal(new[] { ("Laptop", 300m, "DE", "8471300000"), ("Monitor", 100m, "DE", "8471300000") }, inv.InvoiceLine.Select(l => (l.Description, l.InvoicedAmount, l.CountryOfOrigin?.a2Code, l.CommodityCode?.goodsNomenclatureCode)));

            // A net weight of 40 is split by value 300:100 into 30 and 10, and expenses of 20 into
            // 15 and 5.
            inv.NetWeight = 40;
            inv.ExpenseForeignAmount = 20m;
            ((SimpleAction)Action<lit.Module.Controllers.IntrastatInvoiceViewController>(window, "divideNetWeight")).DoExecute();
            ((SimpleAction)Action<lit.Module.Controllers.IntrastatInvoiceViewController>(window, "divideExpenses")).DoExecute();
            window.GetController<ModificationsController>().SaveAction.DoExecute();
            inv = Load<IntrastatInvoice>(inv.Oid);
            // Weights are rounded to one decimal so that floating-point remainders of the split do
            // not fail the comparison.
            Assert.Equal(new[] { 30.0, 10.0 }, inv.InvoiceLine.OrderBy(l => l.Nr).Select(l => Math.Round(l.NetWeight, 1)));
            Assert.Equal(new[] { 15m, 5m }, inv.InvoiceLine.OrderBy(l => l.Nr).Select(l => l.ExpenseForeignAmount));
        }

        /// <summary>INST-RPT, PNTS-RPT, GSI-RPT: the predefined reports are offered in place on the typed-in objects and open their preview.</summary>
        [Fact]
        public void Reports_are_offered_on_the_return_the_invoice_the_declaration_and_the_request()
        {
            // UpdateDatabase runs before any data is added, so the predefined reports exist for
            // the print action.
            app.UpdateDatabase();
            var inst = Generated();
            var pnts = Declaration();
            IObjectSpace os = app.CreateObjectSpace(typeof(GSIRequestShipment));
            var gsiRequest = Set(os.CreateObject<GSIRequestShipment>(), r => { r.TransportMeansReferenceNumber = "ZG-123-AB"; r.TypeofRequest = TypeofRequest.inspekcija_namirnica; });
            os.CommitChanges();
            // Each pair is an object and the caption of a report that must be offered on its
            // detail view.
            foreach (var (obj, caption) in new (object, string)[] { (inst, "1. Intrastat - obrazac"), (inst, "Intrastat - specifikacija računa"),
                (app.CreateObjectSpace(typeof(IntrastatInvoice)).GetObjects<IntrastatInvoice>().Single(), "1. Intrastat - račun"), (pnts, "Deklaracija"), (gsiRequest, "Zahtjev") })
            {
                Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                // Each object opens in a fresh object space and its own window.
                IObjectSpace space = app.CreateObjectSpace(obj.GetType());
                window.SetView(app.CreateDetailView(space, space.GetObject(obj)));
                var print = window.GetController<DevExpress.ExpressApp.ReportsV2.PrintSelectionBaseController>().ShowInReportAction;
                // The preview is the first form opened after this count, so its index is the count
                // taken before the action.
                int before = Application.OpenForms.Count;
                print.DoExecute(print.Items.Single(i => i.Caption == caption));
                var preview = Application.OpenForms[before];
                Assert.NotEmpty(preview.Controls);
                // Closing the preview keeps OpenForms at the same count for the next pair.
                preview.Close();
            }
        }
    }
}
