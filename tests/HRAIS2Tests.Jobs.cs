using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using lit.Module.Win.Controllers;
using lit.Module.Win.Forms;
using lit.Servers;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;
using Timer = System.Windows.Forms.Timer;

namespace lit.Tests
{
    /// <summary>
    /// HRAIS2 import declarations typed in, sent to the local customs server and answered, through
    /// the Win controllers as the application joins them.
    /// </summary>
    public class HRAIS2JobTests : IDisposable
    {
        const string EORI = "HR12345678901";
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly XafApplication app;

        public HRAIS2JobTests()
        {
            server.Start(LocalServer.FreePort());
            string pfx = Path.GetFullPath("lit-tests-g2b.p12");
            if (!File.Exists(pfx))
                Process.Start(new ProcessStartInfo("openssl", "pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -inkey key.pem -in cert.pem -out \"" + pfx + "\" -passout pass:")
                { WorkingDirectory = Path.GetDirectoryName(TestCertificate.PfxPath), UseShellExecute = false }).WaitForExit();
            string model = Path.GetTempFileName();
            File.WriteAllText(model, string.Format("<Application><Settings><Customsg2b><Configurations><Test ServiceUrl=\"http://127.0.0.1:{0}/g2bservis\" ServiceGS1Url=\"http://127.0.0.1:{0}/g2bupload\" /></Configurations></Customsg2b></Settings></Application>", server.Port));
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;hrais2" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))) };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            foreach (string family in new[] { "H15A", "I1A", "I2A" })
                foreach (string n in new[] { "415", "413", "428", "429", "456", "493" })
                {
                    var type = os.CreateObject<CustomsG2BMessageTypes>();
                    type.DocType = "CC" + n + family + "-MSG.HRAIS2";
                    type.Code = "CC" + n + family;
                    type.Name = "IE" + n;
                }
            var company = os.CreateObject<OurCompany>();
            company.BasicData = os.CreateObject<Party>();
            company.BasicData.Name = "Uvoznik d.o.o.";
            company.BasicData.EORI = EORI;
            company.BasicData.NatId = EORI.Substring(2);
            company.BasicData.CityName = "Zagreb";
            company.BasicData.PostalZone = "10000";
            company.BasicData.Country = os.CreateObject<Country>();
            company.BasicData.Country.a2Code = "HR";
            company.BasicData.Country.Name = "Hrvatska";
            os.CreateObject<CustomsOffice>().ReferenceNumber = "HR010006";
            os.CommitChanges();
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        public void Dispose() => server.Stop();

        /// <summary>An H1-H5 declaration typed in: one goods item, 1000.00 invoiced, 120 kg.</summary>
        Guid DeclareH1H5()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var h = os.CreateObject<HRAIS2H1H5Header>();
            h.Importer = h.Declarant = h.Representative = Own(os);
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var item = os.CreateObject<HRAIS2H1H5GoodsShipmentItem>();
            item.DeclarationGoodsItemNumber = "  1";
            item.DescriptionOfGoods = "Vijci";
            item.GrossMass = 120;
            item.ItemAmountInvoiced = 1000m;
            h.GoodsShipment.GoodsShipmentItem.Add(item);
            h.HRAIS2H1H5GoodsShipmentItem.Add(item);
            os.CommitChanges();
            return h.Oid;
        }

        Guid DeclareI1()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I1Header));
            var h = os.CreateObject<HRAIS2I1Header>();
            h.Importer = h.Declarant = h.Representative = Own(os);
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var item = os.CreateObject<HRAIS2I1GoodsShipmentItem>();
            item.DeclarationGoodsItemNumber = "  1";
            item.DescriptionOfGoods = "Vijci";
            item.ItemAmountInvoiced = 1000m;
            h.GoodsShipment.GoodsShipmentItem.Add(item);
            os.CommitChanges();
            return h.Oid;
        }

        Guid DeclareI2()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I2Header));
            var h = os.CreateObject<HRAIS2I2Header>();
            h.Importer = h.Declarant = h.Representative = Own(os);
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var item = os.CreateObject<HRAIS2I2GoodsShipmentItem>();
            item.DeclarationGoodsItemNumber = "  1";
            item.DescriptionOfGoods = "Vijci";
            item.GrossMass = 120;
            h.GoodsShipment.GoodsShipmentItem.Add(item);
            os.CommitChanges();
            return h.Oid;
        }

        static Party Own(IObjectSpace os) => os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);

        /// <summary>
        /// Runs an action; the windows it opens are answered: the G2B preview with Send, a dialog
        /// with OK, the others closed after they are noted.
        /// </summary>
        List<Form> Run(Type controller, Type objectType, Guid oid, string actionId, string itemId)
        {
            var shown = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    var button = f.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Control>()).OfType<Button>()
                        .FirstOrDefault(c => c.Text == (f is SendG2bPreviewForm ? "Pošalji" : "OK"));
                    if (button != null) button.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            try
            {
                Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
                ListView list = app.CreateListView(objectType, true);
                window.SetView(list);
                list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
                var action = (SingleChoiceAction)window.Controllers.Cast<Controller>().First(c => c.GetType() == controller).Actions.First(a => a.Id == actionId);
                action.DoExecute(action.Items.SelectMany(i => new[] { i }.Concat(i.Items)).First(i => i.Id == itemId));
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
            return shown;
        }

        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        /// <summary>H1H5-SEND, H1H5-RECV: the declaration goes out as IE415; the acceptance gives the MRN, the release its duties.</summary>
        [Fact]
        public void H1H5_declaration_is_sent_accepted_and_released_with_its_duties()
        {
            Guid h = DeclareH1H5();
            Run(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), h, "send", "IE415");
            Run(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), h, "recv", "RECV_SEL");

            var d = Load<HRAIS2H1H5Header>(h);
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", d.MRN);
            Assert.False(string.IsNullOrEmpty(d.CustomsRegistrationNumber));
            Assert.Equal("IE429", d.CustomsStatus.StatusCode);
            Assert.Equal(300m, d.CalculationOfTaxesOfficial.TotalDutiesAndTaxesAmount);
            Assert.Equal(300m, d.GoodsShipment.GoodsShipmentItem.Single().CalculationOfTaxesItemOfficial.TotalDutiesAndTaxesAmount);
        }
    }
}
