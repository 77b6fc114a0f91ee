using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators.Sales;
using Xunit;

namespace lit.Tests
{
    /// <summary>Sales objects: an invoice typed in, fiscalised, made into an e-invoice and printed.</summary>
    public class SalesObjectsTests
    {
        /// <summary>SAL-FISC: the Fiskalizacija action on a saved invoice stores its ZKI and the JIR the fiscal server gives.</summary>
        [Fact]
        public void FiscalisationActionGivesTheInvoiceZkiAndJir()
        {
            var server = new lit.Servers.FiscalServer();
            server.Start(lit.Servers.LocalServer.FreePort());
            try
            {
                lit.Module.Clients.FiscalClient.testUrl = server.BaseUrl + "FiskalizacijaServiceTest";
                var app = new XafApplication { ApplicationName = "lit" };
                app.Modules.Add(new lit.Module.Win.litWinModule());
                app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                    XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;fisc" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
                app.Setup();
                app.UpdateDatabase();
                var aos = app.CreateObjectSpace(typeof(Invoice));
                var tests = new SalesObjectsTests(aos);
                var inv = tests.TypedInvoice();
                var company = (OurCompany)litModule.CurrentUserBusinessEnvironmentObject.Company;
                company.G2BData = aos.CreateObject<OurCompanyG2BData>();
                company.G2BData.FiscalCertificate = aos.CreateObject<DevExpress.Persistent.BaseImpl.FileData>();
                company.G2BData.FiscalCertificate.Content = File.ReadAllBytes(TestCertificate.PfxPath);
                company.G2BData.FisCertPwd = TestCertificate.Password;
                company.G2BData.FiscalModeIsTest = true;
                inv.Type = aos.CreateObject<lit.Module.BusinessObjects.Sales.InvoiceType>(); inv.Type.Code = "R1"; inv.Type.RefNumExpSep = "/"; inv.Type.TraceabilityLevel = TraceabilityLevel.Office;
                inv.PaymentType = aos.CreateObject<FiscalPaymentType>(); inv.PaymentType.Code = "G";
                inv.Employee = (OurEmployee)litModule.CurrentUserBusinessEnvironmentObject.Employee;
                aos.CommitChanges();

                var window = app.CreateMainWindow();
                window.SetView(app.CreateDetailView(aos, inv));
                ((DevExpress.ExpressApp.Actions.SimpleAction)window.GetController<lit.Module.Controllers.Sales.Fiscalisation>().Actions.Single()).DoExecute();

                var saved = app.CreateObjectSpace(typeof(Invoice)).GetObjectByKey<Invoice>(inv.Oid);
                Assert.Equal(32, saved.ZKI.Length);
                Assert.True(server.Fiscalised.ContainsKey(saved.JIR));
            }
            finally { server.Stop(); }
        }

        public SalesObjectsTests() : this(null) { }
        SalesObjectsTests(IObjectSpace objectSpace) { if (objectSpace != null) os = objectSpace; }

        static readonly XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2",
            cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        readonly IObjectSpace os = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
            XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;salesobj" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))).CreateObjectSpace();

        Party Party(string natId, string name)
        {
            var p = os.CreateObject<Party>();
            p.NatId = natId; p.VATID = "HR" + natId; p.Name = name; p.StreetName = "Ilica"; p.BuildingNumber = "1"; p.CityName = "Zagreb"; p.PostalZone = "10000";
            p.Country = os.FindObject<Country>(new DevExpress.Data.Filtering.BinaryOperator("a2Code", "HR"));
            return p;
        }

        /// <summary>An invoice as the user types it: seller (the company), customer, one line at 25 % VAT.</summary>
        Invoice TypedInvoice()
        {
            var hr = os.CreateObject<Country>(); hr.a2Code = "HR"; hr.a3Code = "HRV"; hr.Name = "Hrvatska";
            var eur = os.CreateObject<Currency>(); eur.a3Code = "EUR"; eur.n3Code = "978"; eur.Name = "Euro";
            var company = os.CreateObject<OurCompany>();
            company.BasicData = Party("12345678901", "Prodavatelj d.o.o.");
            var operater = os.CreateObject<OurEmployee>();
            operater.NatId = "11111111119"; operater.FirstName = "Ana"; operater.LastName = "Horvat";
            os.CommitChanges();
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company, Employee = operater };

            var vat = os.CreateObject<TaxScheme>(); vat.Code = "VAT";
            var s = os.CreateObject<TaxCategory>(); s.Code = "S";
            var tariff = os.CreateObject<TaxTariff>(); tariff.Code = "PDV25"; tariff.Scheme = vat; tariff.Category = s; tariff.HRCategory = s; tariff.Rate = 25m;
            var inv = os.CreateObject<Invoice>();
            inv.ReferenceNumber = "15/POS1/2";
            inv.Payment.Description = "Račun 15/POS1/2";
            inv.Customer = Party("98765432106", "Kupac d.o.o.");
            var line = os.CreateObject<InvoiceItem>();
            inv.InvoiceLine.Add(line);
            line.Nr = 1; line.Name = "Usluga"; line.TaxTariff = tariff; line.InvoicedQuantity = 2; line.Price = 50m;
            return inv;
        }

        /// <summary>SAL-EINV-PREP: the generator makes the typed-in invoice into a UBL invoice.</summary>
        [Fact]
        public void EInvoiceGeneratorWritesTheInvoiceAsUbl()
        {
            var inv = TypedInvoice();
            var xml = XElement.Load(eInvoiceMessageGenerator.SerializeToeInvoice(eInvoiceMessageGenerator.ConvertToInvoiceType(inv)));

            Assert.Equal("Invoice", xml.Name.LocalName);
            Assert.Equal("15/POS1/2", (string)xml.Element(cbc + "ID"));
            Assert.Equal("EUR", (string)xml.Element(cbc + "DocumentCurrencyCode"));
            var line = xml.Element(cac + "InvoiceLine");
            Assert.Equal("2", (string)line.Element(cbc + "InvoicedQuantity"));
            Assert.Equal("100.00", (string)line.Element(cbc + "LineExtensionAmount"));
            Assert.Equal("125.00", (string)xml.Element(cac + "LegalMonetaryTotal").Element(cbc + "PayableAmount"));
        }

        /// <summary>SAL-RPT: the invoice report prints the invoice and its lines.</summary>
        [Fact]
        public void InvoiceReportPrintsTheInvoiceAndItsLines()
        {
            var inv = TypedInvoice();
            var report = new lit.Module.Reports.Sales.Invoice { DataSource = new[] { inv } };
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            var text = Encoding.GetEncoding(1252).GetString(pdf.ToArray());
            Assert.Contains("(15/POS1/2) Tj", text);
            Assert.Contains("(Usluga) Tj", text);
            Assert.Contains("(Kupac d.o.o.) Tj", text);
        }
    }
}
