/*
 * Tests that drive sales objects through a full XAF application on an in-memory XPO store, or
 * through the test class's own in-memory object space for the generator, profile and report tests.
 * AppWithInvoice sets the application up, types an invoice into its object space through the
 * private constructor and TypedInvoice, and sets litModule.CurrentUserBusinessEnvironmentObject,
 * which later steps read back as shared static state. Tests open detail views with Open, run
 * controller actions found by type or Id, and check the results through a fresh object space or
 * the last shown window. Accepting fills popups before they are shown, and Answering notes the
 * WinForms forms an action opens and then closes or answers them. Fake fiscal and FINA servers run
 * on free ports and are stopped in finally blocks.
 */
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
        /// <summary>The application set up as the start does it, with the typed-in invoice saved in its database.</summary>
        static (XafApplication, IObjectSpace, Invoice) AppWithInvoice()
        {
            // Setup must come before UpdateDatabase, and UpdateDatabase must run before any object
            // space is made; AppWithEInvoice relies on the invoice type with code INV01 that the
            // updater leaves in the database.
            var app = new XafApplication { ApplicationName = "lit" };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            // A new Guid in the connection string gives each call its own store name, so invoices
            // saved by one test are not counted by another.
            app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;app" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
            app.Setup();
            app.UpdateDatabase();
            var aos = app.CreateObjectSpace(typeof(Invoice));
            // The private constructor makes TypedInvoice create its objects in the application's
            // object space; the field initialiser still builds a separate store, which the
            // constructor body then replaces.
            var inv = new SalesObjectsTests(aos).TypedInvoice();
            // The type and payment type are set here, not in TypedInvoice, so the generator tests
            // that call TypedInvoice alone get an invoice without them.
            inv.Type = aos.CreateObject<lit.Module.BusinessObjects.Sales.InvoiceType>(); inv.Type.Code = "R1"; inv.Type.RefNumExpSep = "/"; inv.Type.TraceabilityLevel = TraceabilityLevel.Office;
            inv.PaymentType = aos.CreateObject<FiscalPaymentType>(); inv.PaymentType.Code = "G";
            // The operator comes from the environment that TypedInvoice has just put into the
            // static litModule property.
            inv.Employee = (OurEmployee)litModule.CurrentUserBusinessEnvironmentObject.Employee;
            return (app, aos, inv);
        }

        /// <summary>
        /// Showing the detail view in a main window activates that view's controllers so
        /// GetController can find them, and because the view shares the caller's object space,
        /// actions see changes that have not been committed.
        /// </summary>
        static Window Open(XafApplication app, IObjectSpace aos, object obj)
        {
            var window = app.CreateMainWindow();
            window.SetView(app.CreateDetailView(aos, obj));
            return window;
        }

        /// <summary>SAL-FISC: the Fiskalizacija action on a saved invoice stores its ZKI and the JIR the fiscal server gives.</summary>
        [Fact]
        public void FiscalisationActionGivesTheInvoiceZkiAndJir()
        {
            var server = new lit.Servers.FiscalServer();
            // The fake server listens on a free port and is stopped in finally even if an
            // assertion fails.
            server.Start(lit.Servers.LocalServer.FreePort());
            try
            {
                // testUrl is static, so it stays pointed at this server after the test ends.
                lit.Module.Clients.FiscalClient.testUrl = server.BaseUrl + "FiskalizacijaServiceTest";
                var (app, aos, inv) = AppWithInvoice();
                // A new G2B record is assigned to the environment's company, with the test PFX and
                // its password as the fiscal certificate.
                var g2b = ((OurCompany)litModule.CurrentUserBusinessEnvironmentObject.Company).G2BData = aos.CreateObject<OurCompanyG2BData>();
                g2b.FiscalCertificate = aos.CreateObject<DevExpress.Persistent.BaseImpl.FileData>();
                g2b.FiscalCertificate.Content = File.ReadAllBytes(TestCertificate.PfxPath);
                g2b.FisCertPwd = TestCertificate.Password;
                g2b.FiscalModeIsTest = true;
                // The exempt tariff uses the same scheme as the 25 % line but category E and no
                // rate.
                var exempt = aos.CreateObject<TaxTariff>(); exempt.Code = "PDV0"; exempt.Scheme = inv.InvoiceLine[0].TaxTariff.Scheme; exempt.Category = aos.CreateObject<TaxCategory>(); exempt.Category.Code = "E";
                // An exempt line of 1 × 10, so the request should list 25.00 as its only rate and
                // carry 10.00 as the exempt amount.
                var line = aos.CreateObject<InvoiceItem>(); inv.InvoiceLine.Add(line); line.Name = "Izvoz"; line.TaxTariff = exempt; line.InvoicedQuantity = 1; line.Price = 10m;
                aos.CommitChanges();

                ((DevExpress.ExpressApp.Actions.SimpleAction)Open(app, aos, inv).GetController<lit.Module.Controllers.Sales.Fiscalisation>().Actions.Single()).DoExecute();

                // A fresh object space reads what was stored, not what is held in aos, so the ZKI
                // and JIR must have been saved.
                var saved = app.CreateObjectSpace(typeof(Invoice)).GetObjectByKey<Invoice>(inv.Oid);
                Assert.Equal(32, saved.ZKI.Length);
                // The server keeps each fiscalised request under the JIR it returned, so the
                // invoice's JIR must be one of those keys.
                Assert.True(server.Fiscalised.ContainsKey(saved.JIR));
                const string f73 = "http://www.apis-it.hr/fin/2012/types/f73";   // the exempt line only in its own total, not as a VAT rate
                Assert.Equal(new[] { "25.00" }, server.Fiscalised[saved.JIR].GetElementsByTagName("Stopa", f73).Cast<System.Xml.XmlNode>().Select(x => x.InnerText));
                Assert.Equal("10.00", server.Fiscalised[saved.JIR].GetElementsByTagName("IznosOslobPdv", f73)[0].InnerText);
            }
            finally { server.Stop(); }
        }

        /// <summary>Saving an invoice in its view checks its rule criteria: a JIR typed in stops the save with the rule's message; without it the save goes through.</summary>
        [Fact]
        public void InvoiceWithAJirTypedInIsNotSavedFromItsView()
        {
            var (app, aos, inv) = AppWithInvoice();
            // The view is opened first because the rule criteria are checked on a save made
            // through the view.
            Open(app, aos, inv);
            inv.JIR = "0c3f2a9e-1b1c-4d6b-9d5e-2f7a8b9c0d1e";
            Assert.Contains("Račun ne smije imati kreiran JIR.", Assert.Throws<DevExpress.Persistent.Validation.ValidationException>(() => aos.CommitChanges()).Message);
            // Clearing the JIR removes the cause of the rule's failure, so the same object space
            // can commit.
            inv.JIR = null;
            aos.CommitChanges();
            Assert.NotNull(app.CreateObjectSpace(typeof(Invoice)).GetObjectByKey<Invoice>(inv.Oid));
        }

        /// <summary>SAL-STORNO: the Storno action opens an unsaved copy with negated quantities and the reversal note, which saves beside the fiscalised original.</summary>
        [Fact]
        public void StornoOpensAReversalCopy()
        {
            var (app, aos, inv) = AppWithInvoice();
            inv.JIR = "0c3f2a9e-1b1c-4d6b-9d5e-2f7a8b9c0d1e";   // the original was fiscalised
            aos.CommitChanges();
            // The Storno action is found by its Id, since the controller has more than one action.
            var storno = Open(app, aos, inv).GetController<lit.Module.Controllers.Sales.InvoiceController>().Actions.First(a => a.Id == "60a9d338-8ad0-44d7-b587-8b337d6a8d4f");
            ((DevExpress.ExpressApp.Actions.SimpleAction)storno).DoExecute();

            // The copy is the current object of the last window shown, which is the one the action
            // opened.
            var copy = (Invoice)app.ShowViewStrategy.Windows.Last().View.CurrentObject;
            Assert.NotSame(inv, copy);
            Assert.StartsWith("Storno računa broj 15/POS1/2", copy.Note);
            // Worked: the original line has quantity 2, so the reversal line has -2.
            Assert.Equal(-2, copy.InvoiceLine.Single().InvoicedQuantity);
            // Worked: 2 × 50 = 100 net, plus 25 % VAT = 125, which is negated to -125.
            Assert.Equal(-125m, copy.TaxInclusiveAmount);
            var copySpace = app.ShowViewStrategy.Windows.Last().View.ObjectSpace;
            copySpace.CommitChanges();   // the user saves the copy; the original stays as it was
            // Worked: the fiscalised original plus the saved copy gives two invoices in the store.
            Assert.Equal(2, app.CreateObjectSpace(typeof(Invoice)).GetObjects<Invoice>().Count);
        }

        /// <summary>SAL-RCP: receipts saved under a new receipt type left with its defaults are numbered one after the other.</summary>
        [Fact]
        public void ReceiptsUnderANewReceiptTypeAreNumberedInTurn()
        {
            var (app, aos, _) = AppWithInvoice();
            var ou = aos.CreateObject<OurOrganisationalUnit>();
            ou.AccntCode = "P1";
            // The unit is committed before it is set as the current unit, so the receipts refer to
            // a saved unit.
            aos.CommitChanges();
            litModule.CurrentUserBusinessEnvironmentObject.OrganisationalUnit = ou;
            // The receipt type keeps all its defaults; numbering must still work for it.
            var type = aos.CreateObject<ReceiptType>();
            var receipts = new[] { aos.CreateObject<Receipt>(), aos.CreateObject<Receipt>() };
            // A commit after each receipt lets the second one take the number after the first.
            foreach (var r in receipts) { r.Type = type; aos.CommitChanges(); }
            // Worked: the first receipt gets "    1/" + the current year + "/P1", with the counter
            // padded to five characters and the unit's AccntCode at the end.
            Assert.Equal(new[] { "    1/" + DateTime.Now.Year + "/P1", "    2/" + DateTime.Now.Year + "/P1" }, receipts.Select(r => r.ReferenceNumber));
        }

        /// <summary>SAL-DAYCLOSE: closing the day on the cash register makes one transaction over the unit's open invoices.</summary>
        [Fact]
        public void DayCloseMakesOneTransactionOverTheDaysInvoices()
        {
            var (app, aos, inv) = AppWithInvoice();
            var ou = aos.CreateObject<OurOrganisationalUnit>();
            ou.Name = "Poslovnica 1";
            inv.OrganisationalUnit = ou;
            var register = aos.CreateObject<CashRegister>();
            register.Code = "B1"; register.Name = "Glavna blagajna";
            // The invoice's type names this register as its debit register, which links the
            // invoice to the register's day close.
            inv.Type.DebitCashRegister = register;
            aos.CommitChanges();
            // The unit is made current after the commit; the day close works over that unit's
            // invoices.
            litModule.CurrentUserBusinessEnvironmentObject.OrganisationalUnit = ou;

            // The day close is a popup action on the register's own detail view.
            var close = Open(app, aos, register).GetController<lit.Module.Controllers.Sales.CashRegisterConclusionOfDailyTrafficController>().Actions.Single();
            ((DevExpress.ExpressApp.Actions.PopupWindowShowAction)close).DoExecute();

            var transaction = (CashRegisterTransaction)app.ShowViewStrategy.Windows.Last().View.CurrentObject;
            // Worked: the only open invoice totals 2 × 50 + 25 % = 125.
            Assert.Equal(125m, transaction.Amount);
            // The first and last invoice numbers are the same because only one invoice is open.
            Assert.Equal("Računi od 15/POS1/2 do 15/POS1/2.", transaction.Purpose);
            Assert.Equal(inv.Oid, transaction.LinkedRecord.Single().Id);
        }

        /// <summary>Accepts each popup at once, after filling its object as the user would.</summary>
        class Accepting : ShowViewStrategyBase
        {
            readonly Action<object> fill;
            public Accepting(XafApplication app, Action<object> fill) : base(app) { this.fill = fill; }
            /// <summary>
            /// fill runs on the popup's object before base.ShowModal, so the values are in place
            /// when the popup is handled.
            /// </summary>
            protected override void ShowModal(Window window, ShowViewParameters p) { fill(window.View.CurrentObject); base.ShowModal(window, p); }
        }

        /// <summary>Runs an action with the forms it opens noted (their texts) and closed; a save dialog is given the path.</summary>
        static string Answering(Action run, string savePath = null)
        {
            var noted = new StringBuilder();
            // A WinForms timer ticks on the UI thread while a message loop runs, so it fires
            // inside the modal loops that run opens.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // The visible forms are copied with ToList first, because closing a form changes
                // OpenForms during the loop.
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToList())
                {
                    var name = All(f).Where(c => c.GetType() == typeof(System.Windows.Forms.ComboBox)).LastOrDefault(); // a save dialog's file name box
                    // For each form this notes its caption, the file name box text and every
                    // private string field of the form's type, with each form ended by '|'.
                    noted.Append(f.Text).Append(name?.Text).Append(string.Concat(f.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))).Append('|');
                    // A form without a file name box, or any form when no savePath is given, is
                    // closed.
                    if (name == null || savePath == null) { f.Close(); continue; }
                    // The path is typed into the file name box, and then the dialog's Save button
                    // is clicked.
                    name.Text = savePath;
                    ((System.Windows.Forms.Button)All(f).First(b => b is System.Windows.Forms.Button && b.Text == "Save")).PerformClick();
                }
            };
            timer.Start();
            // The timer is stopped even if run throws, so it does not keep closing forms in later
            // tests.
            try { run(); } finally { timer.Stop(); }
            return noted.ToString();
        }
        /// <summary>
        /// All lists every descendant control depth-first, each control before its children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>The invoice made ready for e-invoicing as the user types it in: transfer payment, UBL profile and type code, Invoice R1 as its type's report.</summary>
        static (XafApplication, IObjectSpace, Invoice) AppWithEInvoice()
        {
            var (app, aos, inv) = AppWithInvoice();
            // Payment type code T replaces the G set by AppWithInvoice.
            inv.PaymentType.Code = "T";
            inv.Type.Report = aos.FindObject<lit.Module.BusinessObjects.Sales.InvoiceType>(new DevExpress.Data.Filtering.BinaryOperator("Code", "INV01")).Report;   // the updater's type prints Invoice R1
            // The customisation, profile and type code are set as a user would enter them; the
            // e-invoice is built from them.
            inv.Customization = aos.CreateObject<UBLCustomization>(); inv.Customization.Code = "HR"; inv.Customization.ID = "urn:cen.eu:en16931:2017";
            inv.Profile = aos.CreateObject<UBLProfileID>(); inv.Profile.Code = "P1"; inv.Profile.ID = "P1";
            inv.InvoiceTypeCode = aos.CreateObject<TypeOfDocument>(); inv.InvoiceTypeCode.Code = "380";
            // The invoice is committed so the e-invoicing action works on a saved invoice.
            aos.CommitChanges();
            return (app, aos, inv);
        }

        /// <summary>SAL-EINV-PREP: "Pripremi za slanje" with the invoice attached stores the UBL, Invoice R1 as its PDF attachment (with the buyer's country by name), ready to send.</summary>
        [Fact]
        public void PrepareForSendingStoresTheUblWithInvoiceR1AsPdf()
        {
            var (app, aos, inv) = AppWithEInvoice();
            // The send-parameters popup is accepted with AttachInvoice set, so the PDF is put into
            // the UBL.
            app.ShowViewStrategy = new Accepting(app, o => ((lit.Module.Controllers.Sales.eInvoiceSendPara)o).AttachInvoice = true);
            ((DevExpress.ExpressApp.Actions.SimpleAction)Open(app, aos, inv).GetController<lit.Module.Controllers.Sales.eInvoicing>().Actions.Single()).DoExecute();

            var delivery = app.CreateObjectSpace(typeof(Invoice)).GetObjectByKey<Invoice>(inv.Oid).eDelivery;
            Assert.Equal(eDeliveryStatusCode.ReadyToSend, delivery.CurrentStatus.Code);
            // The stored content is the UBL XML, and its AdditionalDocumentReference carries the
            // attachment.
            var attached = XElement.Load(new MemoryStream(delivery.Content.Content)).Element(cac + "AdditionalDocumentReference");
            Assert.Equal("RN_15/POS1/2", (string)attached.Element(cbc + "ID"));
            // Code page 1252 maps each byte to one character, so the decoded PDF can be searched
            // for its text operators.
            var pdf = Encoding.GetEncoding(1252).GetString(Convert.FromBase64String((string)attached.Element(cac + "Attachment").Element(cbc + "EmbeddedDocumentBinaryObject")));
            Assert.StartsWith("%PDF", pdf);
            // "(text) Tj" is the PDF operator that shows a literal string, so it proves the number
            // is printed.
            Assert.Contains("(15/POS1/2) Tj", pdf);
            Assert.Contains("(HR - Hrvatska) Tj", pdf);   // the buyer's country as its default property shows it
        }

        /// <summary>SAL-AMS and SAL-EDEL-SEND through FINA: "AMS" finds the customer on the exchange only once "Pošalji" has sent it an e-invoice.</summary>
        [Fact]
        public void AmsFindsTheCustomerOnceAnEInvoiceIsSentToIt()
        {
            var fina = new lit.Servers.FinaServer();
            fina.Start(lit.Servers.LocalServer.FreePort());
            try
            {
                // Both FINA endpoints are static and are pointed at the fake server for the rest
                // of the run.
                FINAConnector.Connector.PKITestUrl = fina.BaseUrl + "SendB2BOutgoingInvoicePKIWebService";
                FINAConnector.Connector.WEBTestUrl = fina.BaseUrl + "B2BFinaInvoiceWebService";
                var (app, aos, inv) = AppWithEInvoice();
                var g2b = ((OurCompany)litModule.CurrentUserBusinessEnvironmentObject.Company).G2BData = aos.CreateObject<OurCompanyG2BData>();
                // The FINA provider in test mode, with the test PFX as its certificate.
                g2b.eDeliveryProvider = eDeliveryProvider.FINA; g2b.eDeliveryModeIsTest = true;
                g2b.eDeliveryProviderCertificate = aos.CreateObject<DevExpress.Persistent.BaseImpl.FileData>();
                g2b.eDeliveryProviderCertificate.Content = File.ReadAllBytes(TestCertificate.PfxPath);
                g2b.eDeliveryProviderCertificatePassword = TestCertificate.Password;
                aos.CommitChanges();
                // Popups are accepted unchanged.
                app.ShowViewStrategy = new Accepting(app, o => { });
                var invoiceWindow = Open(app, aos, inv);
                ((DevExpress.ExpressApp.Actions.SimpleAction)invoiceWindow.GetController<lit.Module.Controllers.Sales.eInvoicing>().Actions.Single()).DoExecute();
                var ams = (DevExpress.ExpressApp.Actions.SimpleAction)invoiceWindow.GetController<lit.Module.Controllers.Sales.InvoiceController>().Actions.First(a => a.Id == "9e9a7d9a-7cbe-41b1-8e62-4b0bdbeda7c4");
                // Before sending, the lookup reports that the customer is not on the exchange; the
                // message is read from the form that Answering notes.
                Assert.Contains("Identifikator kupca ne postoji u AMS", Answering(ams.DoExecute));

                ((DevExpress.ExpressApp.Actions.SimpleAction)Open(app, aos, inv.eDelivery).GetController<lit.Module.Controllers.Sales.eDeliveryController>().Actions.First(a => a.Id == "946ab3e0-5b08-4cfc-a43d-80fa2f6f5818")).DoExecute();
                // The status is read through a fresh object space to confirm that Sent was saved.
                Assert.Equal(eDeliveryStatusCode.Sent, app.CreateObjectSpace(typeof(eDelivery)).GetObjectByKey<eDelivery>(inv.eDelivery.Oid).CurrentStatus.Code);
                // After the send, the same lookup finds the customer.
                Assert.Contains("Identifikator kupca postoji u AMS", Answering(ams.DoExecute));
            }
            finally { fina.Stop(); }
        }

        /// <summary>SAL-EDEL-EXPORT: "Export" saves the e-invoice's XML under the name the dialog is given (suggested RN_ and the number).</summary>
        [Fact]
        public void ExportSavesTheEInvoiceXml()
        {
            var (app, aos, inv) = AppWithEInvoice();
            app.ShowViewStrategy = new Accepting(app, o => { });
            ((DevExpress.ExpressApp.Actions.SimpleAction)Open(app, aos, inv).GetController<lit.Module.Controllers.Sales.eInvoicing>().Actions.Single()).DoExecute();
            // A unique temporary path, so parallel or repeated runs do not collide.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            var export = Open(app, aos, inv.eDelivery).GetController<lit.Module.Controllers.Sales.eDeliveryController>().Actions.First(a => a.Id == "85823b61-3b31-462d-a07c-de413b1bd013");

            // Worked: the dialog suggests "RN_15-POS1-2.xml", with the slashes of 15/POS1/2
            // written as hyphens.
            Assert.Contains("RN_15-POS1-2.xml", Answering(((DevExpress.ExpressApp.Actions.SimpleAction)export).DoExecute, path));
            // The saved file must match the stored content byte for byte.
            Assert.Equal(inv.eDelivery.Content.Content, File.ReadAllBytes(path));
            File.Delete(path);
        }

        /// <summary>SAL-PRINT: "Show in Report" on a fiscalised invoice opens its Invoice R1 preview.</summary>
        [Fact]
        public void ShowInReportPreviewsAFiscalisedInvoice()
        {
            var (app, aos, inv) = AppWithInvoice();
            // A ZKI marks the invoice as fiscalised for the print action.
            inv.ZKI = "520fdf87815ea11917979fd892c73e61";
            aos.CommitChanges();
            // This is a single-choice action; its first item is run.
            var print = (DevExpress.ExpressApp.Actions.SingleChoiceAction)Open(app, aos, inv).GetController<lit.Module.Controllers.Sales.InvoiceController>().Actions.First(a => a.Id == "InvoiceShowInReportV2");
            // The events are pumped and the thread sleeps so that the preview form can open and be
            // noted before Answering returns.
            Assert.Contains("InvoiceR1", Answering(() => { print.DoExecute(print.Items[0]); System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(300); System.Windows.Forms.Application.DoEvents(); }));
        }

        /// <summary>SAL-BILLSTAT: an invoice for a declaration's MRN, saved in its view, marks the declaration billed ("I").</summary>
        [Fact]
        public void SavedInvoiceMarksItsDeclarationBilled()
        {
            var (app, aos, inv) = AppWithInvoice();
            // The declaration is saved in its own object space, so the invoice's space sees it
            // only as stored data.
            var hos = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader));
            var declaration = hos.CreateObject<lit.Module.BusinessObjects.AES.EXP.AESEXPHeader>();
            declaration.MRN = "26HR000001"; declaration.TotalAmountInvoiced = 1000m;
            declaration.DeclarationType = hos.CreateObject<RDDeclarationType>(); declaration.DeclarationType.Code = "EX";
            declaration.AdditionalDeclarationType = hos.CreateObject<RDAdditionalDeclarationType>(); declaration.AdditionalDeclarationType.Code = "A";
            hos.CommitChanges();
            // The invoice names the declaration by its MRN and by the AESEXP document class.
            inv.GoodsDeclaration.MRN = "26HR000001";
            inv.GoodsDeclaration.DeclarationType = aos.CreateObject<DocumentClass>(); inv.GoodsDeclaration.DeclarationType.Code = "AESEXP";
            Open(app, aos, inv);

            aos.CommitChanges();
            Assert.True(aos.IsModified);   // the status is set after the save: the view asks to save it
            // The second commit saves the billing status that the first commit set.
            aos.CommitChanges();
            var status = app.CreateObjectSpace(typeof(Invoice)).GetObjectByKey<lit.Module.BusinessObjects.AES.EXP.AESEXPHeader>(declaration.Oid).BillingStatus;
            Assert.Equal("I", status.StatusAbbreviation);
            // The status records the number of the invoice that billed the declaration.
            Assert.Equal("15/POS1/2", status.DocumentReferenceNumber);
        }

        /// <summary>
        /// xUnit calls the public constructor; it leaves the class's own in-memory object space in
        /// use.
        /// </summary>
        public SalesObjectsTests() : this(null) { }
        /// <summary>
        /// The private constructor swaps in the application's object space.
        /// </summary>
        SalesObjectsTests(IObjectSpace objectSpace) { if (objectSpace != null) os = objectSpace; }

        /// <summary>
        /// The UBL basic and aggregate component namespaces used to read the generated XML.
        /// </summary>
        static readonly XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2",
            cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a new store.
        /// </summary>
        readonly IObjectSpace os = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
            XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;salesobj" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))).CreateObjectSpace();

        Party Party(string natId, string name)
        {
            var p = os.CreateObject<Party>();
            // The VAT ID is the national ID with the HR prefix; the address is the same for every
            // party.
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
            // This static environment is read later by AppWithInvoice and by the actions that need
            // the current company and operator.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company, Employee = operater };

            var vat = os.CreateObject<TaxScheme>(); vat.Code = "VAT";
            var s = os.CreateObject<TaxCategory>(); s.Code = "S";
            // The tariff is used both as the category and as the HR category, at 25 %.
            var tariff = os.CreateObject<TaxTariff>(); tariff.Code = "PDV25"; tariff.Scheme = vat; tariff.Category = s; tariff.HRCategory = s; tariff.Rate = 25m;
            var inv = os.CreateObject<Invoice>();
            inv.ReferenceNumber = "15/POS1/2";
            inv.Payment.Description = "Račun 15/POS1/2";
            inv.Customer = Party("98765432106", "Kupac d.o.o.");
            var line = os.CreateObject<InvoiceItem>();
            inv.InvoiceLine.Add(line);
            // Worked: 2 × 50 gives a line amount of 100, 25 VAT and a total of 125, the figures
            // the later tests assert.
            line.Nr = 1; line.Name = "Usluga"; line.TaxTariff = tariff; line.InvoicedQuantity = 2; line.Price = 50m;
            return inv;
        }

        /// <summary>SAL-EINV-PREP: the generator makes the typed-in invoice into a UBL invoice.</summary>
        [Fact]
        public void EInvoiceGeneratorWritesTheInvoiceAsUbl()
        {
            var inv = TypedInvoice();
            // The invoice is converted to the UBL type, then serialised, and the result is loaded
            // as XML.
            var xml = XElement.Load(eInvoiceMessageGenerator.SerializeToeInvoice(eInvoiceMessageGenerator.ConvertToInvoiceType(inv)));

            Assert.Equal("Invoice", xml.Name.LocalName);
            Assert.Equal("15/POS1/2", (string)xml.Element(cbc + "ID"));
            Assert.Equal("EUR", (string)xml.Element(cbc + "DocumentCurrencyCode"));
            var line = xml.Element(cac + "InvoiceLine");
            Assert.Equal("2", (string)line.Element(cbc + "InvoicedQuantity"));
            Assert.Equal("100.00", (string)line.Element(cbc + "LineExtensionAmount"));
            Assert.Equal("125.00", (string)xml.Element(cac + "LegalMonetaryTotal").Element(cbc + "PayableAmount"));
        }

        /// <summary>SAL-EINV-PREP: the P99 profile and due date the user picked stay when the profile info is typed.</summary>
        [Fact]
        public void TypedProfileInfoKeepsThePickedProfileAndDueDate()
        {
            var inv = TypedInvoice();
            var p99 = os.CreateObject<UBLProfileID>(); p99.Code = "P99";
            inv.Profile = p99; inv.Payment.DueDate = inv.IssueDate.AddDays(30);
            // Typing the additional profile info must not replace the profile or due date picked
            // just before.
            inv.ProfileAdditionalInfo = "Narudžba 42";
            Assert.Same(p99, inv.Profile);
            Assert.Equal(inv.IssueDate.AddDays(30), inv.Payment.DueDate);
        }

        /// <summary>SAL-EINV-PREP: a charge under the 25 % tariff is taxed at 25 % in the invoice's totals and in the UBL.</summary>
        [Fact]
        public void ChargeIsTaxedAtItsTariffsRate()
        {
            var inv = TypedInvoice();
            // Worked: a charge of 20 under the 25 % tariff makes a base of 100 + 20 = 120, VAT of
            // 30 and 150 payable.
            inv.ChargeTaxTariff = inv.InvoiceLine.Single().TaxTariff; inv.ChargeAmount = 20m;
            var xml = XElement.Load(eInvoiceMessageGenerator.SerializeToeInvoice(eInvoiceMessageGenerator.ConvertToInvoiceType(inv)));
            Assert.Equal("30.00", (string)xml.Element(cac + "TaxTotal").Element(cac + "TaxSubtotal").Element(cbc + "TaxAmount"));
            Assert.Equal("150.00", (string)xml.Element(cac + "LegalMonetaryTotal").Element(cbc + "PayableAmount"));
        }

        /// <summary>SAL-RPT: the invoice report prints the invoice and its lines.</summary>
        [Fact]
        public void InvoiceReportPrintsTheInvoiceAndItsLines()
        {
            var inv = TypedInvoice();
            // The report takes the typed invoice as its only data row and is exported to PDF in
            // memory.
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
