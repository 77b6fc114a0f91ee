/*
 * Drives ICS and ICS2 declaration jobs end to end through a XAF application. The constructor
 * starts a local CustomsG2BServer, builds an in-memory XPO database, registers the message types
 * and the own company, and installs a popup strategy that picks the first row. Ens, Ens2 and Pre
 * type in declarations and return their Oid. Run selects one of them in a list view and executes a
 * controller action by id, while a timer answers the WinForms windows that open. Tests then reload
 * objects in fresh object spaces, or read CustomsG2BMessages by correlation id, to check what was
 * sent, received or created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.ICS2.PRE;
using lit.Module.Win.Controllers.ICS;
using lit.Module.Win.Controllers.ICS2;
using lit.Module.Win.Forms;
using lit.Servers;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using Timer = System.Windows.Forms.Timer;
using View = DevExpress.ExpressApp.View;

namespace lit.Tests
{
    /// <summary>
    /// The ICS and ICS2 jobs from a declaration typed in, through the controllers as the application
    /// joins them, against the local customs server: sent, answered, I1 and documents made from it.
    /// </summary>
    public class ICSJobsTests : IDisposable
    {
        /// <summary>
        /// EORI of the own company. Its NatId is this value without the two-letter prefix,
        /// 12345678901.
        /// </summary>
        const string EORI = "HR12345678901";
        /// <summary>
        /// One server per test instance. The constructor starts it and Dispose stops it.
        /// </summary>
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly XafApplication app;

        /// <summary>Modal popups as a user answers them: a list popup gets its first row chosen, then OK.</summary>
        class PickFirstRow : ShowViewStrategyBase
        {
            /// <summary>
            /// Modal popups stop at ShowModal. For a list view, the current object becomes the
            /// first item of its collection, or null when the list is empty, before the base class
            /// shows the window.
            /// </summary>
            public PickFirstRow(XafApplication a) : base(a) { }
            protected override void ShowModal(Window window, ShowViewParameters p)
            {
                if (window.View is ListView list)
                    list.CurrentObject = list.CollectionSource.List.Cast<object>().FirstOrDefault();
                base.ShowModal(window, p);
            }
        }

        public ICSJobsTests()
        {
            // Starts the server on a free port. The model differences file given to the
            // application is then built from that same port, so the application talks to this
            // server.
            server.Start(LocalServer.FreePort());
            string model = TestCertificate.G2BModel(server.Port);
            // The in-memory store's name ends in a new Guid, so each test instance has its own
            // database. DatabaseAndSchema creates the schema when the store is first used.
            var provider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;ics" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = provider };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            // Setup and UpdateDatabase run before any object space is created below.
            app.Setup();
            app.UpdateDatabase();
            app.ShowViewStrategy = new PickFirstRow(app);
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            // Each entry holds a DocType and a Name separated by a space, and the Code is the
            // DocType up to its first dash. For example, "CC315A-MSG.ICS IE315" gives DocType
            // "CC315A-MSG.ICS", Code "CC315A" and Name "IE315".
            foreach (string t in new[] { "CC315A-MSG.ICS IE315", "CC313A-MSG.ICS IE313", "CC328A-MSG.ICS IE328", "CC316A-MSG.ICS IE316", "IE3G301-MSG.ICS2 IE3G301", "CC3G302-MSG.ICS2 IE3G302", "CC3G303-MSG.ICS2 IE3G303", "IE3Q04-MSG.ICS2 IE3Q04", "IE3R07-MSG.ICS2 IE3R07", "CC3N99-MSG.ICS2 IE3N99" })
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = t.Split(' ')[0];
                type.Code = t.Split('-')[0];
                type.Name = t.Split(' ')[1];
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = Party(os, "Tvrtka d.o.o.", EORI);
            company.BasicData.NatId = EORI.Substring(2);
            company.BasicData.PostalZone = "51000";
            company.BasicData.Country = os.CreateObject<Country>();
            company.BasicData.Country.Name = "Hrvatska";
            company.BasicData.Country.a2Code = "HR";
            os.CommitChanges();
            // Sets a static property, so the company is seen by the module code of every test in
            // the process, not only this instance.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        public void Dispose() => server.Stop();

        static Party Party(IObjectSpace os, string name, string eori)
        {
            // Every party created by the tests gets the same city.
            var p = os.CreateObject<Party>();
            p.Name = name; p.EORI = eori; p.CityName = "Rijeka";
            return p;
        }

        static T Code<T>(IObjectSpace os, string code) where T : class
        {
            // Returns the object that already has this Code, or creates a new one and sets its
            // Code by reflection. T needs a public property named Code, otherwise GetProperty
            // returns null and SetValue throws.
            var found = os.FindObject<T>(new DevExpress.Data.Filtering.BinaryOperator("Code", code));
            if (found != null) return found;
            var o = os.CreateObject<T>();
            typeof(T).GetProperty("Code").SetValue(o, code);
            return o;
        }

        /// <summary>An ICS entry summary declaration typed in: one goods item with its packages.</summary>
        Guid Ens(string mrn = null, string identity = "RI-123-AB")
        {
            // A null mrn leaves the declaration without an MRN, as if not yet accepted. A null
            // identity tests the carrier fallback.
            IObjectSpace os = app.CreateObjectSpace(typeof(ICSENSHeader));
            var h = os.CreateObject<ICSENSHeader>();
            // The LRN is "HR26ICS" plus the first 8 hex digits of a new Guid, so two declarations
            // in one test never share an LRN.
            h.LRN = "HR26ICS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            h.MRN = mrn;
            h.Consignor = Party(os, "Shipper Ltd", "GB123");
            h.Consignee = Party(os, "Uvoznik d.o.o.", "HR456");
            h.Carrier = Party(os, "Prijevoznik d.o.o.", "HR789");
            // The header totals match the single goods item and its one pack below: 120.5 gross
            // mass, 1 item and 4 packages.
            h.GrossMass = 120.5; h.NumberOfGoodsItems = 1; h.NumberOfPackages = 4;
            h.TransportModeAtTheBorder = Code<RDTransportMode>(os, "3");
            h.MeansOfTransportCrossingBorderIdentity = identity;
            h.MeansOfTransportCrossingBorderNationality = os.CreateObject<Country>();
            h.MeansOfTransportCrossingBorderNationality.a2Code = "HR";
            var item = os.CreateObject<ICSENSGoodsItem>();
            item.GoodsItemNumber = 1; item.DescriptionOfGoods = "Bicikli"; item.GrossMass = 120.5;
            var pack = os.CreateObject<ICSENSPackaging>();
            pack.NumberOfPackages = 4; pack.KindOfPackages = Code<RDKindOfPackages>(os, "CT");
            item.Packaging.Add(pack);
            h.GoodsItem.Add(item);
            os.CommitChanges();
            // The Oid is read after the commit and is used later to find the object again in other
            // object spaces.
            return h.Oid;
        }

        /// <summary>
        /// Runs an action on one object of a list; the preview is answered with Send, a save dialog
        /// with the given file, other windows are closed after they are noted.
        /// </summary>
        View Run(Type controller, Type objectType, Guid oid, string actionId, string itemId = null, string saveAs = null)
        {
            // Receives the view that the action's Executed handler reports. It stays null if the
            // action creates none.
            View created = null;
            // A WinForms timer ticks on the UI message loop, so it fires while an action's modal
            // form pumps messages. Each tick handles every visible form not yet listed in shown.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    // The form is recorded before it is answered, so a later tick or the cleanup
                    // loop never handles it twice.
                    shown.Add(f);
                    // Only a SendG2bPreviewForm is searched for the button captioned "Pošalji".
                    var send = f is SendG2bPreviewForm ? All(f).OfType<Button>().FirstOrDefault(c => c.Text == "Pošalji") : null;
                    // The asterisk check skips a combo box that shows a wildcard filter, so only a
                    // typed-in file name matches.
                    var save = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".zip") && !c.Text.Contains("*")); // the file name in a save dialog
                    // Sending wins over saving. A save dialog is answered only when saveAs is
                    // given. Any other form, including a save dialog when saveAs is null, is
                    // closed unanswered.
                    if (send != null) send.PerformClick();
                    else if (saveAs != null && save != null)
                    {
                        save.Text = saveAs;
                        // The dialog's button is found by its caption "Save".
                        All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
                    else f.Close();
                }
            };
            timer.Start();
            try
            {
                Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                ListView list = app.CreateListView(objectType, true);
                window.SetView(list);
                // The object is fetched by key in the list's own object space, so the action works
                // on an instance from that space.
                list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
                // The controller is matched on its exact type, not a subclass, and the action on
                // its Id. First throws if either is missing.
                var action = window.Controllers.Cast<Controller>().First(c => c.GetType() == controller).Actions.First(a => a.Id == actionId);
                action.Executed += (s, e) => created = e.ShowViewParameters.CreatedView;
                // A SingleChoiceAction runs with the item whose Id equals itemId. Any other action
                // is cast to PopupWindowShowAction and run with itemId ignored, and an action of
                // another kind fails the cast.
                if (action is SingleChoiceAction choice)
                    choice.DoExecute(choice.Items.First(i => i.Id == itemId));
                else
                    ((PopupWindowShowAction)action).DoExecute();
            }
            finally
            {
                // Stopped in finally, so the timer does not keep clicking after a failed action.
                timer.Stop();
            }
            // Closes every form still open after the action, visible or not, so nothing carries
            // over to the next Run.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList())
            {
                shown.Add(f);
                f.Close();
            }
            return created;
        }

        /// <summary>
        /// Shared by every Run call in one test instance, so a form handled by an earlier call is
        /// never touched again.
        /// </summary>
        readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// Depth-first flattening of a control tree: each child, followed by all of its
        /// descendants.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Uses a fresh object space each time, so values come from the store and not from the
        /// object space the action worked in.
        /// </summary>
        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        /// <summary>
        /// Loads all messages and filters them in memory. The tests pass a declaration's Oid as the
        /// correlation id.
        /// </summary>
        List<CustomsG2BMessages> Messages(Guid corId) => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == corId).ToList();

        /// <summary>ICS-SEND: the declaration typed in goes out as CC315A and the service takes it.</summary>
        [Fact]
        public void ICS_Send_IE315_is_accepted_by_the_service()
        {
            Guid ens = Ens();
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE315");
            // Single fails if the send produced no message or more than one.
            CustomsG2BMessages sent = Messages(ens).Single();
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.Equal("CC315A-MSG.ICS", sent.Type.DocType);
            // The sent XML must carry the goods description from Ens in the GooDesGDS23 element.
            Assert.Contains("<GooDesGDS23>Bicikli</GooDesGDS23>", Encoding.UTF8.GetString(sent.Message));
        }

        /// <summary>ICS-RECV: the reply CC328A gives the declaration its MRN and status; IE313 is then allowed.</summary>
        [Fact]
        public void ICS_Recv_IE328_applies_the_MRN()
        {
            Guid ens = Ens();
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE315");
            // RECV_SEL fetches the server's reply for the selected declaration.
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "recvICSENSmsg", "RECV_SEL");
            ICSENSHeader h = Load<ICSENSHeader>(ens);
            // The MRN must be two digits, then HR, then fourteen digits: 18 characters in total.
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", h.MRN);
            Assert.Equal("IE328", h.CustomsStatus.StatusCode);
            // Once the MRN is set, IE313 may go out, and its message must carry that MRN in
            // DocNumHEA5.
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE313");
            Assert.Contains(Messages(ens), m => m.Type?.DocType == "CC313A-MSG.ICS" && Encoding.UTF8.GetString(m.Message).Contains("<DocNumHEA5>" + h.MRN + "</DocNumHEA5>"));
        }

        /// <summary>An import declaration kept as the template that "-> I1" clones.</summary>
        void Template()
        {
            // The only HRAIS2I1Header in the store, with nothing but an LRN. PickFirstRow chooses
            // it when "-> I1" shows its template list.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I1Header));
            os.CreateObject<HRAIS2I1Header>().LRN = "HR26I1TEMPLATE";
            os.CommitChanges();
        }

        /// <summary>ICS-I1: "-> I1" clones the template picked and fills it from the ENS.</summary>
        [Fact]
        public void ICS_I1_fills_the_chosen_template_from_the_ENS()
        {
            Guid ens = Ens();
            Template();
            // The action id is a Guid string, so Run takes the popup branch. The created view's
            // current object is the new I1.
            var i1 = (HRAIS2I1Header)Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "a5f85ae8-fd46-4dab-9bfc-6e6d60824cef").CurrentObject;
            Assert.Equal("Uvoznik d.o.o.", i1.Importer.Name);
            Assert.Equal("Shipper Ltd", i1.GoodsShipment.Exporter.Name);
            Assert.Equal(120.5m, i1.GoodsShipment.GrossMass);
            // The supporting documents come in order: the border transport identity first, then
            // the carrier name.
            Assert.Equal(new[] { "RI-123-AB", "Prijevoznik d.o.o." }, i1.GoodsShipment.SupportingDocument.Select(d => d.ReferenceNumber));
            var item = i1.GoodsShipment.GoodsShipmentItem.Single();
            Assert.Equal("Bicikli", item.DescriptionOfGoods);
            Assert.Equal(4, item.Packaging.Single().NumberOfPackages);
            // Single also requires that the new I1 was not saved to the store, since a fresh
            // object space must still find only the template.
            Assert.Null(app.CreateObjectSpace(typeof(HRAIS2I1Header)).GetObjects<HRAIS2I1Header>().Single().Importer); // the template stays as it was
        }

        /// <summary>ICS-I1: with a carrier but no border transport identity, the carrier still fills the second document.</summary>
        [Fact]
        public void ICS_I1_from_an_ENS_without_border_transport_identity_carries_the_carrier()
        {
            Guid ens = Ens(identity: null);
            Template();
            var i1 = (HRAIS2I1Header)Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "a5f85ae8-fd46-4dab-9bfc-6e6d60824cef").CurrentObject;
            // Index 1 is read. Even with a null identity, the carrier stays the second document,
            // so the first place is still taken.
            Assert.Equal("Prijevoznik d.o.o.", i1.GoodsShipment.SupportingDocument[1].ReferenceNumber);
        }

        /// <summary>ICS-SUPPDOC: invoice, receipt, GSI request and I1 made from the ENS carry its references and parties.</summary>
        [Fact]
        public void ICS_SuppDoc_makes_invoice_receipt_GSI_request_and_I1_from_the_ENS()
        {
            Guid ens = Ens();
            string lrn = Load<ICSENSHeader>(ens).LRN;
            // Runs the supporting-document action with the given item id and returns the object it
            // creates. Each call makes a new document from the same ENS.
            Func<string, object> make = item => Run(typeof(lit.Module.Controllers.ICS.ICSENSListViewControler), typeof(ICSENSHeader), ens, "CreateICSENSSupportingDocument", item).CurrentObject;
            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)make("INV");
            Assert.Equal(lrn, invoice.GoodsDeclaration.LRN);
            // The invoice's customer is the ENS carrier.
            Assert.Equal("Prijevoznik d.o.o.", invoice.Customer.Name);
            var receipt = (lit.Module.BusinessObjects.Sales.Receipt)make("RCP");
            Assert.Equal(lrn, receipt.LRN);
            // The receipt takes its transport means number from the border transport identity set
            // in Ens.
            Assert.Equal("RI-123-AB", receipt.TransportMeansIdentificationNumber);
            var gsi = (lit.Module.BusinessObjects.GSI.GSIRequestShipment)make("GSI");
            // The GSI request's manufacturer is the ENS consignor.
            Assert.Equal("Shipper Ltd", gsi.Manufacturer.Name);
            Assert.Equal(4, gsi.GSIRequestShipmentItem.Single().NumberOfPackages);
            var i1 = (HRAIS2I1Header)make("I1");
            // The I1 made here names the consignee as declarant.
            Assert.Equal("Uvoznik d.o.o.", i1.Declarant.Name);
            Assert.Equal("Bicikli", i1.GoodsShipment.GoodsShipmentItem.Single().DescriptionOfGoods);
        }

        /// <summary>ICS-RPT: the ENS detail view offers the "USSD" report, which prints the declaration.</summary>
        [Fact]
        public void ICS_Report_USSD_is_offered_for_the_ENS_and_prints_it()
        {
            Guid ens = Ens();
            IObjectSpace os = app.CreateObjectSpace(typeof(ICSENSHeader));
            Window main = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            main.SetView(app.CreateDetailView(os, os.GetObjectByKey<ICSENSHeader>(ens)));
            var print = main.GetController<DevExpress.ExpressApp.ReportsV2.PrintSelectionBaseController>().ShowInReportAction;
            // The form count is noted so that the report preview can be found as the first form
            // opened afterwards.
            int before = Application.OpenForms.Count;
            print.DoExecute(print.Items.Single(i => i.Caption == "USSD"));
            // Assumes the report opened exactly one new form, at the index after the previous
            // count.
            Form preview = Application.OpenForms[before];
            Assert.Equal(nameof(lit.Module.Reports.ICS.ICSDeclaration), preview.Text);
            Assert.Single(preview.Controls); // one page for the one declaration
            preview.Close();
        }

        /// <summary>A dashboard as the model lays it out: list views of the given types under the given item ids.</summary>
        DashboardView Dashboard(string id, params (string item, Type type)[] panes)
        {
            // Each pane creates its list view from its delegate. The dashboard is shown through
            // the application's strategy before CreateControls, so that Pane can reach each item's
            // inner view.
            var dash = new DashboardView(app.CreateObjectSpace(typeof(object)), id, true);
            foreach (var pane in panes)
                dash.AddItem(new DashboardViewItem(pane.item, a => a.CreateListView(pane.type, false)));
            app.ShowViewStrategy.ShowView(new ShowViewParameters { CreatedView = dash }, null);
            dash.CreateControls();
            return dash;
        }

        /// <summary>
        /// The cast fails if the item is missing or its inner view is not a list view.
        /// </summary>
        static ListView Pane(DashboardView dash, string item) => (ListView)((DashboardViewItem)dash.FindItem(item)).InnerView;

        /// <summary>ICS-DASH: choosing an ENS in the dashboard shows its goods items only.</summary>
        [Fact]
        public void ICS_Dashboard_shows_the_goods_items_of_the_chosen_ENS()
        {
            // Two ENS are made, so the goods pane holds 2 items before a header is chosen and 1
            // after.
            Guid ens = Ens(); Ens();
            var dash = Dashboard("ICSENSDashView", ("ICSENSViewHeader1", typeof(ICSENSHeader)), ("ICSENSGoodsItem1", typeof(ICSENSGoodsItem)));
            ListView headers = Pane(dash, "ICSENSViewHeader1"), goods = Pane(dash, "ICSENSGoodsItem1");
            Assert.Equal(2, goods.CollectionSource.List.Count);
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<ICSENSHeader>(ens);
            // Choosing the header must filter the goods pane down to that header's single item.
            Assert.Equal(ens, goods.CollectionSource.List.Cast<ICSENSGoodsItem>().Single().Header.Oid);
        }

        /// <summary>An ICS2 entry summary declaration typed in: one house consignment with one goods item.</summary>
        Guid Ens2(string mrn = null)
        {
            // The consignor, consignee and carrier are set on ConsignmentMasterLevel, which the
            // header supplies without being created here.
            IObjectSpace os = app.CreateObjectSpace(typeof(ICS2ENSHeader));
            var h = os.CreateObject<ICS2ENSHeader>();
            h.LRN = "HR26ENS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            h.MRN = mrn;
            h.Declarant = Party(os, "Deklarant d.o.o.", "HR555");
            h.GrossMass = 10; h.NumberOfGoodsItems = 1;
            h.ActiveBorderTransportMeansIdentity = "RI-123-AB";
            h.ActiveBorderTransportMeansModeOfTransport = Code<RDTransportMode>(os, "3");
            h.ConsignmentMasterLevel.Consignor = Party(os, "Shipper Ltd", "GB123");
            h.ConsignmentMasterLevel.Consignee = Party(os, "Uvoznik d.o.o.", "HR456");
            h.ConsignmentMasterLevel.Carrier = Party(os, "Prijevoznik d.o.o.", "HR789");
            var house = os.CreateObject<ICS2ENSHouseConsignment>();
            house.TransportDocumentNumber = "CMR-55";
            // The house consignment's transport document number, CMR-55, is the one Pre refers to.
            house.TransportDocumentType = Code<RDTransportDocumentType>(os, "N730");
            var item = os.CreateObject<ICS2ENSGoodsItem>();
            item.GoodsItemNumber = 1; item.DescriptionOfGoods = "Vijci"; item.GrossMass = 10;
            var pack = os.CreateObject<ICS2ENSPackaging>();
            pack.NumberOfPackages = 2; pack.TypeOfPackages = Code<RDKindOfPackages>(os, "CT");
            item.Packaging.Add(pack);
            house.GoodsItem.Add(item);
            h.ConsignmentMasterLevel.ConsignmentHouseLevel.Add(house);
            os.CommitChanges();
            return h.Oid;
        }

        /// <summary>ICS2-ENS-SEND: IE3F50, and the amendment IE3A50 once the MRN is there, are written to the zip file chosen; IE3Q04 goes to customs.</summary>
        [Fact]
        public void ICS2_ENS_Send_IE3F50_and_IE3A50_write_the_zip_chosen_and_IE3Q04_goes_to_customs()
        {
            // The first declaration has no MRN. The second has the MRN that the amendment and
            // invalidation require.
            Guid ens = Ens2(), accepted = Ens2("26HR000000000099B2");
            // Each triple gives the declaration, the message item, and text that the written XML
            // must contain.
            foreach (var (oid, item, content) in new[] { (ens, "IE3F50", "Vijci"), (accepted, "IE3A50", "<MRN>26HR000000000099B2</MRN>") })
            {
                // A new temp file name per message. Run's timer types it into the save dialog.
                string zip = Path.Combine(Path.GetTempPath(), "ics2-" + Guid.NewGuid() + ".zip");
                Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), oid, "sendICS2F50msg", item, zip);
                using (var archive = System.IO.Compression.ZipFile.OpenRead(zip))
                {
                    var entry = archive.Entries.Single();
                    // The one entry is named message + "_" + LRN + ".xml", for example
                    // IE3F50_HR26ENS1a2b3c4d.xml.
                    Assert.Equal(item + "_" + Load<ICS2ENSHeader>(oid).LRN + ".xml", entry.Name);
                    Assert.Contains(content, new StreamReader(entry.Open()).ReadToEnd());
                }
                File.Delete(zip);
            }

            // IE3Q04 goes to the server instead of a file. Single also shows that the IE3A50 zip
            // export stored no message for this declaration.
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), accepted, "sendICS2F50msg", "IE3Q04");
            CustomsG2BMessages sent = Messages(accepted).Single();
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.Equal("IE3Q04-MSG.ICS2", sent.Type.DocType);
        }

        /// <summary>ICS2-ENS-RECV: the reply to the invalidation request becomes the declaration's status.</summary>
        [Fact]
        public void ICS2_ENS_Recv_applies_the_reply_to_the_invalidation()
        {
            Guid ens = Ens2("26HR000000000099B2");
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), ens, "sendICS2F50msg", "IE3Q04");
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), ens, "recvICS2F50msg", "RECV_SEL");
            // After receiving, the status code is the one of the reply message, IE3R07.
            Assert.Equal("IE3R07", Load<ICS2ENSHeader>(ens).CustomsStatus.StatusCode);
        }

        /// <summary>ICS2-ENS-I1: "-> I1" clones the template picked and fills it from the ICS2 ENS.</summary>
        [Fact]
        public void ICS2_ENS_I1_fills_the_chosen_template_from_the_ENS()
        {
            Guid ens = Ens2("26HR000000000099B2");
            Template();
            // The action id differs from the ICS one, but the template choice and result handling
            // are the same.
            var i1 = (HRAIS2I1Header)Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), ens, "6b3c4762-9752-4fbc-9df1-8df8a7cc3cc4").CurrentObject;
            Assert.Equal("Uvoznik d.o.o.", i1.Importer.Name);
            Assert.Equal("Shipper Ltd", i1.GoodsShipment.Exporter.Name);
            // The ENS MRN becomes the I1's single previous document.
            Assert.Equal("26HR000000000099B2", i1.GoodsShipment.PreviousDocument.Single().ReferenceNumber);
            var item = i1.GoodsShipment.GoodsShipmentItem.Single();
            Assert.Equal("Vijci", item.DescriptionOfGoods);
            Assert.Equal(2, item.Packaging.Single().NumberOfPackages);
        }

        /// <summary>ICS2-ENS-SUPPDOC: invoice, receipt, GSI request and I1 made from the ICS2 ENS.</summary>
        [Fact]
        public void ICS2_ENS_SuppDoc_makes_invoice_receipt_GSI_request_and_I1_from_the_ENS()
        {
            Guid ens = Ens2("26HR000000000099B2");
            Func<string, object> make = item => Run(typeof(lit.Module.Controllers.ICS2.ICS2ENSListViewControler), typeof(ICS2ENSHeader), ens, "CreateICS2F50SupportingDocument", item).CurrentObject;
            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)make("INV");
            Assert.Equal("26HR000000000099B2", invoice.GoodsDeclaration.MRN);
            Assert.Equal("Prijevoznik d.o.o.", invoice.Customer.Name);
            // The receipt's customer is the carrier too.
            Assert.Equal("Prijevoznik d.o.o.", ((lit.Module.BusinessObjects.Sales.Receipt)make("RCP")).Customer.Name);
            var gsi = (lit.Module.BusinessObjects.GSI.GSIRequestShipment)make("GSI");
            Assert.Equal("Uvoznik d.o.o.", gsi.Importer.Name);
            Assert.Equal("Vijci", gsi.GSIRequestShipmentItem.Single().DescriptionOfGoods);
            var i1 = (HRAIS2I1Header)make("I1");
            Assert.Equal("Vijci", i1.GoodsShipment.GoodsShipmentItem.Single().DescriptionOfGoods);
            // Saved twice, the receipts share one "ICS2ENS" document class.
            IObjectSpace cos = app.CreateObjectSpace(typeof(Currency));
            // A currency with code EUR is committed before the two receipts are saved below.
            cos.CreateObject<Currency>().a3Code = "EUR";
            cos.CommitChanges();
            foreach (var item in new[] { "RCP", "RCP" })
                Run(typeof(lit.Module.Controllers.ICS2.ICS2ENSListViewControler), typeof(ICS2ENSHeader), ens, "CreateICS2F50SupportingDocument", item).ObjectSpace.CommitChanges();
            // After both saves, exactly one DocumentClass has the code ICS2ENS.
            Assert.Single(app.CreateObjectSpace(typeof(DocumentClass)).GetObjects<DocumentClass>().Where(c => c.Code == "ICS2ENS"));
        }

        /// <summary>An ICS2 goods presentation typed in, for the goods item 2 of an ENS.</summary>
        Guid Pre()
        {
            // Refers to the MRN used by Ens2 and to CMR-55, the transport document of Ens2's house
            // consignment.
            IObjectSpace os = app.CreateObjectSpace(typeof(ICS2PREHeader));
            var h = os.CreateObject<ICS2PREHeader>();
            h.LRN = "HR26PRE" + Guid.NewGuid().ToString("N").Substring(0, 8);
            h.Declarant = Party(os, "Deklarant d.o.o.", "HR555");
            // The same party both declares and presents the goods.
            h.PersonPresentingTheGoods = h.Declarant;
            h.ConsignmentMasterLevel.TransportDocumentReferenceNumber = "CMR-55";
            var doc = os.CreateObject<ICS2PREPreviousDocument>();
            doc.Reference = "26HR000000000099B2";
            var id = os.CreateObject<ICS2PREGoodsItemIdentifier>();
            // Identifier 2 names goods item 2 of the referenced declaration.
            id.Identifier = 2;
            doc.GoodsItemIdentifier.Add(id);
            h.ConsignmentMasterLevel.PreviousDocument.Add(doc);
            var house = os.CreateObject<ICS2PREHouseConsignment>();
            // The house consignment gets its own reference, CMR-55/1, distinct from the master's
            // CMR-55.
            house.TransportDocumentReferenceNumber = "CMR-55/1";
            h.ConsignmentMasterLevel.HouseConsignment.Add(house);
            os.CommitChanges();
            return h.Oid;
        }

        /// <summary>ICS2-PRE-SEND and ICS2-PRE-RECV: IE3G301 is taken by customs, its acceptance (IE3G302) becomes the status.</summary>
        [Fact]
        public void ICS2_PRE_Send_IE3G301_and_receive_its_acceptance()
        {
            Guid pre = Pre();
            // The message goes to the server. Messages then finds it under the presentation's Oid.
            Run(typeof(WinICS2PREController), typeof(ICS2PREHeader), pre, "sendICS2PREmsg", "IE3G301");
            CustomsG2BMessages sent = Messages(pre).Single();
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.Equal("IE3G301-MSG.ICS2", sent.Type.DocType);
            // Receiving turns the IE3G302 reply into the status code.
            Run(typeof(WinICS2PREController), typeof(ICS2PREHeader), pre, "recvICS2PREmsg", "RECV_SEL");
            Assert.Equal("IE3G302", Load<ICS2PREHeader>(pre).CustomsStatus.StatusCode);
        }

        /// <summary>ICS2-PRE-I1: "-> I1" clones the template picked and fills it from the presentation.</summary>
        [Fact]
        public void ICS2_PRE_I1_fills_the_chosen_template_from_the_presentation()
        {
            Guid pre = Pre();
            Template();
            var i1 = (HRAIS2I1Header)Run(typeof(WinICS2PREController), typeof(ICS2PREHeader), pre, "26de3ce1-6889-468b-a1fa-d06ad90d04eb").CurrentObject;
            // The I1 importer is the presentation's declarant.
            Assert.Equal("Deklarant d.o.o.", i1.Importer.Name);
            Assert.Equal("26HR000000000099B2", i1.GoodsShipment.PreviousDocument.Single().ReferenceNumber);
            // The I1 transport document takes the master-level reference CMR-55, not the house's
            // CMR-55/1.
            Assert.Equal("CMR-55", i1.GoodsShipment.TransportDocument.Single().ReferenceNumber);
        }

        /// <summary>ICS2-PRE-SUPPDOC: the documents made from a presentation carry its document class; the invoice its date.</summary>
        [Fact]
        public void ICS2_PRE_SuppDoc_makes_invoice_receipt_GSI_request_and_I1()
        {
            Guid pre = Pre();
            Func<string, object> make = item => Run(typeof(lit.Module.Controllers.ICS2.ICS2PREListViewControler), typeof(ICS2PREHeader), pre, "CreateICS2PRESupportingDocument", item).CurrentObject;
            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)make("INV");
            Assert.Equal("ICS2PRE", invoice.GoodsDeclaration.DeclarationType.Code);
            // The invoice's delivery date is the presentation's IssueDate.
            Assert.Equal(Load<ICS2PREHeader>(pre).IssueDate, invoice.DeliveryDate);
            Assert.Equal("ICS2PRE", ((lit.Module.BusinessObjects.Sales.Receipt)make("RCP")).DeclarationType.Code);
            // For GSI and I1, only the type of the created object is checked.
            Assert.IsType<lit.Module.BusinessObjects.GSI.GSIRequestShipment>(make("GSI"));
            Assert.IsType<HRAIS2I1Header>(make("I1"));
        }

        /// <summary>ICS2-DASH: choosing an ENS shows its goods items and house consignments; choosing a presentation its house consignments.</summary>
        [Fact]
        public void ICS2_Dashboards_show_the_parts_of_the_chosen_declaration()
        {
            // Two ENS, so each pane must drop the other declaration's items once a header is
            // chosen.
            Guid ens = Ens2(); Ens2();
            var dash = Dashboard("ICS2F50DashView", ("ICS2F50ViewHeader1", typeof(ICS2ENSHeader)), ("ICS2F50GoodsItem1", typeof(ICS2ENSGoodsItem)), ("ICS2F50HouseConsignment1", typeof(ICS2ENSHouseConsignment)));
            ListView headers = Pane(dash, "ICS2F50ViewHeader1");
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<ICS2ENSHeader>(ens);
            // A goods item reaches its header through its house consignment and then the master
            // consignment.
            Assert.Equal(ens, Pane(dash, "ICS2F50GoodsItem1").CollectionSource.List.Cast<ICS2ENSGoodsItem>().Single().HouseConsignment.MasterConsignment.Header.Oid);
            Assert.Equal(ens, Pane(dash, "ICS2F50HouseConsignment1").CollectionSource.List.Cast<ICS2ENSHouseConsignment>().Single().MasterConsignment.Header.Oid);

            // Two presentations, for the same reason as the two ENS above.
            Guid pre = Pre(); Pre();
            dash = Dashboard("ICS2PREDashView", ("ICS2PREViewHeader1", typeof(ICS2PREHeader)), ("ICS2PREHouseConsignment1", typeof(ICS2PREHouseConsignment)));
            headers = Pane(dash, "ICS2PREViewHeader1");
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<ICS2PREHeader>(pre);
            Assert.Equal(pre, Pane(dash, "ICS2PREHouseConsignment1").CollectionSource.List.Cast<ICS2PREHouseConsignment>().Single().MasterConsignment.Header.Oid);
        }

        /// <summary>A new declaration is refused once it has an MRN, an amendment or invalidation before it has one: nothing goes out.</summary>
        [Fact]
        public void Sends_are_refused_without_the_MRN_state_they_need()
        {
            // Declarations with an MRN get new-declaration sends, those without get amendment or
            // invalidation sends. Each of these must be refused.
            Guid accepted = Ens(mrn: "26HR000000000012A1"), fresh = Ens(), fresh2 = Ens2(), accepted2 = Ens2("26HR000000000099B2");
            string zip = Path.Combine(Path.GetTempPath(), "ics2-" + Guid.NewGuid() + ".zip");
            // IE315 for an ENS that already has an MRN.
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), accepted, "sendICSENSmsg", "IE315");
            // IE313 for an ENS without an MRN.
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), fresh, "sendICSENSmsg", "IE313");
            // IE3Q04 for an ICS2 ENS without an MRN.
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), fresh2, "sendICS2F50msg", "IE3Q04");
            // IE3A50 for an ICS2 ENS without an MRN, with a zip path ready in case a save dialog
            // appears.
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), fresh2, "sendICS2F50msg", "IE3A50", zip);
            // IE3F50 for an ICS2 ENS that already has an MRN.
            Run(typeof(WinICS2ENSController), typeof(ICS2ENSHeader), accepted2, "sendICS2F50msg", "IE3F50", zip);
            // No message of any kind may be stored after the five refused sends.
            Assert.Empty(app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>());
            // Neither zip send may have written the file.
            Assert.False(File.Exists(zip));
        }
    }
}
