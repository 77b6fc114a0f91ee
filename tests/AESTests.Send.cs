/*
 * Builds AES export, exit, arrival, re-export and manifest records in a throwaway XPO session and
 * serializes them with AESMessageGenerator. The tests then open the returned G2B envelope and
 * check the fields inside. Other tests feed XML replies to AESMessageProcessor and check the
 * parsed data objects. Each data test starts with NewSession, which creates the session, a country
 * and one party and also sets the static litModule.CurrentUserBusinessEnvironmentObject, so that
 * value is shared and replaced test by test. The remaining tests cover save-rule validation, how
 * header additions and deductions spread over goods items, a report's printed text, and the
 * availability of controller actions in a fully set-up XAF application.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.AES.MAN;
using lit.Module.Generators.AES;
using lit.Module.Processors;
using Xunit;

namespace lit.Tests
{
    /// <summary>AES jobs that send: the message built by the generator from a declaration typed in; the reply read.</summary>
    public partial class AESTests
    {
        /// <summary>
        /// Only the envelope's Content, DocType and Data elements are looked up in this namespace;
        /// the message bodies under Data are read with unqualified names.
        /// </summary>
        static readonly XNamespace B2g = "http://www.carina.hr/b2g/v1.0.0#";

        /// <summary>
        /// Creates any XPO object through its session constructor via reflection, so T needs a
        /// public constructor taking the UnitOfWork, or CreateInstance throws. The object is only
        /// added to the unit of work, never committed, and set runs before it is returned.
        /// </summary>
        static T Code<T>(UnitOfWork s, Action<T> set) where T : XPBaseObject
        {
            var o = (T)Activator.CreateInstance(typeof(T), s);
            set(o);
            return o;
        }

        static UnitOfWork NewSession(out Party exporter)
        {
            // A new Guid in the connection string gives each call its own name; unlike
            // CreateApplication, this connection is opened with SchemaAlreadyExists.
            var s = new UnitOfWork(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("aes-" + Guid.NewGuid(), AutoCreateOption.SchemaAlreadyExists)));
            var hr = Code<Country>(s, c => { c.a2Code = "HR"; c.Name = "Hrvatska"; });
            exporter = Code<Party>(s, p => { p.Name = "Izvoznik d.o.o."; p.NatId = "12345678901"; p.EORI = "HR12345678901"; p.Country = hr; p.StreetName = "Ilica"; p.BuildingNumber = "1"; p.CityName = "Zagreb"; p.PostalZone = "10000"; });
            // A lambda cannot capture an out parameter, so the exporter is copied to a local
            // before the company lambda uses it.
            var own = exporter;
            // The assignment is static, so every NewSession call overwrites the previous test's
            // company, and the value outlives the test.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = Code<OurCompany>(s, c => c.BasicData = own) };
            return s;
        }

        /// <summary>The body of a G2B envelope, and the envelope's document type.</summary>
        static XElement Body(MemoryStream ms, out string docType)
        {
            // XDocument.Load reads from the stream's current position.
            var doc = XDocument.Load(ms);
            // If Content is missing, the chained Element call throws a NullReferenceException; a
            // missing DocType yields a null docType instead.
            docType = (string)doc.Root.Element(B2g + "Content").Element(B2g + "DocType");
            // Single throws unless Data holds exactly one child element, the message body.
            return doc.Root.Element(B2g + "Content").Element(B2g + "Data").Elements().Single();
        }

        [Fact]
        public void EXP_Send_declaration_typed_in_becomes_a_CC515C_with_its_goods_items_in_order()
        {
            var s = NewSession(out var exporter);
            var decl = new AESEXPHeader(s) { LRN = "HR26EXP0000042", Exporter = exporter, Declarant = exporter, TotalAmountInvoiced = 1250m };
            decl.DeclarationType = Code<RDDeclarationType>(s, t => t.Code = "EX");
            decl.AdditionalDeclarationType = Code<RDAdditionalDeclarationType>(s, t => t.Code = "A");
            decl.CustomsOfficeOfExport = Code<CustomsOffice>(s, o => o.ReferenceNumber = "HR010006");
            var chairs = Code<TARICGoodsNomenclature>(s, c => { c.goodsNomenclatureCode = "9401610000"; c.CommodityCode = "94016100"; });
            // Items are added as 2 then 1, yet the assertion expects 1 then 2, so the output must
            // be ordered by DeclarationGoodsItemNumber and not by insertion. GrossMass is 10 * n,
            // so item 2 weighs 20.
            foreach (var n in new[] { 2, 1 })
                decl.GoodsShipment.GoodsShipmentItem.Add(new AESEXPGoodsShipmentItem(s) { DeclarationGoodsItemNumber = n, DescriptionOfGoods = "Stolci " + n, CommodityCode = chairs, GrossMass = 10 * n });

            var body = Body(AESMessageGenerator.SerializeToCC515_513("CC515C", new AESIE513_515Data { declaration = decl, MessageSender = "12345678901" }, "", Guid.NewGuid().ToString()), out var docType);

            Assert.Equal("CC515C-MSG.ECS", docType);
            Assert.Equal("CC515C", body.Name.LocalName);
            Assert.Equal("HR26EXP0000042", (string)body.Element("ExportOperation").Element("LRN"));
            Assert.Equal("EX", (string)body.Element("ExportOperation").Element("declarationType"));
            // The amount 1250m has to come out with two decimals, as 1250.00.
            Assert.Equal("1250.00", (string)body.Element("ExportOperation").Element("totalAmountInvoiced"));
            Assert.Equal("HR010006", (string)body.Element("CustomsOfficeOfExport").Element("referenceNumber"));
            // The identification number is taken from the party's EORI, not its NatId.
            Assert.Equal("HR12345678901", (string)body.Element("Exporter").Element("identificationNumber"));
            // The street and the building number are joined with a space: Ilica plus 1 gives Ilica
            // 1.
            Assert.Equal("Ilica 1", (string)body.Element("Exporter").Element("Address").Element("streetAndNumber"));
            var items = body.Element("GoodsShipment").Elements("GoodsItem").ToList();
            Assert.Equal(new[] { "1", "2" }, items.Select(i => (string)i.Element("declarationGoodsItemNumber")));
            // The subheading code is the first six characters of the nomenclature codes set on
            // chairs.
            Assert.Equal("940161", (string)items[0].Element("Commodity").Element("CommodityCode").Element("harmonizedSystemSubHeadingCode"));
            // After sorting, items[1] is item 2, so its gross mass is 10 * 2 = 20.
            Assert.Equal("20", (string)items[1].Element("Commodity").Element("GoodsMeasure").Element("grossMass"));
        }

        [Fact]
        public void EXP_Recv_acceptance_gives_the_MRN_and_rejection_its_reason()
        {
            // The processor picks the parser from the document type string and returns a general
            // object; a reply of another type would fail this cast with InvalidCastException.
            var accepted = (AESIE528Data)AESMessageProcessor.processG2BMessage("CC528C-MSG.ECS", Encoding.UTF8.GetBytes(
                "<CC528C xmlns=\"http://ecs.dgtaxud.ec\"><ExportOperation><LRN>HR26EXP0000042</LRN><MRN>26HRX00000000001A1</MRN><declarationAcceptanceDate>2026-12-14T10:00:00</declarationAcceptanceDate></ExportOperation></CC528C>"));
            Assert.Equal("26HRX00000000001A1", accepted.MRN);
            Assert.Equal("HR26EXP0000042", accepted.LRN);

            var rejected = (AESIE556Data)AESMessageProcessor.processG2BMessage("CC556C-MSG.ECS", Encoding.UTF8.GetBytes(
                "<CC556C xmlns=\"http://ecs.dgtaxud.ec\"><ExportOperation><LRN>HR26EXP0000042</LRN><rejectionDateAndTime>2026-12-14T10:00:00</rejectionDateAndTime><rejectionCode>12</rejectionCode><rejectionReason>Nedostaje izvoznik</rejectionReason></ExportOperation></CC556C>"));
            Assert.Equal("12", rejected.RejectionCode);
            Assert.Equal("Nedostaje izvoznik", rejected.RejectionReason);

            // This parse runs on a worker thread, so the test fails after ten seconds instead of
            // hanging. This reply uses a bare CC917A type with no suffix, a different namespace,
            // and an XML declaration followed by a newline.
            var read = System.Threading.Tasks.Task.Run(() => (IE917)AESMessageProcessor.processG2BMessage("CC917A", Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CC917A xmlns=\"http://www.carina.hr/b2g/CC917A\">\n  <XmlError><ErrorLineNumber>3</ErrorLineNumber><ErrorColumnNumber>7</ErrorColumnNumber><OriginalAttributeValue>EX</OriginalAttributeValue><ErrorReason>Nepoznata vrijednost</ErrorReason></XmlError></CC917A>")));
            Assert.True(read.Wait(10000));
            // Single requires exactly one parsed XmlError entry.
            Assert.Equal("Nepoznata vrijednost", read.Result.ErrorList.Single().ErrorReason);
        }

        [Fact]
        public void EXP_Save_shipment_whose_goods_items_name_their_own_consignee_needs_none_of_its_own()
        {
            var s = NewSession(out var exporter);
            var decl = new AESEXPHeader(s) { Exporter = exporter };
            decl.GoodsShipment.GoodsShipmentItem.Add(new AESEXPGoodsShipmentItem(s) { Consignee = exporter });
            // Save-context rules are filtered down to those that use a Consignee property. The
            // shipment has no consignee of its own; only its one item names one.
            var consignee = Validator.RuleSet.Validate(new[] { decl.GoodsShipment }, DefaultContexts.Save).Where(r => r.Rule.UsedProperties.Contains("Consignee"));
            // Only failures of error severity count here, so a warning about the consignee would
            // still pass.
            Assert.DoesNotContain(consignee, r => r.State == ValidationState.Invalid && r.Rule.Properties.ResultType == ValidationResultType.Error);
        }

        [Fact]
        public void EXP_Additions_and_deductions_cleared_on_the_header_clear_the_items_not_fixed()
        {
            var s = NewSession(out var exporter);
            var decl = new AESEXPHeader(s) { Exporter = exporter };
            // The net masses 1, 2 and 3 total 6, and they set the shares for distribution.
            foreach (var kg in new[] { 1.0, 2.0, 3.0 })
                decl.GoodsShipment.GoodsShipmentItem.Add(new AESEXPGoodsShipmentItem(s) { NetMass = kg });
            var items = decl.GoodsShipment.GoodsShipmentItem.ToList();
            decl.StatisticalValueAddDed = 60m;
            // 60 is split in proportion to net mass: 60 * 1/6 = 10, 60 * 2/6 = 20, 60 * 3/6 = 30.
            Assert.Equal(new[] { 10m, 20m, 30m }, items.Select(i => i.StatisticalValueAddDed));
            decl.StatisticalValueAddDed = 0m;
            Assert.Equal(new[] { 0m, 0m, 0m }, items.Select(i => i.StatisticalValueAddDed));
            decl.StatisticalValueAddDed = 60m;
            // Setting the header back to 60 first gives the first item 10 again before it is
            // marked fixed.
            items[0].StatisticalValueAddDedIsFixed = true;
            decl.StatisticalValueAddDed = 10m;
            // With the first item fixed at its 10, setting the header to 10 leaves both unfixed
            // items at 0.
            Assert.Equal(new[] { 10m, 0m, 0m }, items.Select(i => i.StatisticalValueAddDed));
            // The items' total reads back 10 + 0 + 0.
            Assert.Equal(10m, decl.StatisticalValueAddDedItems);
        }

        [Fact]
        public void MAN_Save_manifest_item_number_must_be_above_zero_and_within_the_item_count()
        {
            var s = NewSession(out var carrier);
            var man = new AESMANHeader(s) { ManifestReferenceNumber = "MAN-7", ExitCarrier = carrier };
            var item = new AESMANManifestItem(s) { GrossMass = 15m };
            man.ManifestItem.Add(item);
            // Cases: 1 is valid for a manifest with one item, 0 and -1 are not above zero, and 2
            // exceeds the item count of 1.
            foreach (var (number, valid) in new[] { (1, true), (0, false), (-1, false), (2, false) })
            {
                item.ManifestItemNumber = number;
                // Single throws if the rule id is missing or appears twice, so a renamed rule
                // fails the test rather than passing it.
                Assert.Equal(valid, Validator.RuleSet.Validate(new[] { item }, DefaultContexts.Save).Single(r => r.Rule.Id == "AESMAN-R0887-mi").State == ValidationState.Valid);
            }
        }

        [Fact]
        public void MAN_Send_manifest_becomes_a_CC547C_with_its_items_in_order()
        {
            var s = NewSession(out var carrier);
            // The header's 30m is expected to serialize as 30, without decimals.
            var man = new AESMANHeader(s) { ManifestReferenceNumber = "MAN-7", ExitCarrier = carrier, GrossMass = 30m };
            man.CustomsOfficeOfExitActual = Code<CustomsOffice>(s, o => o.ReferenceNumber = "HR020001");
            // No ManifestItemNumber is set here, so the expected 1 and 2 follow the order in which
            // the items are added.
            foreach (var n in new[] { 1, 2 })
                man.ManifestItem.Add(new AESMANManifestItem(s) { TransportDocumentReference = "BL-" + n, GrossMass = 15m });

            var body = Body(AESMessageGenerator.SerializeToCC547("CC547C", new AESIE547Data { declaration = man, MessageSender = "12345678901" }, "", Guid.NewGuid().ToString()), out var docType);

            Assert.Equal("CC547C-MSG.ECS", docType);
            Assert.Equal("MAN-7", (string)body.Element("ExportOperation").Element("manifestReferenceNumber"));
            Assert.Equal("HR12345678901", (string)body.Element("ExitCarrier").Element("identificationNumber"));
            Assert.Equal("30", (string)body.Element("GoodsShipment").Element("Consignment").Element("grossMass"));
            // Each item is reduced to number:reference, so both the order and the pairing are
            // checked in one comparison.
            Assert.Equal(new[] { "1:BL-1", "2:BL-2" }, body.Elements("ManifestItem").Select(i => (string)i.Element("manifestItemNumber") + ":" + (string)i.Element("TransportDocumentData").Element("transportDocumentReference")));
        }
    }
}

namespace lit.Tests
{
    using lit.Module.BusinessObjects.AES.ARR;
    using lit.Module.BusinessObjects.AES.EXT;
    using lit.Module.BusinessObjects.AES.REE;
    using lit.Module.BusinessObjects.NCTS;

    public partial class AESTests
    {
        [Fact]
        public void ARR_Send_arrival_becomes_a_CC507C_that_carries_only_the_parts_with_discrepancies()
        {
            var s = NewSession(out var carrier);
            var arr = new AESARRHeader(s) { MRN = "26HRX00000000001A1", ArrivalNotificationDateAndTime = new DateTime(2026, 12, 14, 10, 30, 0) };
            arr.CustomsOfficeOfExitActual = Code<CustomsOffice>(s, o => o.ReferenceNumber = "HR020001");
            var bl = Code<RDTransportDocumentType>(s, t => t.Code = "N705");
            // The first document has no discrepancy and no DE flag, so it must be left out of the
            // message.
            arr.GoodsShipment.TransportDocument.Add(new AESARRTransportDocument(s) { SequenceNumber = 1, Type = bl, ReferenceNumber = "BL-1", DiscrepancyType = DiscrepancyType.None });
            arr.GoodsShipment.TransportDocument.Add(new AESARRTransportDocument(s) { SequenceNumber = 2, Type = bl, ReferenceNumber = "BL-2x", ReferenceNumberDE = true, DiscrepancyType = DiscrepancyType.Different });
            // GrossMassDE marks the item's mass as changed; 12.5 is expected back unchanged.
            arr.GoodsShipment.GoodsShipmentItem.Add(new AESARRGoodsShipmentItem(s) { DeclarationGoodsItemNumber = 1, GrossMass = 12.5, GrossMassDE = true });

            var body = Body(AESMessageGenerator.SerializeToCC507("CC507C", new AESIE507Data { declaration = arr, MessageSender = "12345678901" }, "", Guid.NewGuid().ToString()), out var docType);

            Assert.Equal("CC507C-MSG.ECS", docType);
            Assert.Equal("26HRX00000000001A1", (string)body.Element("ExportOperation").Element("MRN"));
            // The arrival time is written in the sortable form with seconds and no zone.
            Assert.Equal("2026-12-14T10:30:00", (string)body.Element("ExportOperation").Element("arrivalNotificationDateAndTime"));
            var docs = body.Element("GoodsShipment").Element("Consignment").Elements("TransportDocument").ToList();
            // Of the two transport documents, only the one with a discrepancy and a flagged
            // reference is sent.
            Assert.Single(docs);
            Assert.Equal("2", (string)docs[0].Element("sequenceNumber"));
            Assert.Equal("BL-2x", (string)docs[0].Element("referenceNumber"));
            Assert.Equal("12.5", (string)body.Element("GoodsShipment").Element("GoodsItem").Element("Commodity").Element("GoodsMeasure").Element("grossMass"));
        }

        [Fact]
        public void EXT_and_REE_Send_exit_summary_re_export_and_invalidation_messages()
        {
            var s = NewSession(out var declarant);
            var office = Code<CustomsOffice>(s, o => o.ReferenceNumber = "HR020001");
            var ext = new AESEXTHeader(s) { LRN = "HR26EXT0000001", MRN = "26HRX00000000009A1", Declarant = declarant, CustomsOfficeOfExitDeclared = office };
            var ree = new AESREEHeader(s) { LRN = "HR26REE0000001", Declarant = declarant, CustomsOfficeOfExitDeclared = office };

            // One exit header feeds both CC615C and CC613C; the two differ in whether the MRN is
            // written.
            var cc615 = Body(AESMessageGenerator.SerializeToCC615_613("CC615C", new AESIE615_613Data { declaration = ext, MessageSender = "12345678901" }, "", "1"), out var t615);
            var cc613 = Body(AESMessageGenerator.SerializeToCC615_613("CC613C", new AESIE615_613Data { declaration = ext, MessageSender = "12345678901" }, "", "2"), out var t613);
            var cc570 = Body(AESMessageGenerator.SerializeToCC570_573("CC570C", new AESIE570_573Data { declaration = ree, MessageSender = "12345678901" }, "", "3"), out var t570);
            var cc614 = Body(AESMessageGenerator.SerializeToCC614EXT("CC614C", new AESEXTIE614Data { declaration = ext, MessageSender = "12345678901", InvalidationReason = "Pogrešan prijevoznik", InvalidationRequestDateAndTime = new DateTime(2026, 12, 14) }, "", "4"), out var t614);

            Assert.Equal(new[] { "CC615C-MSG.ECS", "CC613C-MSG.ECS", "CC570C-MSG.ECS", "CC614C-MSG.ECS" }, new[] { t615, t613, t570, t614 });
            // Although ext has an MRN, the CC615C body must not contain one.
            Assert.Null(cc615.Element("ExportOperation").Element("MRN"));
            Assert.Equal("26HRX00000000009A1", (string)cc613.Element("ExportOperation").Element("MRN"));
            Assert.Equal("HR26REE0000001", (string)cc570.Element("ExportOperation").Element("LRN"));
            Assert.Equal("Pogrešan prijevoznik", (string)cc614.Element("ExportOperation").Element("invalidationReason"));
            // CC613C is left out of this check; the other three must carry the declared exit
            // office.
            Assert.All(new[] { cc615, cc570, cc614 }, b => Assert.Equal("HR020001", (string)b.Element("CustomsOfficeOfExitDeclared").Element("referenceNumber")));
            // An unsupported message type makes the generator throw ArgumentOutOfRangeException,
            // even for data with no sender set.
            Assert.Throws<ArgumentOutOfRangeException>(() => AESMessageGenerator.SerializeToCC570_573("CC999C", new AESIE570_573Data { declaration = ree }, "", "5"));
        }
    }
}

namespace lit.Tests
{
    using System.Collections.Generic;
    using DevExpress.Persistent.BaseImpl;
    using lit.Module.Win.Controllers.AES;

    public partial class AESTests
    {
        [Fact]
        public void EXP_PR100_attached_documents_are_uploaded_bare_and_announced_by_GS001A()
        {
            var s = NewSession(out var exporter);
            var decl = new AESEXPHeader(s) { LRN = "HR26EXP0000042", MRN = "26HRX00000000001A1", Exporter = exporter };
            var invoiceType = Code<RDDocumentTypeCommon>(s, t => t.Code = "N380");
            var file = new FileData(s) { FileName = "racun.pdf", Content = Encoding.ASCII.GetBytes("%PDF-1.4 racun") };
            var pr100 = new PR100Data { declaration = decl, MessageSender = "12345678901", LRN = decl.LRN, MRN = decl.MRN, DocumentsAvailable = 1,
                RequestedDocuments = new[] { new RequestedDocumentsData(invoiceType, file.FileName, "Račun", new AdditionalData[0], "pdf", file) } };

            // The bare PR100A has no G2B envelope, so its root is the message itself and Body is
            // not used.
            var bare = XDocument.Load(AESMessageGenerator.SerializeToPR100A_bare("PR100A", pr100, "", "1")).Root;
            Assert.Equal("PR100A", bare.Name.LocalName);
            Assert.Equal("1", (string)bare.Element("documentsAvailable"));
            Assert.Equal("N380", (string)bare.Element("Document").Element("type"));
            // The document content is base64, so it is decoded and compared with the original file
            // bytes.
            Assert.Equal("%PDF-1.4 racun", Encoding.ASCII.GetString(Convert.FromBase64String((string)bare.Element("Document").Element("content"))));

            var headers = new Dictionary<string, string> { { "X-CURH-G2B-DocumentType", "PR100A-MSG.ECS" } };
            // The headers dictionary is passed in, and its entry is expected to come out as a
            // header element whose value names the PR100A document type.
            var gs001 = Body(AESMessageGenerator.SerializeToGS001A("GS001A", new AESEXPGS001Data("http://127.0.0.1/documents/1", "aGFzaA==", headers, decl), "", "1"), out var docType);
            Assert.Equal("GS001A-MSG.ECS", docType);
            Assert.Equal("http://127.0.0.1/documents/1", (string)gs001.Element("uri"));
            Assert.Equal("PR100A-MSG.ECS", (string)gs001.Element("header").Element("value"));
        }

        [Fact]
        public void EXP_Rpt_basic_data_report_prints_the_declaration_and_its_goods_items()
        {
            var s = NewSession(out var exporter);
            var decl = new AESEXPHeader(s) { LRN = "HR26EXP0000042", Exporter = exporter };
            decl.GoodsShipment.GoodsShipmentItem.Add(new AESEXPGoodsShipmentItem(s) { DeclarationGoodsItemNumber = 1, DescriptionOfGoods = "Drveni stolci" });
            decl.GoodsShipment.GoodsShipmentItem.Add(new AESEXPGoodsShipmentItem(s) { DeclarationGoodsItemNumber = 2, DescriptionOfGoods = "Drveni stolovi" });

            // The report gets a one-item list as its DataSource. The printed text must show the
            // LRN, the exporter's name set by NewSession, and both goods descriptions.
            var printed = Printed(new lit.Module.Reports.AES.AESEXPBasicData { DataSource = new List<AESEXPHeader> { decl } });
            Assert.Contains("HR26EXP0000042", printed);
            Assert.Contains("Izvoznik d.o.o.", printed);
            Assert.Contains("Drveni stolci", printed);
            Assert.Contains("Drveni stolovi", printed);
        }
    }
}

namespace lit.Tests
{
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Xpo;
    using lit.Module.Win.Controllers.AES;

    public partial class AESTests
    {
        /// <summary>
        /// Builds a complete XAF application over a fresh in-memory store, so each call gets its
        /// own database with the schema created. UpdateDatabase runs after Setup, which loads the
        /// Windows module and its controllers.
        /// </summary>
        static XafApplication CreateApplication()
        {
            var app = new XafApplication { ApplicationName = "lit" };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            var store = XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;Name=" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema);
            app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), store));
            app.Setup();
            app.UpdateDatabase();
            return app;
        }

        [Fact]
        public void Manifest_send_shows_on_the_manifest_list_and_invoice_import_on_the_invoice_form()
        {
            var app = CreateApplication();
            var main = app.CreateMainWindow();
            // A root list view of manifest headers is set on the main window, so the window's
            // controllers activate for it.
            main.SetView(app.CreateListView(typeof(AESMANHeader), true));
            // The send action must exist on the manifest controller and be available in the list
            // view.
            Assert.Contains(main.GetController<WinAESMANController>().Actions, a => a.Id == "sendAESMANmsg" && a.IsAvailable);

            // The invoice gets its own object space, and the detail view is created over that same
            // space.
            var os = app.CreateObjectSpace(typeof(AESEXPInvoice));
            var invoice = os.CreateObject<AESEXPInvoice>();
            main.SetView(app.CreateDetailView(os, invoice, true));
            // The import action must be available on a new, unsaved invoice in its detail view.
            Assert.Contains(main.GetController<WinAESEXPInvoiceController>().Actions, a => a.Id == "AESEXPInvoiceImport" && a.IsAvailable);
        }
    }
}
