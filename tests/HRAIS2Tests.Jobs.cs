/*
 * Runs HRAIS2 import declarations end to end inside a real XafApplication. Each test instance
 * starts a local customs G2B server and sets the application up over its own in-memory XPO store,
 * seeded with message types, the user's company and code lists. Tests then type in H1-H5, I1 or I2
 * declarations and run controller actions found in a window showing them, while Answering polls
 * the open forms and clicks Send or OK or closes them, so modal windows do not block. Sent and
 * received messages are read back from CustomsG2BMessages, with replies matched to the declaration
 * through the DocUuid of what was sent. Declarations are reloaded in a fresh object space for the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// The company's EORI; NatId is this value after its first two characters, 12345678901.
        /// </summary>
        const string EORI = "HR12345678901";
        /// <summary>
        /// Started in the constructor on a free port and stopped in Dispose; xUnit makes a new
        /// instance for each test, so each test talks to its own server.
        /// </summary>
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly XafApplication app;
        /// <summary>
        /// Code of the invoice document type; it keys both the common and the supporting document
        /// type seeded below, and the attached-document and TARIC tests look it up again.
        /// </summary>
        const string Invoice = "N380";

        public HRAIS2JobTests()
        {
            // The port must be known before the model is made, since the model differences file is
            // built from server.Port.
            server.Start(LocalServer.FreePort());
            string model = TestCertificate.G2BModel(server.Port);
            // The store name carries a fresh Guid, so every test instance gets an empty in-memory
            // database of its own; DatabaseAndSchema lets XPO create the tables on first use.
            app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = model, ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;hrais2" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))) };
            // The Win module is added before Setup, which builds the model and controllers from
            // the registered modules.
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            // One object space holds all the seed rows below, saved together by the single
            // CommitChanges.
            IObjectSpace os = app.CreateObjectSpace(typeof(CustomsG2BMessageTypes));
            // Three families times six codes give 18 message types; 429 with I1A, for example,
            // yields DocType CC429I1A-MSG.HRAIS2 and Code IE429, the DocType that Reply filters
            // on.
            foreach (string family in new[] { "H15A", "I1A", "I2A" })
                foreach (string n in new[] { "415", "413", "428", "429", "456", "493" })
                {
                    var type = os.CreateObject<CustomsG2BMessageTypes>();
                    type.DocType = "CC" + n + family + "-MSG.HRAIS2";
                    type.Code = "IE" + n;
                    type.Name = "IE" + n;
                }
            // The own company: its Party carries the EORI, the NatId, a city and a country HR; Own
            // hands this Party to the Declare methods as importer, declarant and representative.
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
            // Office HR010006, declaration type IM and procedures 40 and 00 are seeded so the
            // GetObjectByKey lookups by these strings in the tests find them; an unseeded string
            // would give null.
            os.CreateObject<CustomsOffice>().ReferenceNumber = "HR010006";
            var invoice = os.CreateObject<RDDocumentTypeCommon>();
            invoice.Code = Invoice;
            os.CreateObject<RDSupportingDocumentType>().Code = Invoice;
            os.CreateObject<RDDeclarationType>().Code = "IM";
            os.CreateObject<RDProcedureRequested>().Code = "40";
            os.CreateObject<RDPreviousProcedure>().Code = "00";
            foreach (string tax in new[] { "A00", "B00" })
                os.CreateObject<RDTypeOfTax>().Code = tax;
            os.CommitChanges();
            // The environment is static on litModule, so each test sets it again after the commit,
            // pointing at the company of its own store.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
        }

        public void Dispose() => server.Stop();

        /// <summary>An H1-H5 declaration typed in: one goods item, 1000.00 invoiced, 120 kg.</summary>
        Guid DeclareH1H5()
        {
            // Each declaration gets a fresh object space; the Guid returned is the committed Oid
            // that Load, Action and Run take.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var h = os.CreateObject<HRAIS2H1H5Header>();
            // Own fetches the Party into this object space, so the header references an object of
            // its own space.
            h.Importer = h.Declarant = h.Representative = Own(os);
            h.DeclarationType = os.GetObjectByKey<RDDeclarationType>("IM");
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var item = os.CreateObject<HRAIS2H1H5GoodsShipmentItem>();
            // The item number is padded to three characters, the same form the generation tests
            // expect of generated items, "  1" and "  2".
            item.DeclarationGoodsItemNumber = "  1";
            item.DescriptionOfGoods = "Vijci";
            item.GrossMass = 120;
            // The release tests expect 300 of duties and taxes on this 1000; the
            // supporting-document test splits it as 40 duty and 260 VAT, and 40 + 260 = 300.
            item.ItemAmountInvoiced = 1000m;
            // Added through the header's collection, so committing saves the item with its header.
            h.HRAIS2H1H5GoodsShipmentItem.Add(item);
            os.CommitChanges();
            return h.Oid;
        }

        Guid DeclareI1()
        {
            // Unlike H1-H5, the I1 declaration sets no declaration type and no mass, but gives the
            // item requested procedure 40 and previous procedure 00 and the shipment a total equal
            // to the single item's 1000.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I1Header));
            var h = os.CreateObject<HRAIS2I1Header>();
            h.Importer = h.Declarant = h.Representative = Own(os);
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var item = os.CreateObject<HRAIS2I1GoodsShipmentItem>();
            item.DescriptionOfGoods = "Vijci";
            item.ItemAmountInvoiced = 1000m;
            h.HRAIS2I1GoodsShipmentItem.Add(item);
            item.RequestedProcedure = os.GetObjectByKey<RDProcedureRequested>("40");
            item.PreviousProcedure = os.GetObjectByKey<RDPreviousProcedure>("00");
            // GoodsShipment is dereferenced without being created here, so a new header must
            // already have one.
            h.GoodsShipment.TotalAmountInvoiced = 1000m;
            os.CommitChanges();
            return h.Oid;
        }

        Guid DeclareI2()
        {
            // One item with number and mass but no amount, added through the header's
            // GoodsShipment rather than a collection on the header itself.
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

        /// <summary>
        /// Reads the current company's Party by its Oid in the given object space, so callers get
        /// an object of that space and not the one held by the static environment.
        /// </summary>
        static Party Own(IObjectSpace os) => os.GetObjectByKey<Party>(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);

        /// <summary>
        /// Runs the body; the windows it opens are answered: the G2B preview with Send, a dialog
        /// with OK, the others closed after they are noted; a window the given answer takes is left to it.
        /// </summary>
        static List<Form> Answering(Action body, Func<Form, bool> answer = null)
        {
            // Every form seen is kept here, so each is answered only once; the list, including
            // forms the answer took, is what the caller gets back.
            var shown = new List<Form>();
            // A Windows Forms timer ticks on the UI thread only while a message loop runs, so it
            // reaches windows shown modally from body, whose ShowDialog pumps messages; the 50 ms
            // poll answers each soon after it appears.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToList first, since clicking or closing a form changes
                // Application.OpenForms during the loop; hidden forms are skipped until they
                // become visible.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !shown.Contains(f)).ToList())
                {
                    shown.Add(f);
                    // When the given answer returns true it has dealt with the form, and the
                    // default click or close is skipped.
                    if (answer != null && answer(f)) continue;
                    // The button is sought only among the form's controls and their direct
                    // children, two levels deep; a preview form is answered with Pošalji, any
                    // other with OK, and a form without that button is closed.
                    var button = f.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Control>()).OfType<Button>()
                        .FirstOrDefault(c => c.Text == (f is SendG2bPreviewForm ? "Pošalji" : "OK"));
                    if (button != null) button.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            // The timer is stopped in finally, so an exception from body does not leave it
            // answering the forms of a later test.
            try
            {
                body();
            }
            finally
            {
                timer.Stop();
            }
            // Forms still open after body, such as ones never made visible or opened after the
            // last tick, are closed and noted too, so none stays open into the next test.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !shown.Contains(f)).ToList())
            {
                shown.Add(f);
                f.Close();
            }
            return shown;
        }

        /// <summary>The action of the controller in a window showing the object (its list, or its detail view).</summary>
        T Action<T>(Type controller, Type objectType, Guid oid, string actionId, bool detail = false) where T : ActionBase
        {
            // A new application window hosts the view, so its controllers are created and
            // activated for that view as when a user opens it.
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            // With detail, a detail view of the object in a new object space; otherwise the type's
            // list view with the object made current, since list actions here work on the current
            // object.
            if (detail)
            {
                IObjectSpace os = app.CreateObjectSpace(objectType);
                window.SetView(app.CreateDetailView(os, os.GetObjectByKey(objectType, oid)));
            }
            else
            {
                ListView list = app.CreateListView(objectType, true);
                window.SetView(list);
                list.CurrentObject = list.ObjectSpace.GetObjectByKey(objectType, oid);
            }
            // The controller is matched on its exact type, not a subclass, and the action on its
            // Id; First throws and fails the test when either is missing.
            return (T)window.Controllers.Cast<Controller>().First(c => c.GetType() == controller).Actions.First(a => a.Id == actionId);
        }

        /// <summary>
        /// Runs a choice action from the declaration's list view with the item of the given Id,
        /// answering the windows it opens, and returns the forms seen.
        /// </summary>
        List<Form> Run(Type controller, Type objectType, Guid oid, string actionId, string itemId) => Answering(() =>
        {
            var action = Action<SingleChoiceAction>(controller, objectType, oid, actionId);
            // Items are flattened one level, each top item followed by its direct children, so an
            // Id such as IE415 is found whether it is a top item or under a group; the first match
            // wins.
            action.DoExecute(action.Items.SelectMany(i => new[] { i }.Concat(i.Items)).First(i => i.Id == itemId));
        });

        /// <summary>
        /// Each call opens a new object space, so the object is read as committed rather than as
        /// another object space holds it in memory.
        /// </summary>
        T Load<T>(Guid oid) => app.CreateObjectSpace(typeof(T)).GetObjectByKey<T>(oid);

        /// <summary>The reply of the given type to a message sent for the declaration, read as the program's reply class.</summary>
        T Reply<T>(Guid oid, string docType)
        {
            // Sent messages carry the declaration's Oid as CorId, and replies carry the DocUuid of
            // a sent message as theirs, so replies are found in two steps.
            var all = app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>();
            var sent = all.Where(m => m.CorId == oid).Select(m => m.DocUuid).ToList();
            // Last takes the latest matching reply in collection order, so after an amendment the
            // newest reply of that type is read; a message with no Type is skipped.
            var reply = all.Last(m => sent.Contains(m.CorId) && m.Type?.DocType == docType);
            // The stored message bytes are deserialized as the given XML class, so a reply that
            // does not fit it throws.
            return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(new MemoryStream(reply.Message));
        }

        /// <summary>H1H5-SEND, H1H5-RECV: the declaration goes out as IE415; the acceptance gives the MRN, the release its duties.</summary>
        [Fact]
        public void H1H5_declaration_is_sent_accepted_and_released_with_its_duties()
        {
            // Send with item IE415 answers the preview with Pošalji; recv with RECV_SEL then
            // fetches the server's replies, which must leave the MRN, number, status and duties
            // asserted below.
            Guid h = DeclareH1H5();
            Run(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), h, "send", "IE415");
            Run(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), h, "recv", "RECV_SEL");

            var d = Load<HRAIS2H1H5Header>(h);
            // An MRN here is two digits, HR and fourteen digits, eighteen characters in all.
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", d.MRN);
            Assert.False(string.IsNullOrEmpty(d.CustomsRegistrationNumber));
            Assert.Equal("IE429", d.CustomsStatus.StatusCode);
            // The 300 must appear both on the declaration and on its only goods item, the one
            // DeclareH1H5 made.
            Assert.Equal(300m, d.CalculationOfTaxesOfficial.TotalDutiesAndTaxesAmount);
            Assert.Equal(300m, d.GoodsShipment.GoodsShipmentItem.Single().CalculationOfTaxesItemOfficial.TotalDutiesAndTaxesAmount);
        }

        /// <summary>Sends the declaration with the first action item and receives the replies with the second.</summary>
        Guid SendAndReceive(Type controller, Type objectType, Guid oid, string send, string item, string recv)
        {
            // The send and receive action ids differ by controller, hence the parameters; the
            // receive item is RECV_SEL in every call. Returning oid lets a call wrap a Declare
            // method.
            Run(controller, objectType, oid, send, item);
            Run(controller, objectType, oid, recv, "RECV_SEL");
            return oid;
        }

        /// <summary>H1H5-VIEWDEC: the release (IE429) and, after an amendment (IE413), the decision (IE493) are shown.</summary>
        [Fact]
        public void H1H5_release_and_amendment_decision_are_shown()
        {
            var c = typeof(WinHRAIS2H1H5Controller);
            Guid h = SendAndReceive(c, typeof(HRAIS2H1H5Header), DeclareH1H5(), "send", "IE415", "recv");
            // The second round sends IE413, the amendment, which the last test shows is refused
            // before the first round has given an MRN.
            SendAndReceive(c, typeof(HRAIS2H1H5Header), h, "send", "IE413", "recv");

            var d = Load<HRAIS2H1H5Header>(h);
            // After the amendment the last message is the decision IE493 while the H1-H5 status
            // code stays IE429; the I1 test expects IE493 as its status instead.
            Assert.Equal("IE493", d.CustomsStatus.LastMessage.Type.Name);
            Assert.Equal("IE429", d.CustomsStatus.StatusCode);
            // The item of the view action picks which reply opens; the opened form is recognised
            // by its title text.
            Assert.Contains(Run(c, typeof(HRAIS2H1H5Header), h, "viewCC429H15_CC493H15", "IE429"), f => f.Text == "CC429H15AVisualisation");
            Assert.Contains(Run(c, typeof(HRAIS2H1H5Header), h, "viewCC429H15_CC493H15", "IE493"), f => f.Text == "CC493H15AVisualisation");
        }

        /// <summary>I1-SEND, I1-RECV, I1-VIEWDEC: the simplified declaration gets its MRN; release and amendment decision are shown.</summary>
        [Fact]
        public void I1_declaration_is_sent_accepted_and_its_replies_shown()
        {
            var c = typeof(WinHRAIS2I1Controller);
            // The I1 controller has its own send and receive action ids but the same IE415 and
            // IE413 items.
            Guid h = SendAndReceive(c, typeof(HRAIS2I1Header), DeclareI1(), "sendHRAIS2I1msg", "IE415", "recvHRAIS2I1msg");
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", Load<HRAIS2I1Header>(h).MRN);
            SendAndReceive(c, typeof(HRAIS2I1Header), h, "sendHRAIS2I1msg", "IE413", "recvHRAIS2I1msg");

            Assert.Equal("IE493", Load<HRAIS2I1Header>(h).CustomsStatus.StatusCode);
            var mrn = Load<HRAIS2I1Header>(h).MRN;
            // The MRN inside the stored CC429I1A reply must equal the one written to the
            // declaration, and the reply holds exactly one goods shipment, numbered 1.
            Assert.Equal(mrn, Reply<CC429I1AVisualiser.CC429I1A>(h, "CC429I1A-MSG.HRAIS2").BusinessHeader.ImportOperation.MRN);
            Assert.Equal("1", Reply<CC429I1AVisualiser.CC429I1A>(h, "CC429I1A-MSG.HRAIS2").GoodsShipment.Single().DeclarationGoodsShipmentNumber);
            // The decision's classification number must start with UP/I-413-02/.
            Assert.StartsWith("UP/I-413-02/", Reply<CC493I1AVisualiser.CC493I1A>(h, "CC493I1A-MSG.HRAIS2").BusinessHeader.ImportOperation.ClassificationNumber);
            Assert.Contains(Run(c, typeof(HRAIS2I1Header), h, "viewCC429I1_CC493I1", "IE429"), f => f.Text == "CC429I1AVisualisation");
            Assert.Contains(Run(c, typeof(HRAIS2I1Header), h, "viewCC429I1_CC493I1", "IE493"), f => f.Text == "CC493I1AAVisualisation");
        }

        /// <summary>I2-SEND, I2-RECV, I2-VIEWDEC: the I2 declaration gets its MRN and its release is shown.</summary>
        [Fact]
        public void I2_declaration_is_sent_accepted_and_its_release_shown()
        {
            var c = typeof(WinHRAIS2I2Controller);
            // A single round: I2 is only declared and released here, with no amendment.
            Guid h = SendAndReceive(c, typeof(HRAIS2I2Header), DeclareI2(), "sendHRAIS2I2msg", "IE415", "recvHRAIS2I2msg");

            var d = Load<HRAIS2I2Header>(h);
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", d.MRN);
            Assert.Equal("IE429", d.CustomsStatus.StatusCode);
            // The stored CC429I2A reply must carry the same MRN as the declaration.
            Assert.Equal(d.MRN, Reply<CC429I2AVisualiser.CC429I2A>(h, "CC429I2A-MSG.HRAIS2").BusinessHeader.ImportOperation.MRN);
            Assert.Contains(Run(c, typeof(HRAIS2I2Header), h, "viewCC429I2_CC493I2", "IE429"), f => f.Text == "CC429I2AVisualisation");
        }

        /// <summary>H1H5-ATTACH: the popup of the declaration's detail view makes an attached document for it.</summary>
        [Fact]
        public void H1H5_attached_document_is_made_for_the_declaration()
        {
            Guid h = DeclareH1H5();
            // The popup action is found by its Id on the declaration's detail view.
            var attach = Action<PopupWindowShowAction>(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), h, "9183357d-f7b2-4a8f-a4de-e91273d530e9", true);
            // The handler fills the attached document shown in the popup, type N380 read from the
            // popup's own object space plus a description, before Answering confirms the popup
            // with OK.
            attach.CustomizePopupWindowParams += (s, e) =>
            {
                var typed = (HRAIS2H1H5AttachedDocument)e.View.CurrentObject;
                typed.Type = e.View.ObjectSpace.GetObjectByKey<RDDocumentTypeCommon>(Invoice);
                typed.Description = "Račun";
            };
            // The reload in a new object space shows the document was committed and linked to its
            // header.
            Answering(attach.DoExecute);
            Assert.Equal("Račun", Load<HRAIS2H1H5Header>(h).HRAIS2H1H5AttachedDocument.Single().Description);
        }

        /// <summary>An attached PDF of a declaration released by customs.</summary>
        Guid Attached(out Guid declaration)
        {
            // The declaration is sent and received first, so it has the MRN that the IE446 upload
            // must carry.
            declaration = SendAndReceive(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), DeclareH1H5(), "send", "IE415", "recv");
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5AttachedDocument));
            var doc = os.CreateObject<HRAIS2H1H5AttachedDocument>();
            doc.HRAIS2H1H5Header = os.GetObjectByKey<HRAIS2H1H5Header>(declaration);
            doc.Description = "Račun";
            doc.Type = os.GetObjectByKey<RDDocumentTypeCommon>(Invoice);
            doc.FileType = "pdf";
            // The content is a short PDF text whose body holds Racun 77, which the viewer test
            // looks for.
            doc.Document = os.CreateObject<DevExpress.Persistent.BaseImpl.FileData>();
            doc.Document.FileName = "racun.pdf";
            doc.Document.Content = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\nBT (Racun 77) Tj ET\n%%EOF");
            os.CommitChanges();
            // Returns the document's Oid; the declaration's Oid comes out through declaration.
            return doc.Oid;
        }

        /// <summary>H1H5-IE446: the attached documents are uploaded as IE446 and announced by a GS001A that the service accepts.</summary>
        [Fact]
        public void H1H5_attached_documents_are_uploaded_and_announced()
        {
            Guid doc = Attached(out Guid h);
            // The upload action runs from the attached document list view, with the document made
            // current.
            Answering(() => Action<SimpleAction>(typeof(lit.Module.Win.Controllers.HRAIS2.HRAIS2H1H5AttachedDocumentListViewController), typeof(HRAIS2H1H5AttachedDocument), doc, "c26b105f-82e7-4afc-81af-ef8d15f942b3").DoExecute());

            // Everything correlated to the declaration by CorId, the upload among it, is listed;
            // message bytes are read as UTF-8 text.
            var sent = app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Where(m => m.CorId == h).ToList();
            // Single demands exactly one correlated message containing a CC446H15A element.
            var upload = sent.Single(m => System.Text.Encoding.UTF8.GetString(m.Message).Contains("<CC446H15A"));
            Assert.Contains("<MRN>" + Load<HRAIS2H1H5Header>(h).MRN + "</MRN>", System.Text.Encoding.UTF8.GetString(upload.Message));
            // Some correlated message must mention GS001A-MSG.HRAIS2 and have the status Accepted.
            Assert.Contains(sent, m => m.Status == AcceptanceStatus.Accepted && System.Text.Encoding.UTF8.GetString(m.Message).Contains("GS001A-MSG.HRAIS2"));
        }

        /// <summary>H1H5-DOCVIEW: the attached PDF opens in the viewer.</summary>
        [Fact]
        public void H1H5_attached_document_is_shown()
        {
            Guid doc = Attached(out _);
            // Of the forms seen while viewing, exactly one must be a ViewPdfForm, holding one
            // TextBox with the text read from the file.
            var pdf = Answering(() => Action<SimpleAction>(typeof(lit.Module.Win.Controllers.HRAIS2.HRAIS2H1H5AttachedDocumentListViewController), typeof(HRAIS2H1H5AttachedDocument), doc, "viewDocument").DoExecute()).OfType<ViewPdfForm>().Single();
            Assert.Contains("Racun 77", pdf.Controls.OfType<TextBox>().Single().Text);
        }

        #region H1H5 goods item and invoice data
        /// <summary>An addition given to a goods item counts in the item's customs value at once.</summary>
        [Fact]
        public void H1H5_addition_given_to_a_goods_item_counts_in_its_customs_value()
        {
            // Nothing is committed: the value is read from objects in memory, 1000 invoiced plus
            // the 50 of the addition linked to the item, 1050.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5GoodsShipmentItem));
            var item = os.CreateObject<HRAIS2H1H5GoodsShipmentItem>();
            item.ItemAmountInvoiced = 1000m;
            var freight = os.CreateObject<HRAIS2H1H5AdditionsAndDeductions>();
            freight.Amount = 50m;
            freight.GoodsShipmentItem = item;
            Assert.Equal(1050m, item.CustomsValue);
        }

        /// <summary>The goods catalogue chosen on an invoice stays when its list of catalogues is read again.</summary>
        [Fact]
        public void H1H5_invoice_keeps_its_goods_catalogue_when_the_catalogues_are_listed()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Invoice));
            var catalogue = os.CreateObject<GoodsCatalogue>();
            catalogue.Name = "Vijci";
            // The catalogue is committed before it is chosen, so the list of available catalogues
            // read after the choice can include it; the choice must still be the same instance
            // afterwards.
            os.CommitChanges();
            var invoice = os.CreateObject<HRAIS2H1H5Invoice>();
            invoice.GoodsCatalogue = catalogue;
            Assert.Contains(catalogue, invoice.AvailableGoodsCatalogues);
            Assert.Same(catalogue, invoice.GoodsCatalogue);
        }
        #endregion

        /// <summary>Runs the item generation on the declaration's detail view; the declaration as the view then shows it.</summary>
        T GenerateItems<T>(Type controller, Guid oid, string actionId)
        {
            // A detail view, since the generation action is taken from it.
            var action = Action<SimpleAction>(controller, typeof(T), oid, actionId, true);
            action.DoExecute();
            // The result is the object the view shows after the action, read from the view in
            // memory, not reloaded.
            return (T)((ViewController)action.Controller).View.CurrentObject;
        }

        /// <summary>H1H5-ITEMS: invoice lines of the same origin make one goods item with their masses, amounts and descriptions summed.</summary>
        [Fact]
        public void H1H5_invoice_lines_are_grouped_into_goods_items()
        {
            // One invoice R-77 with three lines: Vijci CN 10 kg 100, Matice CN 5 kg 50, and
            // Podloške DE 2 kg 20.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            var h = os.CreateObject<HRAIS2H1H5Header>();
            h.AdditionalDeclarationType = os.CreateObject<RDAdditionalDeclarationType>();
            h.AdditionalDeclarationType.Code = "A";
            h.DeclarationType = os.GetObjectByKey<RDDeclarationType>("IM");
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var invoice = os.CreateObject<HRAIS2H1H5Invoice>();
            invoice.ID = "R-77";
            invoice.DocumentType = os.GetObjectByKey<RDDocumentTypeCommon>(Invoice);
            h.HRAIS2H1H5Invoice.Add(invoice);
            Country cn = os.CreateObject<Country>(), de = os.CreateObject<Country>();
            cn.a2Code = "CN";
            de.a2Code = "DE";
            foreach (var (desc, origin, kg, amount) in new[] { ("Vijci", cn, 10f, 100m), ("Matice", cn, 5f, 50m), ("Podloške", de, 2f, 20m) })
            {
                var line = os.CreateObject<HRAIS2H1H5InvoiceItem>();
                line.Description = desc;
                line.CountryOfOrigin = origin;
                line.GrossMass = kg;
                line.TaxExclusiveAmount = amount;
                invoice.InvoiceLine.Add(line);
            }
            os.CommitChanges();

            // Sorted by item number, so the CN item, numbered first, comes before the DE item.
            var items = GenerateItems<HRAIS2H1H5Header>(typeof(WinHRAIS2H1H5Controller), h.Oid, "genItems").HRAIS2H1H5GoodsShipmentItem.OrderBy(i => i.DeclarationGoodsItemNumber).ToList();
            Assert.Equal(new[] { "  1", "  2" }, items.Select(i => i.DeclarationGoodsItemNumber));
            // The CN lines merge: descriptions joined by a comma and space in line order, mass 10
            // + 5 = 15, amount 100 + 50 = 150.
            Assert.Equal("Vijci, Matice", items[0].DescriptionOfGoods);
            Assert.Equal(15f, items[0].GrossMass);
            Assert.Equal(150m, items[0].ItemAmountInvoiced);
            // The DE item's supporting document refers to the invoice as its ID, a slash and its
            // issue date written day.month.year.
            Assert.Equal("R-77/" + invoice.IssueDate.ToString("dd.MM.yyyy"), items[1].SupportingDocument.Single().ReferenceNumber);
        }

        /// <summary>I1-ITEMS: lines of one origin share a goods item, summed; another origin gets its own.</summary>
        [Fact]
        public void I1_invoice_lines_are_grouped_into_goods_items()
        {
            // Same three lines as the H1-H5 test, on an I1 invoice R-78 with no additional
            // declaration type.
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I1Header));
            var h = os.CreateObject<HRAIS2I1Header>();
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var invoice = os.CreateObject<HRAIS2I1Invoice>();
            invoice.ID = "R-78";
            invoice.DocumentType = os.GetObjectByKey<RDDocumentTypeCommon>(Invoice);
            h.HRAIS2I1Invoice.Add(invoice);
            Country cn = os.CreateObject<Country>(), de = os.CreateObject<Country>();
            cn.a2Code = "CN";
            de.a2Code = "DE";
            foreach (var (desc, origin, kg, amount) in new[] { ("Vijci", cn, 10f, 100m), ("Matice", cn, 5f, 50m), ("Podloške", de, 2f, 20m) })
            {
                var line = os.CreateObject<HRAIS2I1InvoiceItem>();
                line.Description = desc;
                line.CountryOfOrigin = origin;
                line.GrossMass = kg;
                line.TaxExclusiveAmount = amount;
                invoice.InvoiceLine.Add(line);
            }
            os.CommitChanges();

            var items = GenerateItems<HRAIS2I1Header>(typeof(WinHRAIS2I1Controller), h.Oid, "genItemsI1").HRAIS2I1GoodsShipmentItem.OrderBy(i => i.DeclarationGoodsItemNumber).ToList();
            // Two origins give two items: the CN item sums to 15 kg and 150, the DE item keeps its
            // own 20.
            Assert.Equal(2, items.Count);
            Assert.Equal("Vijci, Matice", items[0].DescriptionOfGoods);
            Assert.Equal(15f, items[0].GrossMass);
            Assert.Equal(150m, items[0].ItemAmountInvoiced);
            Assert.Equal(20m, items[1].ItemAmountInvoiced);
        }

        /// <summary>I2-ITEMS: each invoice line gets a goods item with its mass and description, numbered in order.</summary>
        [Fact]
        public void I2_invoice_lines_become_goods_items()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I2Header));
            var h = os.CreateObject<HRAIS2I2Header>();
            h.CustomsOffice = os.GetObjectByKey<CustomsOffice>("HR010006");
            var invoice = os.CreateObject<HRAIS2I2Invoice>();
            invoice.ID = "R-79";
            invoice.DocumentType = os.GetObjectByKey<RDDocumentTypeCommon>(Invoice);
            h.HRAIS2I2Invoice.Add(invoice);
            // Two lines with no origin or amount, only description and mass.
            foreach (var (desc, kg) in new[] { ("Vijci", 10f), ("Matice", 5f) })
            {
                var line = os.CreateObject<HRAIS2I2InvoiceItem>();
                line.Description = desc;
                line.GrossMass = kg;
                invoice.InvoiceLine.Add(line);
            }
            os.CommitChanges();

            var items = GenerateItems<HRAIS2I2Header>(typeof(WinHRAIS2I2Controller), h.Oid, "genItemsI2").HRAIS2I2GoodsShipmentItem.OrderBy(i => i.DeclarationGoodsItemNumber).ToList();
            // Each line gives one item in order: number padded to three characters, description
            // and mass, so Vijci 10 is item 1 and Matice 5 is item 2.
            Assert.Equal(new[] { "  1:Vijci:10", "  2:Matice:5" }, items.Select(i => i.DeclarationGoodsItemNumber + ":" + i.DescriptionOfGoods + ":" + i.GrossMass));
        }

        /// <summary>I1-INVOICE: the chosen goods catalogue stays when its lookup reads the list again.</summary>
        [Fact]
        public void I1_invoice_keeps_its_goods_catalogue_when_the_list_is_read_again()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2I1Invoice));
            var invoice = os.CreateObject<HRAIS2I1Invoice>();
            // A new invoice offers no catalogues; once a new, uncommitted catalogue is chosen, the
            // list must contain it and the choice must survive the reading.
            Assert.Empty(invoice.AvailableGoodsCatalogues);
            invoice.GoodsCatalogue = os.CreateObject<GoodsCatalogue>();
            Assert.Contains(invoice.GoodsCatalogue, invoice.AvailableGoodsCatalogues);
            Assert.NotNull(invoice.GoodsCatalogue);
        }

        /// <summary>I1-INVOICE: a line's net mass follows its quantity again after the quantity was zero.</summary>
        [Fact]
        public void I1_invoice_line_net_mass_follows_the_quantity_after_zero()
        {
            var line = app.CreateObjectSpace(typeof(HRAIS2I1InvoiceItem)).CreateObject<HRAIS2I1InvoiceItem>();
            // Quantity 10 with net mass 5 is 0.5 per unit; after the quantity passes through zero
            // to 4, the net mass must follow again, 4 × 0.5 = 2.
            line.InvoicedQuantity = 10;
            line.NetMass = 5;
            line.InvoicedQuantity = 0;
            line.InvoicedQuantity = 4;
            Assert.Equal(2f, line.NetMass);
        }

        /// <summary>H1H5-TARIC, I1-TARIC: the measures form opens for the goods item's commodity code and (preferential) origin; a certificate chosen again on an H1-H5 item gives its supporting document once.</summary>
        [Fact]
        public void TARIC_measures_open_for_the_goods_item()
        {
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5GoodsShipmentItem));
            // One commodity code, 7318150000, shared by both items below.
            var code = os.CreateObject<TARICGoodsNomenclature>();
            code.SID = "1";
            code.goodsNomenclatureCode = "7318150000";
            code.CommodityCode = "7318150000";
            Country cn = os.CreateObject<Country>(), vn = os.CreateObject<Country>();
            cn.a2Code = "CN";
            vn.a2Code = "VN";
            var h1h5 = os.CreateObject<HRAIS2H1H5GoodsShipmentItem>();
            h1h5.CommodityCode = code;
            h1h5.CountryOfOrigin = cn;
            // The H1-H5 item has preferential origin VN besides origin CN; the I1 item has origin
            // CN only.
            h1h5.CountryOfPreferentialOrigin = vn;
            var i1 = os.CreateObject<HRAIS2I1GoodsShipmentItem>();
            i1.CommodityCode = code;
            i1.CountryOfOrigin = cn;
            os.CommitChanges();

            // The H1-H5 form must get the commodity code, the preferential origin VN as country,
            // and the import direction; the form is only noted and closed.
            Assert.Contains(Answering(() => Action<SimpleAction>(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5GoodsShipmentItem), h1h5.Oid, "showTARICMeasures", true).DoExecute()),
                f => f is TARICMeasureForm t && t.gnc == "7318150000" && t.cty == "VN" && t.tmc == TradeDirection.Import);
            // For the I1 item the country is the plain origin CN.
            Assert.Contains(Answering(() => Action<SimpleAction>(typeof(WinHRAIS2I1Controller), typeof(HRAIS2I1GoodsShipmentItem), i1.Oid, "showTARICMeasuresI1", true).DoExecute()),
                f => f is TARICMeasureForm t && t.gnc == "7318150000" && t.cty == "CN" && t.tmc == TradeDirection.Import);

            // The invoice certificate ticked and the form confirmed, twice on the same item: one supporting document.
            var taric = Action<SimpleAction>(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5GoodsShipmentItem), h1h5.Oid, "showTARICMeasures", true);
            // The answer takes only the measures form: it adds the invoice code to the form's
            // certificates and clicks btnSelect, and returning true keeps Answering from closing
            // it.
            Func<Form, bool> tick = f =>
            {
                if (!(f is TARICMeasureForm t)) return false;
                t.cert.Add(Invoice); // what ticking its condition in the tree does
                ((Button)t.Controls.Find("btnSelect", true)[0]).PerformClick();
                return true;
            };
            // The same action on the same view runs twice; the item must still end with one
            // supporting document, type N380 with reference BB.
            Answering(taric.DoExecute, tick);
            Answering(taric.DoExecute, tick);
            // The item is read from the controller's view in memory.
            Assert.Equal(Invoice + " BB", string.Join(";", ((HRAIS2H1H5GoodsShipmentItem)taric.Controller.Frame.View.CurrentObject).SupportingDocument.Select(d => d.Type.Code + " " + d.ReferenceNumber)));
        }

        /// <summary>H1H5-SUPPDOC: an invoice made from a released declaration carries its MRN and the official duty and VAT.</summary>
        [Fact]
        public void Invoice_made_from_a_released_declaration_carries_its_duties()
        {
            Guid h = SendAndReceive(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), DeclareH1H5(), "send", "IE415", "recv");
            // The invoice action sits on the list view controller of lit.Module.Controllers and is
            // run without Answering.
            var create = Action<SingleChoiceAction>(typeof(lit.Module.Controllers.HRAIS2.HRAIS2H1H5ListViewController), typeof(HRAIS2H1H5Header), h, "CreateHRAIS2H1H5SupportingDocument");
            DetailView created = null;
            // Subscribed before DoExecute, so the detail view the action creates is caught.
            create.Executed += (s, e) => created = (DetailView)e.ShowViewParameters.CreatedView;
            // INV is sought among the top-level items only.
            create.DoExecute(create.Items.First(i => i.Id == "INV"));

            var invoice = (lit.Module.BusinessObjects.Sales.Invoice)created.CurrentObject;
            Assert.Equal(Load<HRAIS2H1H5Header>(h).MRN, invoice.GoodsDeclaration.MRN);
            // Duty 40 and VAT 260 are the official figures of the release; together they give the
            // 300 the release test asserts.
            Assert.Equal(40m, invoice.GoodsDeclaration.DutyAmount);
            Assert.Equal(260m, invoice.GoodsDeclaration.VATAmount);
        }

        /// <summary>HRAIS2-RPT: the basic data report prints the declaration and its goods; "Davanja i porezi" the duties of its release.</summary>
        [Fact]
        public void Reports_print_the_declaration_and_its_duties()
        {
            Guid h = SendAndReceive(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), DeclareH1H5(), "send", "IE415", "recv");
            var d = Load<HRAIS2H1H5Header>(h);
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            // DeclareH1H5 commits in its own object space, so the new declaration is fetched here
            // to change its importer.
            var other = os.GetObjectByKey<HRAIS2H1H5Header>(DeclareH1H5());
            other.Importer = os.CreateObject<Party>();
            other.Importer.Name = "Drugi uvoznik d.o.o.";
            other.Importer.EORI = "HR98765432109";
            os.CommitChanges();
            // A second released declaration with another importer; the duties report is given only
            // d as DataSource and must not print this one's MRN.
            SendAndReceive(typeof(WinHRAIS2H1H5Controller), typeof(HRAIS2H1H5Header), other.Oid, "send", "IE415", "recv");

            // Printed gives the report's printed text, searched for the LRN and the goods
            // description.
            var basic = HRAIS2Tests.Printed(new lit.Module.Reports.HRAIS2H1H5BasicData { DataSource = new[] { d } });
            Assert.Contains(d.LRN, basic);
            Assert.Contains("Vijci", basic);

            var duties = HRAIS2Tests.Printed(new lit.Module.Reports.HRAIS2.DutiesAndTaxes { DataSource = new[] { d } });
            Assert.Contains(d.MRN, duties);
            // Amounts are expected with two decimals and a dot, 40.00 and 260.00.
            Assert.Contains("40.00", duties);
            Assert.Contains("260.00", duties);
            Assert.DoesNotContain(Load<HRAIS2H1H5Header>(other.Oid).MRN, duties);
        }

        /// <summary>HRAIS2-DASH: choosing a declaration in the dashboard's header list shows only its goods items, with no New there.</summary>
        [Fact]
        public void Dashboard_shows_the_goods_items_of_the_chosen_declaration()
        {
            Guid first = DeclareH1H5(), second = DeclareH1H5();
            IObjectSpace os = app.CreateObjectSpace(typeof(HRAIS2H1H5Header));
            // The dashboard is built with its constructor over a new object space and the view id
            // H1H5DashView.
            var dash = new DashboardView(os, "H1H5DashView", true);
            // The dashboard is not made by the application, so its Application is set through
            // reflection on View before its items create their list views through it.
            typeof(DevExpress.ExpressApp.View).GetProperty("Application").SetValue(dash, app);
            // Three items, the headers, their goods items and their attached documents, each an
            // unfiltered list view of its type.
            foreach (var (id, type) in new[] { ("H1H5DashViewHeader1", typeof(HRAIS2H1H5Header)), ("H1H5GoodsShipmentItems1", typeof(HRAIS2H1H5GoodsShipmentItem)), ("HRAIS2H1H5AttachedDocument1", typeof(HRAIS2H1H5AttachedDocument)) })
                dash.AddItem(new DashboardViewItem(id, a => a.CreateListView(type, false)));
            Window window = app.CreateWindow(TemplateContext.ApplicationWindow, null, true);
            window.SetView(dash);
            // CreateControls makes the items build their inner views, which InnerView reads below.
            dash.CreateControls();

            var headers = (ListView)((DashboardViewItem)dash.FindItem("H1H5DashViewHeader1")).InnerView;
            var items = (DashboardViewItem)dash.FindItem("H1H5GoodsShipmentItems1");
            // Making the second declaration current in the header list must narrow the goods item
            // list to that declaration's one item.
            headers.CurrentObject = headers.ObjectSpace.GetObjectByKey<HRAIS2H1H5Header>(second);
            var shown = ((ListView)items.InnerView).CollectionSource.List.Cast<HRAIS2H1H5GoodsShipmentItem>().ToList();
            Assert.Equal(second, shown.Single().HRAIS2H1H5Header.Oid);
            // The controller behind New must be inactive in the goods item frame.
            Assert.False(items.Frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>().Active);
        }

        /// <summary>HRAIS2-SYVANO: every column of the import data dashboard reads a member path of the goods item or one of its calculated fields.</summary>
        [Fact]
        public void Import_data_dashboard_reads_members_of_the_goods_item()
        {
            // Single demands exactly one grid item on the dashboard.
            var grid = new lit.Module.Dashboards.HRAIS2H1H5Syvano().Items.OfType<DevExpress.DashboardCommon.GridDashboardItem>().Single();
            var calculated = grid.DataSource.CalculatedFields.Select(c => c.Name).ToList();
            // Data members named by calculated fields are left out; the rest must be member paths
            // of the goods item.
            var paths = grid.DataItemRepository.Select(i => i.DataMember).Where(m => !calculated.Contains(m)).ToList();
            Assert.Contains("GoodsShipment.HRAIS2H1H5Header.MRN", paths);
            // Each path is walked with reflection from the goods item type:
            // GoodsShipment.HRAIS2H1H5Header.MRN goes to the shipment's type, then its header's
            // type, then the MRN property; a missing member turns the walk to null and fails.
            Assert.All(paths, path => Assert.NotNull(path.Split('.').Aggregate(typeof(HRAIS2H1H5GoodsShipmentItem), (t, member) => t?.GetProperty(member)?.PropertyType)));
        }

        /// <summary>
        /// An amendment is refused while the declaration has no MRN, and the declaration is not
        /// sent again once it has one; the user is told, nothing goes out.
        /// </summary>
        [Fact]
        public void Declaration_is_not_amended_before_and_not_sent_again_after_acceptance()
        {
            var c = typeof(WinHRAIS2H1H5Controller);
            Guid h = DeclareH1H5();
            // Counts messages correlated by CorId to the declaration; replies are correlated to
            // sent DocUuids instead, so only the declaration's own sends count.
            Func<int> sent = () => app.CreateObjectSpace(typeof(CustomsG2BMessages)).GetObjects<CustomsG2BMessages>().Count(m => m.CorId == h);

            // An IE413 before any MRN must show a message box and send nothing, leaving the count
            // at 0.
            Assert.Contains(Run(c, typeof(HRAIS2H1H5Header), h, "send", "IE413"), f => f.GetType().Name.Contains("MessageBox"));
            Assert.Equal(0, sent());
            // After a normal send and receive the count is 1, the IE415 alone.
            SendAndReceive(c, typeof(HRAIS2H1H5Header), h, "send", "IE415", "recv");
            Assert.Equal(1, sent());
            // A second IE415 on the accepted declaration shows a message box again, and the count
            // stays 1.
            Assert.Contains(Run(c, typeof(HRAIS2H1H5Header), h, "send", "IE415"), f => f.GetType().Name.Contains("MessageBox"));
            Assert.Equal(1, sent());
        }
    }
}
