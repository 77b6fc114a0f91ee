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
        const string EORI = "HR12345678901";
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly XafApplication app;

        /// <summary>Modal popups as a user answers them: a list popup gets its first row chosen, then OK.</summary>
        class PickFirstRow : ShowViewStrategyBase
        {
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
            server.Start(LocalServer.FreePort());
            string pfx = Path.GetFullPath("lit-tests-g2b.p12");
            if (!File.Exists(pfx))
                Process.Start(new ProcessStartInfo("openssl", "pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey key.pem -in cert.pem -out \"" + pfx + "\" -passout pass:")
                { WorkingDirectory = Path.GetDirectoryName(TestCertificate.PfxPath), UseShellExecute = false }).WaitForExit();
            string model = Path.GetTempFileName();
            File.WriteAllText(model, string.Format("<Application><Settings><Customsg2b><Configurations><Test ServiceUrl=\"http://127.0.0.1:{0}/g2bservis\" ServiceGS1Url=\"http://127.0.0.1:{0}/g2bupload\" /></Configurations></Customsg2b></Settings></Application>", server.Port));
            var provider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;ics" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = provider };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            app.UpdateDatabase();
            app.ShowViewStrategy = new PickFirstRow(app);
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            foreach (string t in new[] { "CC315A-MSG.ICS", "CC313A-MSG.ICS", "CC328A-MSG.ICS", "CC316A-MSG.ICS", "IE3G301-MSG.ICS2", "CC3G302-MSG.ICS2", "CC3G303-MSG.ICS2", "IE3Q04-MSG.ICS2", "IE3R07-MSG.ICS2", "CC3N99-MSG.ICS2" })
            {
                var type = os.CreateObject<CustomsG2BMessageTypes>();
                type.DocType = t;
                type.Code = t.Split('-')[0];
                type.Name = t.StartsWith("CC") ? "IE" + t.Substring(2, t.IndexOf('-') - 3) : t.Split('-')[0];
            }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = Party(os, "Tvrtka d.o.o.", EORI);
            company.BasicData.NatId = EORI.Substring(2);
            company.BasicData.PostalZone = "51000";
            company.BasicData.Country = os.CreateObject<Country>();
            company.BasicData.Country.Name = "Hrvatska";
            company.BasicData.Country.a2Code = "HR";
            os.CommitChanges();
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        public void Dispose() => server.Stop();

        static Party Party(IObjectSpace os, string name, string eori)
        {
            var p = os.CreateObject<Party>();
            p.Name = name; p.EORI = eori; p.CityName = "Rijeka";
            return p;
        }

        static T Code<T>(IObjectSpace os, string code) where T : class
        {
            var found = os.FindObject<T>(new DevExpress.Data.Filtering.BinaryOperator("Code", code));
            if (found != null) return found;
            var o = os.CreateObject<T>();
            typeof(T).GetProperty("Code").SetValue(o, code);
            return o;
        }

        /// <summary>An ICS entry summary declaration typed in: one goods item with its packages.</summary>
        Guid Ens()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(ICSENSHeader));
            var h = os.CreateObject<ICSENSHeader>();
            h.LRN = "HR26ICS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            h.Consignor = Party(os, "Shipper Ltd", "GB123");
            h.Consignee = Party(os, "Uvoznik d.o.o.", "HR456");
            h.Carrier = Party(os, "Prijevoznik d.o.o.", "HR789");
            h.GrossMass = 120.5; h.NumberOfGoodsItems = 1; h.NumberOfPackages = 4;
            h.TransportModeAtTheBorder = Code<RDTransportMode>(os, "3");
            h.MeansOfTransportCrossingBorderIdentity = "RI-123-AB";
            h.MeansOfTransportCrossingBorderNationality = os.CreateObject<Country>();
            h.MeansOfTransportCrossingBorderNationality.a2Code = "HR";
            var item = os.CreateObject<ICSENSGoodsItem>();
            item.GoodsItemNumber = 1; item.DescriptionOfGoods = "Bicikli"; item.GrossMass = 120.5;
            var pack = os.CreateObject<ICSENSPackaging>();
            pack.NumberOfPackages = 4; pack.KindOfPackages = Code<RDKindOfPackages>(os, "CT");
            item.Packaging.Add(pack);
            h.GoodsItem.Add(item);
            os.CommitChanges();
            return h.Oid;
        }

        /// <summary>
        /// Runs an action on one object of a list; the preview is answered with Send, a save dialog
        /// with the given file, other windows are closed after they are noted.
        /// </summary>
        View Run(Type controller, Type objectType, Guid oid, string actionId, string itemId = null, string saveAs = null)
        {
            View created = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    var send = f is SendG2bPreviewForm ? All(f).OfType<Button>().FirstOrDefault(c => c.Text == "Pošalji") : null;
                    var save = All(f).OfType<ComboBox>().FirstOrDefault();
                    if (send != null) send.PerformClick();
                    else if (saveAs != null && f.GetType().Name == "FileDialogForm" && save != null)
                    {
                        save.Text = saveAs;
                        All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "_Save").PerformClick();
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
                list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
                var action = window.Controllers.Cast<Controller>().First(c => c.GetType() == controller).Actions.First(a => a.Id == actionId);
                action.Executed += (s, e) => created = e.ShowViewParameters.CreatedView;
                if (action is SingleChoiceAction choice)
                    choice.DoExecute(choice.Items.First(i => i.Id == itemId));
                else
                    ((PopupWindowShowAction)action).DoExecute();
            }
            finally
            {
                timer.Stop();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList())
            {
                shown.Add(f);
                f.Close();
            }
            return created;
        }

        readonly List<Form> shown = new List<Form>();

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        List<CustomsG2BMessages> Messages(Guid corId) => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == corId).ToList();

        /// <summary>ICS-SEND: the declaration typed in goes out as CC315A and the service takes it.</summary>
        [Fact]
        public void ICS_Send_IE315_is_accepted_by_the_service()
        {
            Guid ens = Ens();
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE315");
            CustomsG2BMessages sent = Messages(ens).Single();
            Assert.Equal(AcceptanceStatus.Accepted, sent.Status);
            Assert.Equal("CC315A-MSG.ICS", sent.Type.DocType);
            Assert.Contains("<GooDesGDS23>Bicikli</GooDesGDS23>", Encoding.UTF8.GetString(sent.Message));
        }

        /// <summary>ICS-RECV: the reply CC328A gives the declaration its MRN and status; IE313 is then allowed.</summary>
        [Fact]
        public void ICS_Recv_IE328_applies_the_MRN()
        {
            Guid ens = Ens();
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE315");
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "recvICSENSmsg", "RECV_SEL");
            ICSENSHeader h = Load<ICSENSHeader>(ens);
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", h.MRN);
            Assert.Equal("IE328", h.CustomsStatus.StatusCode);
            Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "sendICSENSmsg", "IE313");
            Assert.Contains(Messages(ens), m => m.Type?.DocType == "CC313A-MSG.ICS" && Encoding.UTF8.GetString(m.Message).Contains("<DocNumHEA5>" + h.MRN + "</DocNumHEA5>"));
        }

        /// <summary>An import declaration kept as the template that "-> I1" clones.</summary>
        void Template()
        {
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
            var i1 = (HRAIS2I1Header)Run(typeof(WinICSENSController), typeof(ICSENSHeader), ens, "a5f85ae8-fd46-4dab-9bfc-6e6d60824cef").CurrentObject;
            Assert.Equal("Uvoznik d.o.o.", i1.Importer.Name);
            Assert.Equal("Shipper Ltd", i1.GoodsShipment.Exporter.Name);
            Assert.Equal(120.5m, i1.GoodsShipment.GrossMass);
            Assert.Equal(new[] { "RI-123-AB", "Prijevoznik d.o.o." }, i1.GoodsShipment.SupportingDocument.Select(d => d.ReferenceNumber));
            var item = i1.GoodsShipment.GoodsShipmentItem.Single();
            Assert.Equal("Bicikli", item.DescriptionOfGoods);
            Assert.Equal(4, item.Packaging.Single().NumberOfPackages);
            Assert.Null(app.CreateObjectSpace(typeof(HRAIS2I1Header)).GetObjects<HRAIS2I1Header>().Single().Importer); // the template stays as it was
        }

        /// <summary>ICS-SUPPDOC: invoice, receipt, GSI request and I1 made from the ENS carry its references and parties.</summary>
        [Fact]
        public void ICS_SuppDoc_makes_invoice_receipt_GSI_request_and_I1_from_the_ENS()
        {
            Guid ens = Ens();
            string lrn = Load<ICSENSHeader>(ens).LRN;
            Func<string, object> make = item => Run(typeof(lit.Module.Controllers.ICS.ICSENSListViewControler), typeof(ICSENSHeader), ens, "CreateICSENSSupportingDocument", item).CurrentObject;
            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)make("INV");
            Assert.Equal(lrn, invoice.GoodsDeclaration.LRN);
            Assert.Equal("Prijevoznik d.o.o.", invoice.Customer.Name);
            var receipt = (lit.Module.BusinessObjects.Sales.Receipt)make("RCP");
            Assert.Equal(lrn, receipt.LRN);
            Assert.Equal("RI-123-AB", receipt.TransportMeansIdentificationNumber);
            var gsi = (lit.Module.BusinessObjects.GSI.GSIRequestShipment)make("GSI");
            Assert.Equal("Shipper Ltd", gsi.Manufacturer.Name);
            Assert.Equal(4, gsi.GSIRequestShipmentItem.Single().NumberOfPackages);
            var i1 = (HRAIS2I1Header)make("I1");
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
            int before = Application.OpenForms.Count;
            print.DoExecute(print.Items.Single(i => i.Caption == "USSD"));
            Form preview = Application.OpenForms[before];
            Assert.Equal(nameof(lit.Module.Reports.ICS.ICSDeclaration), preview.Text);
            Assert.Single(preview.Controls); // one page for the one declaration
            preview.Close();
        }

        /// <summary>A dashboard as the model lays it out: list views of the given types under the given item ids.</summary>
        DashboardView Dashboard(string id, params (string item, Type type)[] panes)
        {
            var dash = new DashboardView(app.CreateObjectSpace(typeof(object)), id, true);
            foreach (var pane in panes)
                dash.AddItem(new DashboardViewItem(pane.item, a => a.CreateListView(pane.type, false)));
            app.ShowViewStrategy.ShowView(new ShowViewParameters { CreatedView = dash }, null);
            dash.CreateControls();
            return dash;
        }

        static ListView Pane(DashboardView dash, string item) => (ListView)((DashboardViewItem)dash.FindItem(item)).InnerView;

        /// <summary>ICS-DASH: choosing an ENS in the dashboard shows its goods items only.</summary>
        [Fact]
        public void ICS_Dashboard_shows_the_goods_items_of_the_chosen_ENS()
        {
            Guid ens = Ens(); Ens();
            var dash = Dashboard("ICSENSDashView", ("ICSENSViewHeader1", typeof(ICSENSHeader)), ("ICSENSGoodsItem1", typeof(ICSENSGoodsItem)));
            ListView headers = Pane(dash, "ICSENSViewHeader1"), goods = Pane(dash, "ICSENSGoodsItem1");
            Assert.Equal(2, goods.CollectionSource.List.Count);
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<ICSENSHeader>(ens);
            Assert.Equal(ens, goods.CollectionSource.List.Cast<ICSENSGoodsItem>().Single().Header.Oid);
        }
    }
}
