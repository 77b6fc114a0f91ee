/*
 * The XAF tests drive the actions on stored customs messages and on goods data by building the
 * same views, windows and controllers a user would reach, then executing the actions directly.
 * MessagesOf opens the messages popup for a declaration and selects its first message. The message
 * tests therefore store a message with Stored, commit it, call MessagesOf and then run an action
 * by id. The goods tests start from InvoiceItem, an invoice item open in a detail view with its
 * controller. Each test then checks the outcome through the views, through a fresh object space,
 * or through files and PDF output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Editors;
using lit.Module;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using Xunit;

namespace lit.Tests
{
    /// <summary>The common jobs on stored customs G2B messages (show, re-process, forward to RGW) and on goods data.</summary>
    public partial class CommonJobsTests
    {
        /// <summary>The messages exchanged for a declaration, as the "View G2b Messages" popup lists them, with the
        /// message actions of that list.</summary>
        static (ListView list, ShowCustomsG2BMessagesControler actions) MessagesOf(XafApplication app, GoodsNamesLibrary declaration)
        {
            // The declaration must already be committed: GetObject brings it into this list's
            // object space, and the popup is built from the list's current object.
            ListView declarations = app.CreateListView(typeof(GoodsNamesLibrary), true);
            declarations.CurrentObject = declarations.ObjectSpace.GetObject(declaration);
            var popup = new CustomizePopupWindowParamsEventArgs(app, null);
            // The popup view is built by the same static method the action uses, without running
            // the action itself.
            ViewG2bMessages.CustomizePopupWindowParams<GoodsNamesLibrary>(app, declarations, popup);
            var detail = (DetailView)popup.View;
            // Placing the detail view in a popup window activates the controllers for it; without
            // a frame, GetController further down would find nothing.
            app.CreateWindow(TemplateContext.PopupWindow, null, false).SetView(detail);
            // Controls must exist before the nested list is created by its ListPropertyEditor;
            // Single assumes the detail view has exactly one such editor.
            detail.CreateControls();
            var messages = detail.GetItems<ListPropertyEditor>().Single();
            // The first message becomes current because the message actions work on the current
            // object. First throws if no message is linked to the declaration.
            messages.ListView.CurrentObject = messages.ListView.CollectionSource.List.Cast<object>().First();
            return (messages.ListView, messages.Frame.GetController<ShowCustomsG2BMessagesControler>());
        }

        static CustomsG2BMessages Stored(IObjectSpace os, GoodsNamesLibrary declaration, string typeCode, string docType, string xml)
        {
            var msg = os.CreateObject<CustomsG2BMessages>();
            // The tests rely on CorId holding the declaration's Oid to tie the message to it in
            // MessagesOf's list.
            msg.CorId = declaration.Oid;
            msg.Status = AcceptanceStatus.Accepted;
            // Every call creates a new message type object. Nothing is committed here, so the
            // caller must call CommitChanges before the message is visible to other object spaces.
            msg.Type = os.CreateObject<CustomsG2BMessageTypes>();
            msg.Type.Code = typeCode; msg.Type.DocType = docType;
            // Encoding.UTF8.GetBytes adds no byte order mark, so the stored bytes start directly
            // with the XML.
            msg.Message = Encoding.UTF8.GetBytes(xml);
            return msg;
        }

        /// <summary>
        /// Flattens a control tree depth-first, each control before its children, so dialog
        /// controls can be searched at any depth.
        /// </summary>
        static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// First throws when no action has the id, and the cast throws when that action is not a
        /// SimpleAction.
        /// </summary>
        static SimpleAction Action(ShowCustomsG2BMessagesControler c, string id) => (SimpleAction)c.Actions.First(a => a.Id == id);

        /// <summary>COM-MSG-SHOW: an accepted message opens in a view of its decoded content, as a normal view and in the popup.</summary>
        [Fact]
        public void AcceptedMessageOpensWithItsDecodedContent()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var declaration = os.CreateObject<GoodsNamesLibrary>();
            Stored(os, declaration, "IE529", "CC529C-MSG.AES", "<CC529C><ExportOperation><MRN>26HR1</MRN></ExportOperation></CC529C>");
            os.CommitChanges();
            var (list, actions) = MessagesOf(app, declaration);
            // The non-popup show action opens a new window, so the last window holds the view of
            // the decoded message.
            Action(actions, "ShowCustomsG2BMessageAction2").DoExecute();
            var shown = (CCDefault)app.ShowViewStrategy.Windows.Last().View.CurrentObject;
            Assert.Contains("26HR1", Encoding.UTF8.GetString(shown.Xml));
            var popup = (PopupWindowShowAction)actions.Actions.First(a => a.Id == "ShowCustomsG2BMessageAction1");
            View popupView = null;
            // The handler is added after the controller's own handler, so it sees the view the
            // controller already set.
            popup.CustomizePopupWindowParams += (s, e) => popupView = e.View;
            popup.DoExecute();
            Assert.Contains("26HR1", Encoding.UTF8.GetString(((CCDefault)popupView.CurrentObject).Xml));
        }

        /// <summary>COM-MSG-SHOW: a received message whose response carries its content as one long Base64 line opens in its
        /// detail view in seconds, its XML editors showing the whole response.</summary>
        [Fact]
        public void ReceivedMessageWithALongResponseOpensInSeconds()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var msg = Stored(os, os.CreateObject<GoodsNamesLibrary>(), "IE529", "CC529C-MSG.AES", "<CC529C><ExportOperation><MRN>26HR1</MRN></ExportOperation></CC529C>");
            // A fixed seed makes the content the same on every run. 20000 bytes encode to 6667
            // groups of four characters, one Base64 line of 26668 characters without breaks.
            var content = new byte[20000]; new Random(1).NextBytes(content);
            string base64 = Convert.ToBase64String(content);
            msg.ResponseBody = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body><getDocumentResponse>" + base64 + "</getDocumentResponse></soap:Body></soap:Envelope>");
            var detail = app.CreateDetailView(os, msg);
            app.CreateMainWindow().SetView(detail);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // The detail view is hosted in a real form and DoEvents is pumped, so the timing
            // covers creating, laying out and first painting the editors, not just building the
            // objects.
            using (var form = new System.Windows.Forms.Form())
            {
                detail.CreateControls();
                form.Controls.Add((System.Windows.Forms.Control)detail.Control);
                form.Show();
                System.Windows.Forms.Application.DoEvents();
            }
            // The 15-second bound is measured over all of the steps above.
            Assert.InRange(watch.Elapsed.TotalSeconds, 0, 15);
            var memo = (DevExpress.XtraEditors.MemoEdit)detail.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == "ResponseXml").Control;
            // The response is stored on one line, so a newline followed by two spaces before
            // soap:Body shows that the editor displays it re-indented.
            Assert.Contains("\n  <soap:Body>", memo.Text);
            // The Base64 text must survive the re-indenting whole, with no truncation or inserted
            // breaks.
            Assert.Contains(base64, memo.Text);
        }

        /// <summary>COM-MSG-REPROC: "Obradi" reads the subsystem and type of a stored message from its XML again.</summary>
        [Fact]
        public void ReprocessReadsTheTypeAndSubsystemFromTheStoredMessage()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var declaration = os.CreateObject<GoodsNamesLibrary>();
            // The type object created here stays committed after the message is detached from it
            // below, so there is a type whose DocType the XML can be matched to.
            var msg = Stored(os, declaration, "IE529", "CC529C-MSG.AES", "<CC529C/>");
            var subsystem = os.CreateObject<CustomsG2BSubsystems>();
            // The subsystem exists before reprocessing, so the AppId read from the XML has a
            // record to resolve to.
            subsystem.Code = "NECA.HR";
            // With the type cleared and the message replaced by a document starting with a byte
            // order mark, reprocessing can only get the type and subsystem back by reading the XML
            // itself.
            msg.Type = null;
            msg.Message = Encoding.UTF8.GetBytes("\uFEFF<B2GDocument><RequestHeader><AppId>NECA.HR</AppId></RequestHeader><Content><DocType>CC529C-MSG.AES</DocType></Content></B2GDocument>");
            os.CommitChanges();
            var (list, actions) = MessagesOf(app, declaration);
            Action(actions, "Reprocess").DoExecute();
            // After Reprocess the list's current object is the exchange-job wrapper, and the
            // message is checked through its Message.
            var message = ((CustomsG2BMessagesExchangeJobMessage)list.CurrentObject).Message;
            Assert.Equal("CC529C-MSG.AES", message.Type?.DocType);
            Assert.Equal("NECA.HR", message.Subsystem?.Code);
        }

        /// <summary>COM-MSG-RGW: "RGW" uploads the export decision, named by its type and MRN, to the gateway.</summary>
        [Fact]
        public void RGWActionForwardsTheDecisionNamedByTypeAndMRN()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var declaration = os.CreateObject<GoodsNamesLibrary>();
            // The MRN carries spaces on both sides. The expected file name below has them trimmed,
            // while the uploaded content must still equal this string exactly.
            string xml = "<CC529C><ExportOperation><MRN> 26HRX00000000001A1 </MRN></ExportOperation></CC529C>";
            Stored(os, declaration, "IE529", "CC529C-MSG.AES", xml);
            var company = os.CreateObject<OurCompany>();
            // A company with basic data is put into the current business environment before the
            // action runs.
            company.BasicData = os.CreateObject<Party>();
            os.CommitChanges();
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
            using (var sshd = new LocalSshd())
            {
                // The target folder is created beforehand inside the local SSH server's root,
                // where the upload is expected to land.
                Directory.CreateDirectory(Path.Combine(sshd.Root, "to_APMT", "MFT"));
                PointRGWAt(sshd);
                var (list, actions) = MessagesOf(app, declaration);
                Action(actions, "SendToRGW").DoExecute();
                // Expected name: type code IE529, an underscore, the trimmed MRN, then .txt.
                Assert.Equal(xml, File.ReadAllText(Path.Combine(sshd.Root, "to_APMT", "MFT", "IE529_26HRX00000000001A1.txt")));
            }
        }

        /// <summary>COM-CMR: the CMR form prints the typed-in consignment note.</summary>
        [Fact]
        public void CMRPrintsTheTypedInConsignmentNote()
        {
            IObjectSpace os = CreateApplication().CreateObjectSpace();
            var cmr = os.CreateObject<lit.Module.BusinessObjects.CMR.CMRHeader>();
            cmr.CMRReferenceNumber = "CMR-2026-7";
            cmr.ConsignorTxt = "Tvrtka d.o.o., Zagreb";
            cmr.PlaceOfDelivery = "Graz";
            cmr.Items.Add(os.CreateObject<lit.Module.BusinessObjects.CMR.CMRItem>());
            var pdf = new MemoryStream();
            // The report is exported without the Printed helper, so the Tj operator is matched in
            // the raw text; this also requires each value to be one literal string.
            new lit.Module.Reports.CMR.CMR_1976 { DataSource = new List<lit.Module.BusinessObjects.CMR.CMRHeader> { cmr } }.ExportToPdf(pdf);
            string printed = Encoding.GetEncoding(1252).GetString(pdf.ToArray());
            Assert.Contains("(CMR-2026-7) Tj", printed);
            Assert.Contains("(Graz) Tj", printed);
        }
        /// <summary>An H1-H5 invoice item open in its detail view, with the goods-name and catalogue actions.</summary>
        static (HRAIS2H1H5InvoiceItem item, lit.Module.Controllers.HRAIS2.HRAIS2H1H5InvoiceItemViewController actions) InvoiceItem(XafApplication app, IObjectSpace os)
        {
            var code = os.CreateObject<TARICGoodsNomenclature>();
            // The nomenclature record is committed, but the item made below is not; the tests that
            // use it see its state only through the same object space or after an action commits.
            code.SID = "93001"; code.goodsNomenclatureCode = "7318158100"; code.productLineSuffix = "80";
            os.CommitChanges();
            var item = os.CreateObject<HRAIS2H1H5InvoiceItem>();
            item.CommodityCode = code;
            // A View-context window gives the detail view a frame, so the invoice item controller
            // is activated and can be returned.
            var window = app.CreateWindow(TemplateContext.View, null, false);
            window.SetView(app.CreateDetailView(os, item));
            return (item, window.GetController<lit.Module.Controllers.HRAIS2.HRAIS2H1H5InvoiceItemViewController>());
        }

        /// <summary>COM-GNL-ADD: "Dodaj" stores the marked part of the description with the commodity code once, and strips the marks.</summary>
        [Fact]
        public void AddStoresTheMarkedGoodsNameOnceAndStripsTheMarks()
        {
            var app = CreateApplication();
            var (item, actions) = InvoiceItem(app, app.CreateObjectSpace());
            // Only the text inside the double braces is meant to be stored; the words around it
            // stay in the description.
            item.Description = "Čelični {{vijci s maticom}} M8";
            var add = (SimpleAction)actions.Actions.First(a => a.Id == "HRAIS2H1H5AddToGoodsNamesLibrary");
            add.DoExecute();
            // The second run uses the same marked name. Single further down then proves no
            // duplicate entry was stored.
            item.Description = "{{vijci s maticom}}";
            add.DoExecute();
            // A fresh object space sees only what the action committed.
            var stored = app.CreateObjectSpace().GetObjects<GoodsNamesLibrary>().Single();
            Assert.Equal("vijci s maticom", stored.Name);
            Assert.Equal("93001", stored.CommodityCode.SID);
            // The marks are removed from the description, leaving just the name.
            Assert.Equal("vijci s maticom", item.Description);
        }

        /// <summary>COM-GNL-PICK: the entry chosen in the goods-names library sets the item's description and commodity code.</summary>
        [Fact]
        public void PickedGoodsNameSetsDescriptionAndCommodityCode()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var (item, actions) = InvoiceItem(app, os);
            var code = os.CreateObject<TARICGoodsNomenclature>();
            code.SID = "77001"; code.goodsNomenclatureCode = "9403300000";
            var entry = os.CreateObject<GoodsNamesLibrary>();
            entry.Name = "Uredski stolovi"; entry.CommodityCode = code;
            os.CommitChanges();
            var show = (PopupWindowShowAction)actions.Actions.First(a => a.Id == "HRAIS2H1H5ShowLibrary");
            // The handler selects the entry in the popup as a user would, and DoExecute then
            // applies that selection to the item.
            show.CustomizePopupWindowParams += (s, e) => e.View.CurrentObject = e.View.ObjectSpace.GetObject(entry);
            show.DoExecute();
            Assert.Equal("Uredski stolovi", item.Description);
            Assert.Equal("9403300000", item.CommodityCode.goodsNomenclatureCode);
        }

        /// <summary>COM-CAT-SAVE: "Spremi u katalog" writes the item's name, factors, commodity code and origin to its catalogue entry.</summary>
        [Fact]
        public void SaveToCatalogueUpdatesTheCatalogueEntry()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var catalogue = os.CreateObject<GoodsCatalogueItem>();
            catalogue.Name = "Vijci"; catalogue.SellersItemIdentification = "V-8";
            catalogue.GoodsCatalogue = os.CreateObject<GoodsCatalogue>();
            catalogue.GoodsCatalogue.Name = "Dobavljač";
            var origin = os.CreateObject<Country>();
            origin.Name = "Njemačka"; origin.a2Code = "DE";
            var (item, actions) = InvoiceItem(app, os);
            item.Invoice = os.CreateObject<HRAIS2H1H5Invoice>();
            item.Invoice.GoodsCatalogue = catalogue.GoodsCatalogue;
            // The commodity code is kept and put back after CatalogueCode is set, so the item
            // still carries 7318158100 whatever assigning the catalogue entry does to it.
            var code = item.CommodityCode;
            item.CatalogueCode = catalogue;
            item.CommodityCode = code;
            item.Description = "Vijci M8";
            // The item's NetMassFactorRate is expected to reach the catalogue entry's
            // NetWeightFactorRate.
            item.NetMassFactorRate = 0.25f;
            item.SupplementaryUnitFactorRate = 100;
            item.CountryOfOrigin = origin;
            // The action works on the view's current object, so the item is made current
            // explicitly.
            actions.View.CurrentObject = item;
            ((SimpleAction)actions.Actions.First(a => a.Id == "31ccccb4-6064-4f25-b3b0-1ea13f7eec94")).DoExecute();
            // Single shows that the existing entry was updated rather than a second one added.
            var saved = app.CreateObjectSpace().GetObjects<GoodsCatalogueItem>().Single();
            Assert.Equal("Vijci M8", saved.Name);
            Assert.Equal(0.25f, saved.NetWeightFactorRate);
            Assert.Equal(100f, saved.SupplementaryUnitFactorRate);
            Assert.Equal("7318158100", saved.CommodityCode.goodsNomenclatureCode);
            Assert.Equal("Njemačka", saved.OriginCountry.Name);
        }
        /// <summary>COM-G2B-CERT: the signature's production place is the company's city, country and postal code; each must be set.</summary>
        [Fact]
        public void SignaturePlaceComesFromTheCompanyAndMustBeComplete()
        {
            IObjectSpace os = CreateApplication().CreateObjectSpace();
            var company = os.CreateObject<OurCompany>();
            company.BasicData = os.CreateObject<Party>();
            company.BasicData.Country = os.CreateObject<Country>();
            // The country name is padded with spaces, but only the city and postal code are
            // checked for blankness here.
            company.BasicData.Country.Name = " Hrvatska ";
            company.BasicData.PostalZone = "10000";
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
            // Init is called before every SetConfiguration call below; the city is still unset at
            // this point, so the first check must fail on it.
            InteractiveCustomsG2BClient.Init();
            Assert.Equal("Mjesto potpisa je prazno.", Assert.ThrowsAny<Exception>(() => InteractiveCustomsG2BClient.SetConfiguration("http://127.0.0.1:1/g2b", "http://127.0.0.1:1/gs1", true)).Message);
            company.BasicData.CityName = "Zagreb";
            // A postal code of a single space is treated as empty, not as set.
            company.BasicData.PostalZone = " ";
            Assert.Equal("Poštanski broj je prazan.", Assert.ThrowsAny<Exception>(() => InteractiveCustomsG2BClient.SetConfiguration("http://127.0.0.1:1/g2b", "http://127.0.0.1:1/gs1", true)).Message);
            company.BasicData.PostalZone = "10000";
            // With city, country and postal code all present, SetConfiguration must return without
            // throwing.
            InteractiveCustomsG2BClient.SetConfiguration("http://127.0.0.1:1/g2b", "http://127.0.0.1:1/gs1", true);
        }
        /// <summary>COM-MSG-EXPORT: "Export" saves the message XML under the name the dialog is given (suggested: type and MRN).</summary>
        [Fact]
        public void ExportSavesTheMessageXmlToTheChosenFile()
        {
            var app = CreateApplication();
            IObjectSpace os = app.CreateObjectSpace();
            var declaration = os.CreateObject<GoodsNamesLibrary>();
            string xml = "<CC029C><TransitOperation><MRN>26HRT1</MRN></TransitOperation></CC029C>";
            Stored(os, declaration, "IE029", "CC029C-MSG.NCTS", xml);
            os.CommitChanges();
            var (list, actions) = MessagesOf(app, declaration);
            // A random name in the temp folder keeps runs apart; the file is deleted at the end.
            string suggested = null, path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // The save dialog is modal and blocks DoExecute, so a WinForms timer polls every 100
            // ms from the same message loop to find and fill it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog"));
                var name = dialog == null ? null : All(dialog).Where(c => c.GetType() == typeof(System.Windows.Forms.ComboBox)).LastOrDefault(); // the file name box
                // The dialog or its file name box may not exist yet, so the tick simply waits for
                // the next one.
                if (name == null) return;
                // The timer is stopped before the dialog is changed, so a later tick cannot fill
                // it a second time.
                timer.Stop();
                suggested = name.Text;
                name.Text = path;
                ((System.Windows.Forms.Button)All(dialog).First(b => b is System.Windows.Forms.Button && b.Text == "Save")).PerformClick();
            };
            timer.Start();
            Action(actions, "4fde0ee2-4287-4587-babd-08710afb00f2").DoExecute();
            // The suggested name is the type code IE029, an underscore, the MRN 26HRT1 and .xml.
            Assert.Equal("IE029_26HRT1.xml", suggested);
            Assert.Equal(xml, File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
