/*
 * Drives the application's customs (AES) features end to end. Each test builds declarations in an
 * in-memory XPO database, runs the Win controllers' actions through a real XafApplication, and
 * checks the statuses and objects that the local customs server's replies leave behind. The
 * constructor starts that server on a free port, points the model at it, and seeds the message
 * types, the company and the two customs offices that the builders look up by key. Run executes
 * one action while a 50 ms WinForms timer deals with whatever windows it opens. Sending and
 * receiving are separate actions, so each message needs a send run and then a receive run on the
 * same object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES.ARR;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.AES.EXT;
using lit.Module.BusinessObjects.AES.MAN;
using lit.Module.BusinessObjects.AES.REE;
using lit.Module.Win.Controllers.AES;
using lit.Module.Win.Forms;
using lit.Servers;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using View = DevExpress.ExpressApp.View;
using Timer = System.Windows.Forms.Timer;

namespace lit.Tests
{
    /// <summary>
    /// AES jobs that talk to customs, run through the Win controllers as the application joins
    /// them, against the local customs server: each message sent from a declaration typed in, its
    /// replies received and applied.
    /// </summary>
    public class AESJobTests : IDisposable
    {
        /// <summary>
        /// Owned by this fixture: started in the constructor on a free port and stopped in Dispose,
        /// so each test class instance has its own server.
        /// </summary>
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly XafApplication app;
        /// <summary>Fills the object of the next dialog before it is accepted; answers a form the runner does not know (true when it did).</summary>
        static Action<object> fill;
        /// <summary>
        /// Both hooks are static because Dialogs and the timer lambda reach them without an
        /// instance. Dispose resets them so that a hook set by one test never reaches the next.
        /// </summary>
        static Func<Form, bool> answer;

        /// <summary>
        /// Show-view strategy that runs fill on the current object of each modal window just before
        /// the base class shows it. This is how tests answer parameter dialogs, such as the IE514
        /// reason, the IE583 exit date or the attached document, with no user.
        /// </summary>
        class Dialogs : ShowViewStrategyBase
        {
            public Dialogs(XafApplication a) : base(a) { }
            protected override void ShowModal(Window window, ShowViewParameters p) { fill?.Invoke(window.View.CurrentObject); base.ShowModal(window, p); }
        }

        public AESJobTests()
        {
            // The port must be known before the model is built on the next line, which takes it
            // from server.Port.
            server.Start(LocalServer.FreePort());
            string model = TestCertificate.G2BModel(server.Port);
            // The data store name includes a new GUID, so every fixture gets its own in-memory
            // database and objects from one test never appear in another.
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;aes" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))) };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            // Set after Setup so that this strategy, and not the default one, shows every view;
            // its ShowModal is what feeds fill.
            app.ShowViewStrategy = new Dialogs(app);
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            // Message types the controllers look up when sending and receiving. Tests compare
            // StatusCode and LastMessage.Type.Name against the Name built here.
            foreach (string t in "CC515C CC513C CC514C CC583C CC528C CC529C CC551C CC556C CC504C CC509C CC599C CC507C CC525C CC547C CC615C CC613C CC614C CC628C CC604C CC609C CC570C CC573C GS001A".Split(' '))
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = t + "-MSG.ECS";
                type.Code = t;
                // Worked example: CC529C gives DocType CC529C-MSG.ECS and Name IE529, from IE plus
                // Substring(2, 3). GS001A does not start with CC, so it keeps its code as its
                // name.
                type.Name = t.StartsWith("CC") ? "IE" + t.Substring(2, 3) : t;
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = NewParty(os, "Tvrtka d.o.o.", "HR12345678901");
            company.BasicData.Country = os.CreateObject<Country>();
            company.BasicData.Country.Name = "Hrvatska";
            company.BasicData.Country.a2Code = "HR";
            // ReferenceNumber is the key the builders pass to GetObjectByKey: HR010006 is used as
            // the office of export, HR020001 as the office of exit.
            os.CreateObject<CustomsOffice>().ReferenceNumber = "HR010006";
            os.CreateObject<CustomsOffice>().ReferenceNumber = "HR020001";
            os.CommitChanges();
            // The builders read the company's party Oid from this static environment. It is set
            // after the commit so that the Oid they fetch already exists in the store.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        public void Dispose() { fill = null; answer = null; server.Stop(); }

        static Party NewParty(IObjectSpace os, string name, string eori)
        {
            var p = os.CreateObject<Party>();
            p.Name = name;
            p.EORI = eori;
            // NatId is the EORI without its two-character prefix: HR12345678901 gives 12345678901.
            p.NatId = eori.Substring(2);
            p.CityName = "Zagreb";
            p.PostalZone = "10000";
            return p;
        }

        /// <summary>An export declaration typed in, with the given goods items.</summary>
        Guid Export(params string[] goods)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXPHeader));
            var h = os.CreateObject<AESEXPHeader>();
            // The company's party is fetched into this object space by its Oid, because the
            // environment's object belongs to the constructor's space. It serves as both exporter
            // and declarant.
            h.Exporter = h.Declarant = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            h.CustomsOfficeOfExport = os.GetObjectByKey<CustomsOffice>("HR010006");
            h.CustomsOfficeOfExitDeclared = os.GetObjectByKey<CustomsOffice>("HR020001");
            // Items are numbered from 1 in the order given, with gross mass 10 times the number:
            // three goods get masses 10, 20 and 30. Export() with no arguments leaves the shipment
            // without items.
            int n = 0;
            foreach (string g in goods)
            {
                var item = os.CreateObject<AESEXPGoodsShipmentItem>();
                item.DeclarationGoodsItemNumber = ++n;
                item.DescriptionOfGoods = g;
                item.GrossMass = 10 * n;
                h.GoodsShipment.GoodsShipmentItem.Add(item);
            }
            os.CommitChanges();
            // Only the Oid leaves the method; tests reload the declaration in fresh object spaces
            // through Load.
            return h.Oid;
        }

        /// <summary>The view the last action ran on, and the view it opened.</summary>
        View source, created;

        /// <summary>
        /// Runs an action on one object of a list (or its detail view); the G2B preview is answered
        /// with Send, other windows closed and returned.
        /// </summary>
        List<Form> Run<TController>(Type objectType, Guid oid, string actionId, string itemId = null, bool detail = false) where TController : Controller
        {
            // Every form the timer or the cleanup below has handled. It is returned so that tests
            // can assert which windows appeared.
            var shown = new List<Form>();
            // A WinForms timer ticks through the UI thread's message loop, which keeps running
            // while a modal form is shown. That lets it deal with forms the action opens
            // synchronously inside DoExecute.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    // A test's answer hook gets the first say; when it returns true, the form is
                    // left to it and is neither clicked nor closed.
                    if (answer != null && answer(f)) continue;
                    // Only the form's direct controls and their direct children are searched,
                    // which is two levels deep and unlike the recursive All below.
                    var controls = f.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>()));
                    // && binds tighter than ||, so this matches the Pošalji button of the G2B
                    // preview or the btnSelect button of the TARIC measures form, and nothing on
                    // other forms.
                    var send = controls.FirstOrDefault(c => f is SendG2bPreviewForm && c.Text == "Pošalji" || f is TARICMeasureForm && c.Name == "btnSelect") as Button;
                    // Closing any other form ends its modal loop, so the action can go on past it.
                    if (send != null) send.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            // The timer stops in finally, so an action that throws does not leave it clicking
            // forms in later tests.
            try
            {
                Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                if (detail)
                {
                    IObjectSpace os = app.CreateObjectSpace(objectType);
                    window.SetView(app.CreateDetailView(os, os.GetObjectByKey(objectType, oid)));
                }
                else
                {
                    ListView list = app.CreateListView(objectType, true);
                    window.SetView(list);
                    // Selecting the record as the list's current object is what makes the action,
                    // which works on the selected object, target it.
                    list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
                }
                // Kept so tests can read results through the same view's object, such as the MRN
                // assert right after a receive or the generated items in ITEMS.
                source = window.View;
                ActionBase action = window.GetController<TController>().Actions.First(a => a.Id == actionId);
                // Reset before each run so that a test never sees the view opened by an earlier
                // action; stays null when the action opens none.
                created = null;
                action.Executed += (s, e) => created = e.ShowViewParameters.CreatedView;
                // Choice actions run with the item named by itemId, e.g. sendAESEXPmsg with IE515.
                // Any action that is neither choice nor simple is cast to PopupWindowShowAction,
                // and that cast throws for other types.
                if (action is SingleChoiceAction choice) choice.DoExecute(choice.Items.First(i => i.Id == itemId));
                else if (action is SimpleAction simple) simple.DoExecute();
                else ((PopupWindowShowAction)action).DoExecute();
            }
            finally { timer.Stop(); }
            // Forms still open after the action are closed here and added to the list, so a window
            // the action only showed, never shown modally, is returned too. Unlike the timer, this
            // pass does not require Visible.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList())
            {
                shown.Add(f);
                f.Close();
            }
            return shown;
        }

        /// <summary>
        /// A fresh object space on each call means the result shows what was committed, not objects
        /// cached in the test's own spaces.
        /// </summary>
        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        /// <summary>
        /// Sends IE515 for a one-item export and receives the replies, leaving the export accepted
        /// and released with an MRN. Later messages need that MRN.
        /// </summary>
        Guid Released()
        {
            Guid exp = Export("Drveni stolci");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE515");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            return exp;
        }

        /// <summary>AES-EXP-SEND, AES-EXP-RECV, AES-EXP-VIEWDEC: the declaration is accepted (MRN) and released, IE529 shown.</summary>
        [Fact]
        public void EXP_declaration_is_accepted_released_and_its_release_shown()
        {
            AESEXPHeader h = Load<AESEXPHeader>(Released());
            // MRN form: two digits, HR, then fourteen digits.
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", h.MRN);
            // source is the list view the receive ran on, so this checks that the received MRN
            // already shows there without a reload.
            Assert.Equal(h.MRN, ((AESEXPHeader)source.CurrentObject).MRN); // the list the receive ran on shows it at once
            Assert.Equal("IE529", h.CustomsStatus.StatusCode);
            Assert.Contains(Run<WinAESEXPController>(typeof(AESEXPHeader), h.Oid, "viewCC529C", "IE529"), f => f.Text == nameof(CC529AVisualiser.CC529AAVisualisation));

            // The same send and receive on a declaration with no goods items end in IE551 rather
            // than a release.
            Guid empty = Export();
            Run<WinAESEXPController>(typeof(AESEXPHeader), empty, "sendAESEXPmsg", "IE515");
            Run<WinAESEXPController>(typeof(AESEXPHeader), empty, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE551", Load<AESEXPHeader>(empty).CustomsStatus.StatusCode);
        }

        Guid Arrival(string mrn)
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(AESARRHeader));
            var arr = os.CreateObject<AESARRHeader>();
            arr.MRN = mrn;
            arr.ArrivalNotificationDateAndTime = DateTime.Now;
            arr.CustomsOfficeOfExitActual = os.GetObjectByKey<CustomsOffice>("HR020001");
            os.CommitChanges();
            Run<WinAESARRController>(typeof(AESARRHeader), arr.Oid, "sendAESARRmsg", "IE507");
            Run<WinAESARRController>(typeof(AESARRHeader), arr.Oid, "recvAESARRmsg", "RECV_SEL");
            return arr.Oid;
        }

        /// <summary>AES-ARR-SEND, AES-ARR-RECV, AES-EXP-VIEWDEC (IE599): the arrival of a released export is released for exit and the export gets its exit results.</summary>
        [Fact]
        public void ARR_arrival_at_exit_is_released_and_closes_the_export_with_IE599()
        {
            Guid exp = Released();
            // The arrival names the released export's MRN, and its own status becomes IE525.
            Assert.Equal("IE525", Load<AESARRHeader>(Arrival(Load<AESEXPHeader>(exp).MRN)).CustomsStatus.StatusCode);
            // The exit results reach the export only through a further receive on the export
            // itself.
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE599", Load<AESEXPHeader>(exp).CustomsStatus.StatusCode);
            Assert.Contains(Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "viewCC529C", "IE599"), f => f.Text == nameof(CC599CVisualiser.CC599CVisualisation));
            // The movement has exited: a second arrival is rejected, and the export's status stays
            // IE599 though a later rejection (of an amendment) is its last message.
            Assert.Equal("IE556", Load<AESARRHeader>(Arrival(Load<AESEXPHeader>(exp).MRN)).CustomsStatus.StatusCode);
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE513");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE599", Load<AESEXPHeader>(exp).CustomsStatus.StatusCode);
            Assert.Equal("IE556", Load<AESEXPHeader>(exp).CustomsStatus.LastMessage.Type.Name);
        }

        /// <summary>AES-MAN-SEND, AES-MAN-RECV: a manifest of released exports is released for exit, one naming an unknown MRN rejected.</summary>
        [Fact]
        public void MAN_manifest_of_released_exports_is_released_and_an_unknown_MRN_rejected()
        {
            string mrn = Load<AESEXPHeader>(Released()).MRN;
            // Builds a manifest with one item whose customs data names the given MRN, sends IE547,
            // receives, and returns the manifest's status code. It returns null when no status was
            // set.
            Func<string, string> manifest = m =>
            {
                IObjectSpace os = app.CreateObjectSpace(typeof(AESMANHeader));
                var man = os.CreateObject<AESMANHeader>();
                man.ManifestReferenceNumber = "MAN-" + m;
                man.CustomsOfficeOfExitActual = os.GetObjectByKey<CustomsOffice>("HR020001");
                man.ExitCarrier = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
                var item = os.CreateObject<AESMANManifestItem>();
                item.ManifestItemNumber = 1;
                item.TransportDocumentReference = "BL-1";
                man.ManifestItem.Add(item);
                var data = os.CreateObject<AESMANCustomsData>();
                data.MRN = m;
                item.CustomsData.Add(data);
                os.CommitChanges();
                Run<WinAESMANController>(typeof(AESMANHeader), man.Oid, "sendAESMANmsg", "IE547");
                Run<WinAESMANController>(typeof(AESMANHeader), man.Oid, "recvAESMANmsg", "RECV_SEL");
                return Load<AESMANHeader>(man.Oid).CustomsStatus?.StatusCode;
            };
            Assert.Equal("IE525", manifest(mrn));
            // An MRN of the right form that the server never issued is rejected with IE556.
            Assert.Equal("IE556", manifest("26HR00000000000000"));
        }

        /// <summary>AES-EXT-SEND, AES-EXT-RECV: the exit summary gets its MRN from IE628; its invalidation (dialog) is decided by IE609.</summary>
        [Fact]
        public void EXT_exit_summary_gets_its_MRN_and_is_invalidated()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXTHeader));
            var ext = os.CreateObject<AESEXTHeader>();
            ext.LRN = "HR26EXT0000001";
            ext.Declarant = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            ext.CustomsOfficeOfExitDeclared = os.GetObjectByKey<CustomsOffice>("HR020001");
            os.CommitChanges();
            Run<WinAESEXTController>(typeof(AESEXTHeader), ext.Oid, "sendAESEXTmsg", "IE615");
            Run<WinAESEXTController>(typeof(AESEXTHeader), ext.Oid, "recvAESEXTmsg", "RECV_SEL");
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", Load<AESEXTHeader>(ext.Oid).MRN);
            Assert.Equal("IE628", Load<AESEXTHeader>(ext.Oid).CustomsStatus.StatusCode);

            // fill answers the IE614 dialog with an invalidation reason before the dialog is
            // accepted.
            fill = o => ((lit.Module.BusinessObjects.AES.AESEXTIE614Data)o).InvalidationReason = "Pogrešan prijevoznik";
            Run<WinAESEXTController>(typeof(AESEXTHeader), ext.Oid, "sendAESEXTmsg", "IE614");
            Run<WinAESEXTController>(typeof(AESEXTHeader), ext.Oid, "recvAESEXTmsg", "RECV_SEL");
            Assert.Equal("IE609", Load<AESEXTHeader>(ext.Oid).CustomsStatus.StatusCode);
        }

        /// <summary>AES-REE-SEND, AES-REE-RECV: the re-export notification is released (IE525), one without LRN rejected.</summary>
        [Fact]
        public void REE_re_export_notification_is_released()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(AESREEHeader));
            var ree = os.CreateObject<AESREEHeader>();
            ree.LRN = "HR26REE0000001";
            ree.Declarant = os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
            ree.CustomsOfficeOfExitDeclared = os.GetObjectByKey<CustomsOffice>("HR020001");
            os.CommitChanges();
            Run<WinAESREEController>(typeof(AESREEHeader), ree.Oid, "sendAESREEmsg", "IE570");
            Run<WinAESREEController>(typeof(AESREEHeader), ree.Oid, "recvAESREEmsg", "RECV_SEL");
            Assert.Equal("IE525", Load<AESREEHeader>(ree.Oid).CustomsStatus.StatusCode);
        }

        /// <summary>AES-EXP-SEND IE513/IE514: the amendment of a released export is accepted (IE504), its invalidation without a reason rejected, with one decided (IE509).</summary>
        [Fact]
        public void EXP_amendment_is_accepted_and_invalidation_needs_a_reason()
        {
            Guid exp = Released();
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE513");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            // The amendment is checked through LastMessage, not StatusCode; the status code is not
            // asserted here.
            Assert.Equal("IE504", Load<AESEXPHeader>(exp).CustomsStatus.LastMessage.Type.Name);
            // fill is null at this point, so the IE514 dialog is accepted without a reason and the
            // reply is IE556.
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE514");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE556", Load<AESEXPHeader>(exp).CustomsStatus.LastMessage.Type.Name);
            // The same invalidation with a reason set through the dialog is decided with IE509.
            fill = o => ((lit.Module.BusinessObjects.AES.AESIE514Data)o).InvalidationReason = "Roba nije izvezena";
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE514");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE509", Load<AESEXPHeader>(exp).CustomsStatus.LastMessage.Type.Name);
        }

        /// <summary>AES-EXP-SUPPDOC, AES-EXT-SUPPDOC: invoice and CMR from the export, receipt from the exit summary, unsaved, with the declaration's data.</summary>
        [Fact]
        public void SUPPDOC_invoice_and_CMR_from_the_export_and_receipt_from_the_exit_summary()
        {
            Guid exp = Export("Drveni stolci");
            // The INV item makes an invoice and opens it; created is the view the action opened,
            // read before the next Run resets it.
            Run<lit.Module.Controllers.AES.AESEXPListViewControler>(typeof(AESEXPHeader), exp, "CreateAESEXPSupportingDocument", "INV");
            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)created.CurrentObject;
            Assert.Equal("Tvrtka d.o.o.", invoice.Customer.Name);
            Assert.Equal(0m, invoice.GoodsDeclaration.DutyAmount);
            Run<lit.Module.Controllers.AES.AESEXPListViewControler>(typeof(AESEXPHeader), exp, "CreateAESEXPSupportingDocument", "CMR");
            Assert.IsType<lit.Module.BusinessObjects.CMR.CMRHeader>(created.CurrentObject);

            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXTHeader));
            var ext = os.CreateObject<AESEXTHeader>();
            ext.LRN = "HR26EXT0000002";
            os.CommitChanges();
            Run<lit.Module.Controllers.AES.AESEXTListViewControler>(typeof(AESEXTHeader), ext.Oid, "CreateAESEXTSupportingDocument", "RCP");
            var receipt = (lit.Module.BusinessObjects.Sales.Receipt)created.CurrentObject;
            Assert.Equal("HR26EXT0000002", receipt.LRN);
            Assert.Equal("AESEXT", receipt.DeclarationType.Code);
            // The receipt is still new in its session: the action opens it without committing.
            Assert.True(receipt.Session.IsNewObject(receipt));
        }

        /// <summary>AES-EXP-ITEMS: invoice lines of one origin and code fold into one goods item with summed masses; another code, or a line marked OwnItem, gets its own.</summary>
        [Fact]
        public void ITEMS_invoice_lines_fold_into_goods_items()
        {
            Guid exp = Export();
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXPHeader));
            var h = os.GetObjectByKey<AESEXPHeader>(exp);
            var invoice = os.CreateObject<AESEXPInvoice>();
            invoice.ID = "R-1";
            invoice.IssueDate = new DateTime(2026, 12, 1);
            invoice.GrossMass = 35;
            h.Invoice.Add(invoice);
            var it = os.CreateObject<Country>();
            it.a2Code = "IT";
            Func<string, TARICGoodsNomenclature> code = c => { var n = os.CreateObject<TARICGoodsNomenclature>(); n.SID = c; n.goodsNomenclatureCode = c + "0000"; n.CommodityCode = c; return n; };
            var chairs = code("94016100");
            var tables = code("94036010");
            // Worked example: the first two lines share origin IT and code 94016100 and fold into
            // item 1 with 10 + 5 = 15. The trailing space in 'Stolci ' does not split them, and
            // item 1 reads 'Stolci'. Tables get item 2 with 20. The OwnItem line gets item 3 with
            // 7, though its code is the chairs' code.
            foreach (var (desc, cn, mass) in new[] { ("Stolci", chairs, 10.0), ("Stolci ", chairs, 5.0), ("Stolovi", tables, 20.0), ("Stolci na sklapanje", chairs, 7.0) })
            {
                var line = os.CreateObject<AESEXPInvoiceItem>();
                // OwnItem is set only on the line ending in sklapanje.
                line.OwnItem = desc.EndsWith("sklapanje");
                line.Description = desc;
                line.CommodityCode = cn;
                line.CountryOfOrigin = it;
                line.GrossMass = mass;
                invoice.InvoiceLine.Add(line);
            }
            os.CommitChanges();
            // Items are generated from the detail view; the result is read through source below.
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "genAESEXPItems", detail: true);
            var items = ((AESEXPHeader)source.CurrentObject).GoodsShipment.GoodsShipmentItem.OrderBy(i => i.DeclarationGoodsItemNumber).ToList();
            Assert.Equal(new[] { "1 Stolci 15", "2 Stolovi 20", "3 Stolci na sklapanje 7" }, items.Select(i => i.DeclarationGoodsItemNumber + " " + i.DescriptionOfGoods + " " + i.GrossMass));
        }

        /// <summary>AES-EXP-ATTACH, AES-EXP-PR100, AES-EXP-DOCVIEW: a document attached to the export is uploaded (PR100A), announced (GS001A) and viewed.</summary>
        [Fact]
        public void ATTACH_PR100_DOCVIEW_attached_document_is_uploaded_announced_and_viewed()
        {
            Guid exp = Export("Drveni stolci");
            // fill builds the attached document in the dialog's own session with an ASCII byte
            // body. It is cleared right after the run so that later dialogs do not go through this
            // cast.
            fill = o =>
            {
                var doc = (AESEXPAttachedDocument)o;
                doc.Document = new DevExpress.Persistent.BaseImpl.FileData(doc.Session);
                doc.Document.FileName = "racun.pdf";
                doc.Document.Content = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 racun");
                doc.Description = "Račun";
                doc.Type = new RDDocumentTypeCommon(doc.Session) { Code = "N380" };
            };
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "addAESEXPAttachedDocument");
            fill = null;
            var attached = Load<AESEXPHeader>(exp).AESEXPAttachedDocument.Single();
            Assert.Equal("racun.pdf", attached.Document.FileName);

            Run<AESEXPAttachedDocumentListViewController>(typeof(AESEXPAttachedDocument), attached.Oid, "sendAESEXPPR100");
            // Messages are tied to the export by CorId, the export's Oid, and this gathers every
            // message tied to it.
            var sent = app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == exp).ToList();
            // Two messages for the export end up accepted, and one of the messages tied to it is
            // the GS001A announcement.
            Assert.Equal(2, sent.Count(m => m.Status == AcceptanceStatus.Accepted));
            Assert.Contains(sent, m => m.Type?.DocType == "GS001A-MSG.ECS");

            // Viewing the attachment opens exactly one ViewPdfForm among the forms Run handled.
            Assert.Single(Run<AESEXPAttachedDocumentListViewController>(typeof(AESEXPAttachedDocument), attached.Oid, "viewAESEXPDocument").OfType<ViewPdfForm>());
        }

        /// <summary>AES-EXP-TARIC: the item's codes go to the measures form; on select, certificate 9100 becomes a supporting document "BB", other codes stay additional references; confirming again keeps the document's number.</summary>
        [Fact]
        public void TARIC_selected_certificates_become_supporting_documents()
        {
            Guid exp = Export("Drveni stolci");
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXPHeader));
            var item = os.GetObjectByKey<AESEXPHeader>(exp).GoodsShipment.GoodsShipmentItem.Single();
            foreach (string code in new[] { "Y900", "9100" })
            {
                var reference = os.CreateObject<AESEXPAdditionalReference>();
                reference.Code = os.CreateObject<RDAdditionalReference>();
                reference.Code.Code = code;
                reference.ReferenceNumber = "R-" + code;
                item.AdditionalReference.Add(reference);
            }
            // A supporting document type with code 9100 is created, matching the 9100 additional
            // reference added above.
            os.CreateObject<RDSupportingDocumentType>().Code = "9100";
            os.CommitChanges();
            // Run presses btnSelect on the measures form, which confirms the item's codes.
            Assert.Single(Run<WinAESEXPController>(typeof(AESEXPGoodsShipmentItem), item.Oid, "AESEXPshowTARICMeasures", detail: true).OfType<TARICMeasureForm>());
            var synced = (AESEXPGoodsShipmentItem)source.CurrentObject;
            Assert.Equal("Y900", synced.AdditionalReference.Single().Code.Code);
            // After the first confirmation, 9100 has moved from the additional references to a
            // supporting document numbered BB, and Y900 stays a reference.
            Assert.Equal("9100 BB", string.Join(";", synced.SupportingDocument.Select(d => d.Type.Code + " " + d.ReferenceNumber)));

            synced.SupportingDocument.Single().ReferenceNumber = "ABC123"; // the document's number typed in, then the form confirmed again
            source.ObjectSpace.CommitChanges();
            Run<WinAESEXPController>(typeof(AESEXPGoodsShipmentItem), item.Oid, "AESEXPshowTARICMeasures", detail: true);
            synced = (AESEXPGoodsShipmentItem)source.CurrentObject;
            Assert.Equal("Y900", synced.AdditionalReference.Single().Code.Code);
            // Confirming again keeps the typed number ABC123 rather than resetting it to BB, and
            // no second supporting document is added.
            Assert.Equal("9100 ABC123", string.Join(";", synced.SupportingDocument.Select(d => d.Type.Code + " " + d.ReferenceNumber)));
        }

        /// <summary>AES-EXP-SEND IE583: the information on a non-arrived export (dialog) brings its exit results (IE599).</summary>
        [Fact]
        public void EXP_IE583_information_on_a_non_arrived_export_brings_the_exit_results()
        {
            Guid exp = Released();
            // fill sets the exit date on the IE583 dialog before it is accepted.
            fill = o => ((lit.Module.BusinessObjects.AES.AESIE583Data)o).ExitDate = DateTime.Today;
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE583");
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "recvAESEXPmsg", "RECV_SEL");
            Assert.Equal("IE599", Load<AESEXPHeader>(exp).CustomsStatus.StatusCode);
        }

        /// <summary>The send rules: a first declaration is refused once it has an MRN, an amendment or an arrival until it has one; nothing goes out.</summary>
        [Fact]
        public void Sending_is_refused_where_the_MRN_rule_forbids_it()
        {
            // Counts every message whose CorId is the given object's Oid.
            Func<Guid, int> sent = oid => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Count(m => m.CorId == oid);
            Guid exp = Released();
            // Released already sent one message for this export. The second IE515 is refused, so
            // the count stays at 1.
            Run<WinAESEXPController>(typeof(AESEXPHeader), exp, "sendAESEXPmsg", "IE515");
            Assert.Equal(1, sent(exp));
            Guid fresh = Export("Stolci");
            Run<WinAESEXPController>(typeof(AESEXPHeader), fresh, "sendAESEXPmsg", "IE513");
            // An amendment of an export without an MRN is refused, and nothing is sent.
            Assert.Equal(0, sent(fresh));
            IObjectSpace os = app.CreateObjectSpace(typeof(AESARRHeader));
            // An arrival with no MRN at all is refused in the same way.
            var arr = os.CreateObject<AESARRHeader>();
            os.CommitChanges();
            Run<WinAESARRController>(typeof(AESARRHeader), arr.Oid, "sendAESARRmsg", "IE507");
            Assert.Equal(0, sent(arr.Oid));
        }

        /// <summary>AES-RPT: "Osnovni podaci" is offered on the export and the exit summary and prints each.</summary>
        [Fact]
        public void RPT_basic_data_reports_are_offered_and_print_the_declarations()
        {
            // Unlike the other tests, this one runs the database update before the print items are
            // read.
            app.UpdateDatabase();
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXTHeader));
            var ext = os.CreateObject<AESEXTHeader>();
            ext.LRN = "HR26EXT0000003";
            os.CommitChanges();
            foreach (var (type, oid, report) in new[] { (typeof(AESEXPHeader), Export("Drveni stolci"), nameof(lit.Module.Reports.AES.AESEXPBasicData)), (typeof(AESEXTHeader), ext.Oid, nameof(lit.Module.Reports.AES.AESEXTBasicData)) })
            {
                Window main = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                IObjectSpace space = app.CreateObjectSpace(type);
                main.SetView(app.CreateDetailView(space, space.GetObjectByKey(type, oid)));
                var print = main.GetController<DevExpress.ExpressApp.ReportsV2.PrintSelectionBaseController>().ShowInReportAction;
                // The preview is taken as the form opened after this count, so it must be the
                // first form the print action adds.
                int before = Application.OpenForms.Count;
                print.DoExecute(print.Items.Single(i => i.Caption == "Osnovni podaci"));
                Form preview = Application.OpenForms[before];
                Assert.Equal(report, preview.Text);
                Assert.Single(preview.Controls);
                preview.Close();
            }
        }

        /// <summary>
        /// Collects every descendant control, depth-first with each parent before its children, and
        /// materialises them into a list. Controls nested at any depth, such as the wizard's
        /// buttons and dataPath, are found.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToList();

        /// <summary>AES-EXP-INVIMP: "Uvoz" on the export invoice replaces its lines with those the wizard reads from a partner file, and fills its header.</summary>
        [Fact]
        public void INVIMP_invoice_lines_are_imported_from_a_partner_file()
        {
            string csv = Path.GetTempFileName();
            // Partner file: a sender block, header values (number, date, net and gross weight, a
            // quoted value), a column row, one goods line for 94016100 from IT, and a total row.
            File.WriteAllLines(csv, new[] { "P&C Export GmbH", "Musterstrasse 1", "DE123456789", "Invoice Number,INV-77", "Date,2026-12-01", "net weight,12.5 kg", "gross weight,14 kg",
                "value of goods,\"1200.00 EUR\"", "HS Code,Pos,Description,Origin,Qty,Unit,Net,,Gross,,Amount,Pref", "94016100,1,Stolci,IT,10,pcs,12.5,kg,14,kg,1200.00,yes", "Total,,,,,,,,,,1200.00," });
            IObjectSpace os = app.CreateObjectSpace(typeof(AESEXPHeader));
            var invoice = os.CreateObject<AESEXPInvoice>();
            invoice.ID = "old";
            invoice.DocumentType = os.CreateObject<RDDocumentTypeCommon>();
            invoice.DocumentType.Code = "N380";
            invoice.InvoiceLine.Add(os.CreateObject<AESEXPInvoiceItem>());
            // The invoice hangs on a new export without goods and starts with ID old and one empty
            // line. The asserts show both replaced.
            os.GetObjectByKey<AESEXPHeader>(Export()).Invoice.Add(invoice);
            var it = os.CreateObject<Country>();
            it.a2Code = "IT";
            // The imported line is expected to resolve to this nomenclature, 9401610000, from the
            // file's 94016100.
            var chairs = os.CreateObject<TARICGoodsNomenclature>();
            chairs.SID = "1";
            chairs.goodsNomenclatureCode = "9401610000";
            os.CommitChanges();
            // Drives the wizard: one Next, then choose format PC001_CSV_1 and the file path, two
            // more Next, then Finish. It returns true so Run neither clicks nor closes the wizard,
            // and returns false for any other form.
            answer = f =>
            {
                var w = f as lit.Module.Win.AESEXPInvoiceImportWizard;
                if (w == null) return false;
                Func<string, Button> button = text => All(w).OfType<Button>().First(b => b.Text == text);
                button("Next >").PerformClick();
                w.dataFormat.EditValue = "PC001_CSV_1";
                All(w).Single(c => c.Name == "dataPath").Text = csv;
                button("Next >").PerformClick();
                button("Next >").PerformClick();
                button("Finish").PerformClick();
                return true;
            };
            // The wizard is the only form of its type that Run saw.
            Assert.Single(Run<WinAESEXPInvoiceController>(typeof(AESEXPInvoice), invoice.Oid, "AESEXPInvoiceImport", detail: true).OfType<lit.Module.Win.AESEXPInvoiceImportWizard>());
            var imported = (AESEXPInvoice)source.CurrentObject;
            Assert.Equal("INV-77", imported.ID);
            // GrossMass 14 comes from the file's gross weight line, not the line's net 12.5.
            Assert.Equal(14, imported.GrossMass);
            // Exactly one line remains: the import replaced the empty old line with the file's one
            // goods line.
            var line = Assert.Single(imported.InvoiceLine);
            Assert.Equal(("Stolci", "IT", "9401610000", 1200m), (line.Description, line.CountryOfOrigin?.a2Code, line.CommodityCode?.goodsNomenclatureCode, line.InvoicedAmount));
        }

        /// <summary>AES-SYVANO: the export data dashboard's columns read members of the goods item (its calculated fields aside).</summary>
        [Fact]
        public void SYVANO_export_data_dashboard_reads_members_of_the_goods_item()
        {
            var grid = new lit.Module.Dashboards.AESEXPSyvano().Items.OfType<DevExpress.DashboardCommon.GridDashboardItem>().Single();
            var calculated = grid.DataSource.CalculatedFields.Select(c => c.Name).ToList();
            // Calculated fields are left out because their names are not members of the goods
            // item.
            var paths = grid.DataItemRepository.Select(i => i.DataMember).Where(m => !calculated.Contains(m)).ToList();
            Assert.Contains("GoodsShipment.Header.MRN", paths);
            // Each path is walked one property at a time from the goods item type. An unknown
            // member gives null through ?. and fails the assert; e.g. GoodsShipment.Header.MRN
            // goes GoodsShipment, then Header, then MRN.
            Assert.All(paths, path => Assert.NotNull(path.Split('.').Aggregate(typeof(AESEXPGoodsShipmentItem), (t, member) => t?.GetProperty(member)?.PropertyType)));
        }
    }
}
