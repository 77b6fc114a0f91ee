/*
 * Runs NCTS transit through a whole XAF Windows application built per fact over an in-memory
 * store. A local customs G2B server is started in the constructor and stopped in Dispose. Start
 * seeds the message types, the company and two customs offices. Declare types in a declaration,
 * and Run executes a controller action on a list view while a timer answers the dialogs it opens.
 * Released and Arrived chain send and receive actions into a released movement and an arrival,
 * whose statuses, stored messages, reports and derived documents the facts check. Stored messages
 * are tied to what sent them through CorId.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CC029AVisualiser;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.BusinessObjects.NCTS.ARR;
using lit.Module.BusinessObjects.NCTS.TRA;
using lit.Module.BusinessObjects.NCTS.UNL;
using lit.Module.Generators.NCTS;
using lit.Module.Reports.NCTS;
using lit.Module.Controllers.NCTS;
using lit.Module.Win.Controllers.NCTS;
using lit.Module.Win.Forms;
using lit.Servers;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using Timer = System.Windows.Forms.Timer;

namespace lit.Tests
{
    /// <summary>
    /// NCTS transit: departure (IE015) sent, released and shown, arrival (IE007) and unloading
    /// remarks (IE044) sent and answered, against the local customs server, through the Win
    /// controllers as the application joins them.
    /// </summary>
    public class NCTSTests : IDisposable
    {
        /// <summary>
        /// The company's EORI, also used as message sender; the part after its country prefix
        /// becomes NatId.
        /// </summary>
        const string EORI = "HR12345678901";
        /// <summary>
        /// xUnit builds a new instance of the class for each fact, so every fact gets its own
        /// server and its own application.
        /// </summary>
        readonly CustomsG2BServer server = new CustomsG2BServer();
        XafApplication app;

        public NCTSTests()
        {
            server.Start(LocalServer.FreePort());
            app = Start();
        }

        public void Dispose() => server.Stop();

        XafApplication Start()
        {
            // The model differences file is built from the port of this run's server.
            string model = TestCertificate.G2BModel(server.Port);
            // A new Guid in the connection string gives each application its own in-memory
            // database, created together with its schema.
            var provider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;ncts" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
            var a = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = provider };
            a.Modules.Add(new lit.Module.Win.litWinModule());
            a.Setup();
            IObjectSpace os = a.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            // Each message type gets a DocType of its code plus -MSG.NCTS. A CC code is named IE
            // followed by its three digits, so CC015C gives IE015; any other code takes its first
            // five characters, so DM101C gives DM101.
            foreach (string t in new[] { "CC015C", "CC028C", "CC056C", "CC029C", "DM101C", "CC007C", "CC043C", "CC057C", "CC044C", "CC025C", "CC014C", "CC009C" })
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = t + "-MSG.NCTS";
                type.Code = t;
                type.Name = (t.StartsWith("CC") ? "IE" + t.Substring(2, 3) : t.Substring(0, 5));
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = os.CreateObject<Party>();
            company.BasicData.Name = "Tvrtka d.o.o.";
            company.BasicData.EORI = EORI;
            // NatId is the EORI with its two-letter prefix cut off: HR12345678901 gives
            // 12345678901.
            company.BasicData.NatId = EORI.Substring(2);
            company.BasicData.CityName = "Zagreb";
            company.BasicData.PostalZone = "10000";
            company.BasicData.Country = os.CreateObject<Country>();
            company.BasicData.Country.Name = "Hrvatska";
            company.BasicData.Country.a2Code = "HR";
            // Declare and Arrived later fetch these offices by key using these reference numbers,
            // as the offices of departure and destination.
            foreach (string office in new[] { "HR000001", "HR000002" })
                os.CreateObject<CustomsOffice>().ReferenceNumber = office;
            os.CommitChanges();
            // The business environment is static and read across the module, so the application
            // started last decides the current company.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
            return a;
        }

        /// <summary>A transit declaration typed in: one house consignment with one goods item.</summary>
        Guid Declare(IObjectSpace os = null)
        {
            // Uses the caller's object space when one is given, so the caller can go on working
            // with the same objects; otherwise it creates a new one. Either way the declaration is
            // committed and only its Oid is returned.
            os = os ?? app.CreateObjectSpace(typeof(NCTSTRAHeader));
            var h = os.CreateObject<NCTSTRAHeader>();
            h.CustomsOfficeOfDeparture = os.GetObjectByKey<CustomsOffice>("HR000001");
            h.CustomsOfficeOfDestinationDeclared = os.GetObjectByKey<CustomsOffice>("HR000002");
            h.Consignment.ReferenceNumberUCR = "UCR-1";
            var hc = os.CreateObject<NCTSTRAHouseConsignment>();
            hc.HouseConsignmentNumber = 1;
            h.Consignment.HouseConsignment.Add(hc);
            var item = os.CreateObject<NCTSTRAConsignmentItem>();
            item.DescriptionOfGoods = "Vijci";
            item.GrossMass = 120;
            item.NetMass = 100;
            hc.ConsignmentItem.Add(item);
            // The house consignment's gross mass equals its single item's 120, the figure the
            // invoice fact later expects as the declaration's gross mass.
            hc.GrossMass = 120;
            os.CommitChanges();
            return h.Oid;
        }

        /// <summary>
        /// Runs an action; the windows it opens are answered: the G2B preview with Send, the others
        /// closed after they are noted.
        /// </summary>
        List<Form> Run(Type controller, Type objectType, Guid oid, string actionId, string itemId)
        {
            var shown = new List<Form>();
            // A Windows Forms timer fires on the UI thread whenever messages are pumped, including
            // inside a modal dialog's loop. It can therefore answer the windows an action opens
            // before DoExecute returns.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms not yet seen are handled, each of them once. ToList copies
                // the forms first, because closing a form changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    // The send button is looked for two levels down, among the children of the
                    // preview's direct child controls, by its Text Pošalji. Any other form is
                    // closed.
                    var send = f is SendG2bPreviewForm ? f.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Control>()).FirstOrDefault(c => c.Text == "Pošalji") as Button : null;
                    if (send != null) send.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            try
            {
                Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                ListView list = app.CreateListView(objectType, true);
                window.SetView(list);
                list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
                // The controller is matched by its exact type. The item is matched by Id among the
                // top-level items and their direct children only.
                var action = (SingleChoiceAction)window.Controllers.Cast<Controller>().First(c => c.GetType() == controller).Actions.First(a => a.Id == actionId);
                action.DoExecute(action.Items.SelectMany(i => new[] { i }.Concat(i.Items)).First(i => i.Id == itemId));
            }
            finally
            {
                // Stopped in finally, so a failing action does not leave the timer running into
                // later steps.
                timer.Stop();
            }
            // Forms still open after the action, visible or not, are closed here as well and added
            // to the result, so a window opened at the very end is still reported.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList())
            {
                shown.Add(f);
                f.Close();
            }
            return shown;
        }

        /// <summary>
        /// A new object space per call, so the object is read as it has been committed.
        /// </summary>
        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        /// <summary>
        /// Filters messages in memory by CorId. That is the declaring object's Oid for what it
        /// sends, and the DocUuid of a sent message for the replies to it, as the last fact shows.
        /// </summary>
        List<CustomsG2BMessages> Messages(Guid corId) => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == corId).ToList();

        /// <summary>
        /// Sends IE015 and then receives the selected replies, which leaves the declaration with
        /// its MRN and the release status the facts check.
        /// </summary>
        Guid Released()
        {
            Guid tra = Declare();
            Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), tra, "sendNCTSTRAmsg", "IE015");
            Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), tra, "recvNCTSTRAmsg", "RECV_SEL");
            return tra;
        }

        /// <summary>
        /// Creates and commits an arrival for the MRN, at the second office with the company as
        /// trader, then sends IE007 and receives its replies.
        /// </summary>
        Guid Arrived(string mrn)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSARRHeader));
            var arr = os.CreateObject<NCTSARRHeader>();
            arr.MRN = mrn;
            arr.ArrivalNotificationDateAndTime = DateTime.Now;
            arr.CustomsOfficeOfDestinationActual = os.GetObjectByKey<CustomsOffice>("HR000002");
            // The company's party is fetched again by Oid in this object space, because XAF
            // objects cannot be assigned across object spaces.
            arr.TraderAtDestination = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            os.CommitChanges();
            Run(typeof(WinNCTSARRController), typeof(NCTSARRHeader), arr.Oid, "sendNCTSARRmsg", "IE007");
            Run(typeof(WinNCTSARRController), typeof(NCTSARRHeader), arr.Oid, "recvNCTSARRmsg", "RECV_SEL");
            return arr.Oid;
        }

        /// <summary>NCTS-TRA-SEND: the declaration typed in goes out as IE015 and the service accepts it.</summary>
        [Fact]
        public void TransitDeclarationIsSentAsIE015()
        {
            Guid tra = Declare();
            Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), tra, "sendNCTSTRAmsg", "IE015");

            // Sending stores exactly one message, correlated to the declaration's Oid and accepted
            // by the server.
            CustomsG2BMessages sent = Messages(tra).Single();
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.Equal("CC015C-MSG.NCTS", sent.Type.DocType);
            string xml = Encoding.UTF8.GetString(sent.Message);
            // The LRN is read back from the stored declaration and must appear in the XML that was
            // sent.
            Assert.Contains("<LRN>" + Load<NCTSTRAHeader>(tra).LRN + "</LRN>", xml);
            Assert.Contains("<descriptionOfGoods>Vijci</descriptionOfGoods>", xml);
        }

        /// <summary>NCTS-TRA-RECV: the acceptance gives the MRN, the release (IE029) the status; IE015 is then refused, IE014 answered with the invalidation (IE009).</summary>
        [Fact]
        public void RepliesGiveTheMRNAndTheRelease()
        {
            NCTSTRAHeader h = Load<NCTSTRAHeader>(Released());
            // The MRN is two digits, then HR, then fourteen digits.
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", h.MRN);
            Assert.Equal("IE029", h.CustomsStatus.StatusCode);

            // A declaration that has its MRN is not declared again; its invalidation is requested from the dialog.
            Assert.DoesNotContain(Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), h.Oid, "sendNCTSTRAmsg", "IE015"), f => f is SendG2bPreviewForm);
            // There is still one message, because the refused resend stored nothing.
            Assert.Single(Messages(h.Oid));
            // IE014 carries the MRN, and receiving its answer sets the status to IE009.
            Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), h.Oid, "sendNCTSTRAmsg", "IE014");
            string cc014 = Encoding.UTF8.GetString(Messages(h.Oid).Single(m => m.Type?.DocType == "CC014C-MSG.NCTS").Message);
            Assert.Contains("<MRN>" + h.MRN + "</MRN>", cc014);
            Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), h.Oid, "recvNCTSTRAmsg", "RECV_SEL");
            Assert.Equal("IE009", Load<NCTSTRAHeader>(h.Oid).CustomsStatus.StatusCode);
        }

        /// <summary>NCTS-TRA-VIEWDEC: IE029 in its report, DM101 as the accompanying PDF from the reply.</summary>
        [Fact]
        public void ReleaseAndAccompanyingDocumentAreShown()
        {
            Guid tra = Released();
            // The IE029 item opens a form titled with the visualisation's type name. The DM101
            // item opens a PDF form whose single text box shows the MRN.
            Assert.Contains(Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), tra, "viewCC029C", "IE029"), f => f.Text == nameof(CC029AAVisualisation));
            Form pdf = Run(typeof(WinNCTSTRAController), typeof(NCTSTRAHeader), tra, "viewCC029C", "DM101").OfType<ViewPdfForm>().Single();
            Assert.Contains("MRN: " + Load<NCTSTRAHeader>(tra).MRN, pdf.Controls.OfType<TextBox>().Single().Text);
        }

        /// <summary>NCTS-ARR-SEND, NCTS-ARR-RECV, NCTS-ARR-VIEW043: the arrival of a released movement gets the unloading permission.</summary>
        [Fact]
        public void ArrivalGetsTheUnloadingPermission()
        {
            // The arrival uses the MRN of a movement released in this same application, so the
            // server answers with IE043.
            Guid arr = Arrived(Load<NCTSTRAHeader>(Released()).MRN);
            Assert.Equal("IE043", Load<NCTSARRHeader>(arr).CustomsStatus.StatusCode);
            Assert.Contains(Run(typeof(WinNCTSARRController), typeof(NCTSARRHeader), arr, "viewCC043C", "IE043"), f => f.Text == "CC043AAVisualisation");
        }

        /// <summary>NCTS-ARR-UNL, NCTS-UNL-SEND, NCTS-UNL-RECV: unloading remarks made from the arrival carry the goods of IE043 and are answered with the release (IE025).</summary>
        [Fact]
        public void UnloadingRemarksAreMadeFromTheArrivalAndAnswered()
        {
            string mrn = Load<NCTSTRAHeader>(Released()).MRN;
            Guid arr = Arrived(mrn);
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            ListView list = app.CreateListView(typeof(NCTSARRHeader), true);
            window.SetView(list);
            list.CurrentObject = list.ObjectSpace.GetObjectByKey<NCTSARRHeader>(arr);
            // The create action is looked for on every controller. The view it opens is caught in
            // Executed, because DoExecute does not return it.
            var create = (SingleChoiceAction)window.Controllers.Cast<Controller>().SelectMany(c => c.Actions).First(a => a.Id == "CreateNCTSARRSupportingDocument");
            DetailView created = null;
            create.Executed += (s, e) => created = (DetailView)e.ShowViewParameters.CreatedView;
            create.DoExecute(create.Items.First(i => i.Id == "IE044"));

            // The unloading remarks copy the arrival's MRN and the goods of IE043, here the single
            // Vijci item.
            var unl = (NCTSUNLHeader)created.CurrentObject;
            Assert.Equal(mrn, unl.MRN);
            Assert.Equal("Vijci", unl.Consignment.HouseConsignment.Single().ConsignmentItem.Single().DescriptionOfGoods);
            // Marked conform and complete, then committed in the created view's own object space
            // before the send action reads it.
            unl.Conform = true;
            unl.UnloadingCompletion = true;
            created.ObjectSpace.CommitChanges();
            Run(typeof(WinNCTSUNLController), typeof(NCTSUNLHeader), unl.Oid, "sendNCTSUNLmsg", "IE044");
            Run(typeof(WinNCTSUNLController), typeof(NCTSUNLHeader), unl.Oid, "recvNCTSUNLmsg", "RECV_SEL");
            Assert.Equal("IE025", Load<NCTSUNLHeader>(unl.Oid).CustomsStatus.StatusCode);
        }

        /// <summary>
        /// NCTS-TRA-TAXCALC: the tax calculation controller runs for the calculation's detail view
        /// only, and a calculation made there with New is marked as opened in a detail view.
        /// </summary>
        [Fact]
        public void TaxCalculationControllerJoinsTheCalculationsDetailView()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRACalculationOfTaxes));
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            // A calculation opened in its own detail view must activate the controller. A
            // calculation made there with New must have inDetailView set.
            window.SetView(app.CreateDetailView(os, os.CreateObject<NCTSTRACalculationOfTaxes>()));
            Assert.True(window.GetController<NCTSTRACalculationOfTaxesDetailViewControler>().IsActive);
            var create = window.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>().NewObjectAction;
            object created = null;
            create.Executed += (s, e) => created = e.ShowViewParameters.CreatedView.CurrentObject;
            create.DoExecute(create.Items.FirstOrDefault());
            Assert.True(((NCTSTRACalculationOfTaxes)created).inDetailView);

            IObjectSpace other = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            Window header = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            header.SetView(app.CreateDetailView(other, other.GetObjectByKey<NCTSTRAHeader>(Declare())));
            // A declaration's detail view must leave the same controller inactive.
            Assert.False(header.GetController<NCTSTRACalculationOfTaxesDetailViewControler>().IsActive);
        }

        /// <summary>NCTS-RPT: the disposition lists the declaration with its goods, the unloading remarks report the arrival's remarks.</summary>
        [Fact]
        public void DispositionPrintsTheDeclarationAndItsGoods()
        {
            NCTSTRAHeader h = Load<NCTSTRAHeader>(Declare());
            var report = new Disposition { DataSource = new[] { h } };
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            // The PDF bytes are read as code page 1252, and each value is searched as a literal
            // string operand inside parentheses.
            string text = Encoding.GetEncoding(1252).GetString(pdf.ToArray());
            Assert.Contains("(" + h.LRN + ")", text);
            Assert.Contains("(Vijci)", text);

            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSUNLHeader));
            var unl = os.CreateObject<NCTSUNLHeader>();
            // The unloading remarks object is never committed; the report prints straight from the
            // object passed as its data source.
            unl.MRN = "26HR000000000000X1";
            unl.UnloadingRemark = "Manjak";
            pdf = new MemoryStream();
            new NCTSUnloadingRemarks { DataSource = new[] { unl } }.ExportToPdf(pdf);
            text = Encoding.GetEncoding(1252).GetString(pdf.ToArray());
            Assert.Contains("(26HR000000000000X1)", text);
            Assert.Contains("(Manjak)", text);
        }

        /// <summary>NCTS-TRA-SUPPDOC: an invoice made from a released declaration carries its MRN, LRN and mass, classed as NCTSTRA.</summary>
        [Fact]
        public void InvoiceIsMadeFromTheDeclaration()
        {
            NCTSTRAHeader h = Load<NCTSTRAHeader>(Released());
            // The border means has its type and number but no nationality.
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            var means = os.CreateObject<NCTSTRAActiveBorderTransportMeans>();
            means.Consignment = os.GetObjectByKey<NCTSTRAHeader>(h.Oid).Consignment;
            means.Code = os.CreateObject<RDTypeOfIdentificationOfMeansOfTransport>();
            means.Code.Code = "41";
            means.IdentificationNumber = "9A-BCD";
            // The border means is committed with the declaration, and its nationality is left
            // unset on purpose of the null check below.
            os.CommitChanges();
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            ListView list = app.CreateListView(typeof(NCTSTRAHeader), true);
            window.SetView(list);
            list.CurrentObject = list.ObjectSpace.GetObjectByKey<NCTSTRAHeader>(h.Oid);
            var create = (SingleChoiceAction)window.Controllers.Cast<Controller>().SelectMany(c => c.Actions).First(a => a.Id == "CreateNCTSTRASupportingDocument");
            object created = null;
            create.Executed += (s, e) => created = e.ShowViewParameters.CreatedView.CurrentObject;
            // Item INV builds an invoice whose goods declaration copies the MRN, the LRN and the
            // gross mass of 120 and is typed NCTSTRA. The means number is copied too, while the
            // nationality, never given, stays null.
            create.DoExecute(create.Items.First(i => i.Id == "INV"));

            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)created;
            Assert.Equal(h.MRN, invoice.GoodsDeclaration.MRN);
            Assert.Equal(h.LRN, invoice.GoodsDeclaration.LRN);
            Assert.Equal(120m, invoice.GoodsDeclaration.GrossMass);
            Assert.Equal("NCTSTRA", invoice.GoodsDeclaration.DeclarationType.Code);
            Assert.Equal("9A-BCD", invoice.TransportMeansIdentificationNumber);
            Assert.Null(invoice.TransportMeansNationality);
        }

        /// <summary>NCTS-TRA-TARIC: the measures of a goods item open for its commodity code, as imported from outside the EU.</summary>
        [Fact]
        public void MeasuresOpenForTheItemsCommodityCode()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            // Declare works in this same object space, so the item fetched here can be changed and
            // committed with it.
            var item = os.GetObjectByKey<NCTSTRAHeader>(Declare(os)).Consignment.HouseConsignment[0].ConsignmentItem[0];
            item.CommodityCode = os.CreateObject<TARICGoodsNomenclature>();
            item.CommodityCode.SID = "1";
            item.CommodityCode.goodsNomenclatureCode = "7318150000";
            os.CommitChanges();
            var shown = new List<Form>();
            var timer = new Timer { Interval = 50 };
            // Every visible form is closed as soon as a tick sees it and recorded, so the measure
            // form is still there for the title check afterwards.
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList()) { shown.Add(f); f.Close(); } };
            timer.Start();
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            window.SetView(app.CreateDetailView(os, item));
            // The TARIC measures action runs from the goods item's detail view. The title checked
            // is the item's commodity code followed by / XS / 100.
            window.GetController<WinNCTSTRAController>().Actions.OfType<SimpleAction>().First(a => a.Id == "NCTSTRAshowTARICMeasures").DoExecute();
            timer.Stop();
            Assert.Equal(item.CommodityCode.CommodityCode + " / XS / 100", shown.OfType<TARICMeasureForm>().Single().Text);
        }

        /// <summary>NCTS-DASH: on the transit dashboard the goods and house consignments follow the declarations selected.</summary>
        [Fact]
        public void DashboardShowsTheGoodsOfTheSelectedDeclaration()
        {
            // Two declarations exist so the detail lists have something to filter out; the second
            // one is selected, so taking the first would fail.
            Guid first = Declare(), second = Declare();
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            var dash = new DashboardView(os, "NCTSTRADashView", true);
            dash.AddItem(new DashboardViewItem("NCTSTRAViewHeader1", a => a.CreateListView(typeof(NCTSTRAHeader), false)));
            dash.AddItem(new DashboardViewItem("NCTSTRAConsignmentItem1", a => a.CreateListView(typeof(NCTSTRAConsignmentItem), false)));
            dash.AddItem(new DashboardViewItem("NCTSTRAHouseConsignment1", a => a.CreateListView(typeof(NCTSTRAHouseConsignment), false)));
            // Shown in a new window so the dashboard items get their inner views, with controls
            // created when ShowView left none.
            app.ShowViewStrategy.ShowView(new ShowViewParameters { CreatedView = dash, TargetWindow = TargetWindow.NewWindow }, null);
            if (dash.Control == null) dash.CreateControls();
            ListView Inner(string id) => (ListView)((DashboardViewItem)dash.FindItem(id)).InnerView;
            ListView headers = Inner("NCTSTRAViewHeader1");
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<NCTSTRAHeader>(second);

            // Once the second header is current, each detail list holds only the goods and the
            // house consignment of that declaration.
            var items = Inner("NCTSTRAConsignmentItem1").CollectionSource.List.Cast<NCTSTRAConsignmentItem>().ToList();
            Assert.Equal(second, items.Single().HouseConsignment.Consignment.Header.Oid);
            Assert.Equal(second, Inner("NCTSTRAHouseConsignment1").CollectionSource.List.Cast<NCTSTRAHouseConsignment>().Single().Consignment.Header.Oid);
        }

        /// <summary>A schema error report (CC917A) is read to its reason also when an error carries an element not read.</summary>
        [Fact]
        public void ErrorReportWithAnElementNotReadIsRead()
        {
            string xml = "<?xml version=\"1.0\"?><CC917A xmlns=\"http://www.carina.hr/b2g/CC917A\"><B2GDocumentInfo><RequestHeader><AppId>NCTS</AppId></RequestHeader></B2GDocumentInfo><XmlError><ErrorLineNumber>3</ErrorLineNumber><ErrorCode>12</ErrorCode><ErrorReason>LRN nije ispravan</ErrorReason></XmlError></CC917A>";
            // Parsed on a task and awaited for at most five seconds, so a read that never returns
            // fails the fact instead of blocking it.
            var read = System.Threading.Tasks.Task.Run(() => (IE917)lit.Module.Processors.NCTSMessageProcessor.processG2BMessage("CC917A", Encoding.UTF8.GetBytes(xml)));
            Assert.True(read.Wait(5000));
            Assert.Equal("LRN nije ispravan", read.Result.ErrorList.Single().ErrorReason);
        }

        /// <summary>An arrival for a movement customs does not know is rejected (IE057), and no unloading is permitted.</summary>
        [Fact]
        public void ArrivalOfAnUnknownMovementIsRejected()
        {
            // The server never issued this MRN, so the arrival is rejected with IE057.
            Guid arr = Arrived("26HR000000000000X1");
            Assert.Equal("IE057", Load<NCTSARRHeader>(arr).CustomsStatus.StatusCode);
        }

        /// <summary>The goods code of an item is sent as its HS subheading and CN code; the release shows the MRN in the IE029 report.</summary>
        [Fact]
        public void CommodityCodeIsSplitAndReleaseReportShowsTheMRN()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(NCTSTRAHeader));
            var h = os.GetObjectByKey<NCTSTRAHeader>(Declare(os));
            var code = os.CreateObject<TARICGoodsNomenclature>();
            code.SID = "1";
            code.goodsNomenclatureCode = "7318150000";
            h.Consignment.HouseConsignment[0].ConsignmentItem[0].CommodityCode = code;
            // Serialised straight from the uncommitted object, without the server. The code
            // 7318150000 splits into HS subheading 731815 and combined nomenclature code 00, the
            // next two digits.
            string xml = new StreamReader(NCTSMessageGenerator.SerializeToCC015_013("CC015C", new NCTSIE013_015Data { declaration = h, MessageSender = EORI }, "", Guid.NewGuid().ToString())).ReadToEnd();
            Assert.Contains("<harmonizedSystemSubHeadingCode>731815</harmonizedSystemSubHeadingCode>", xml);
            Assert.Contains("<combinedNomenclatureCode>00</combinedNomenclatureCode>", xml);

            Guid tra = Released();
            // The release is found through the DocUuid of the single sent message, which is the
            // CorId of its replies. Its bytes deserialise as CC029CType for the visualisation
            // report.
            CustomsG2BMessages release = Messages(Messages(tra).Single().DocUuid).Single(m => m.Type.DocType == "CC029C-MSG.NCTS");
            var cc029 = (CC029CType)new System.Xml.Serialization.XmlSerializer(typeof(CC029CType)).Deserialize(new MemoryStream(release.Message));
            var pdf = new MemoryStream();
            new CC029AAVisualisation { DataSource = new[] { cc029 } }.ExportToPdf(pdf);
            Assert.Contains("(" + Load<NCTSTRAHeader>(tra).MRN + ")", Encoding.GetEncoding(1252).GetString(pdf.ToArray()));
        }
    }
}
