/*
 * Tests that build ICS and ICS2 declarations in a fresh in-memory XPO session, turn them into
 * messages with the generators, and read the XML back by local element names. Other tests feed
 * reply XML to the message processors and check the objects they return, run validation rules,
 * read the text of a report's PDF export, and check the application model's CodeList navigation.
 * Declaration and Ens2 build the same small declaration each time it is needed. Message strips the
 * G2B envelope, and Leaf walks a slash-separated path, so most assertions read the value of a
 * single element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.ICS2.PRE;
using lit.Module.BusinessObjects.Main;
using lit.Module.Generators.ICS;
using lit.Module.Generators.ICS2;
using lit.Module.Processors;
using Xunit;

namespace lit.Tests
{
    /// <summary>ICS and ICS2 entry summary declarations: the messages built from a declaration typed in, and the replies read.</summary>
    public class ICSTests
    {
        /// <summary>
        /// Only the envelope's Content, DocType and Data elements are looked up in this namespace;
        /// the message inside is read by local name, so its own namespace never has to match.
        /// </summary>
        static readonly XNamespace B2g = "http://www.carina.hr/b2g/v1.0.0#";

        /// <summary>
        /// The Guid makes each store name unique, so every session has its own empty in-memory
        /// store and objects from one test never appear in another; DatabaseAndSchema lets XPO
        /// create the tables for whatever persistent classes a test touches.
        /// </summary>
        static UnitOfWork NewSession() => new UnitOfWork(new ThreadSafeDataLayer(new DevExpress.Xpo.Metadata.ReflectionDictionary(),
            XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;ics" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));

        /// <summary>
        /// Every party gets the same city; only the name and EORI differ, and the tests use them to
        /// tell consignor, consignee and declarant apart.
        /// </summary>
        static Party Party(Session s, string name, string eori) => new Party(s) { Name = name, EORI = eori, CityName = "Rijeka" };

        /// <summary>
        /// One goods item with one packaging line: its 4 packages and 120.5 gross mass match the
        /// header totals. The itinerary is added as SI and then HR, the order the IE315 test
        /// expects back.
        /// </summary>
        static ICSENSHeader Declaration(Session s)
        {
            // The same HR country object serves as the loading country and as the second itinerary
            // entry.
            var hr = new Country(s) { a2Code = "HR" };
            var ens = new ICSENSHeader(s) { LRN = "HR26ICS000001", IssuePlace = "Rijeka", NumberOfGoodsItems = 1, NumberOfPackages = 4, GrossMass = 120.5,
                Consignor = Party(s, "Shipper Ltd", "GB123"), Consignee = Party(s, "Uvoznik d.o.o.", "HR456"), PlaceOfLoadingCountry = hr, PlaceOfLoadingLocation = "Rijeka" };
            var item = new ICSENSGoodsItem(s) { GoodsItemNumber = 1, DescriptionOfGoods = "Bicikli", GrossMass = 120.5, ContainerNumber = "MSKU1234565" };
            item.Packaging.Add(new ICSENSPackaging(s) { NumberOfPackages = 4, ShippingMarks = "ABC" });
            ens.GoodsItem.Add(item);
            ens.Itinerary.Add(new ICSENSItinerary(s) { Country = new Country(s) { a2Code = "SI" } });
            ens.Itinerary.Add(new ICSENSItinerary(s) { Country = hr });
            return ens;
        }

        /// <summary>The message inside the G2B envelope, and the envelope's document type.</summary>
        static XElement Message(MemoryStream ms, out string docType)
        {
            // The envelope must have a Content element, or the chained Element calls below throw
            // NullReferenceException.
            var doc = XDocument.Load(ms).Root;
            // The string cast gives null when DocType is missing; the tests compare it with the
            // message type followed by "-MSG.ICS" or "-MSG.ICS2".
            docType = (string)doc.Element(B2g + "Content").Element(B2g + "DocType");
            // Single requires exactly one child in Data; an empty Data or several messages throw
            // InvalidOperationException.
            return doc.Element(B2g + "Content").Element(B2g + "Data").Elements().Single();
        }

        /// <summary>
        /// Each step takes the first child with that local name and ignores namespaces. For
        /// "HEAHEA/RefNumHEA4" it goes root, then HEAHEA, then RefNumHEA4, then that element's
        /// Value. A missing step gives null through ?. instead of throwing, so Assert.Null can test
        /// that an element is absent. Only the first of repeated elements is ever followed, so
        /// lists such as ITI are read with Elements directly.
        /// </summary>
        static string Leaf(XElement e, string path) => path.Split('/').Aggregate(e, (x, n) => x?.Elements().FirstOrDefault(c => c.Name.LocalName == n))?.Value;

        [Fact]
        public void ICS_Send_IE315_carries_the_declaration_and_its_goods_items()
        {
            using (var s = NewSession())
            {
                var data = new ICSIE313_315Data { MessageSender = "12345678901", declaration = Declaration(s) };
                // The generator returns the whole envelope as a stream. Message unwraps it and
                // also hands back the envelope's document type.
                XElement cc315 = Message(ICSMessageGenerator.SerializeToCC315_313("CC315A", data, "", Guid.NewGuid().ToString()), out string docType);
                Assert.Equal("CC315A-MSG.ICS", docType);
                Assert.Equal("CC315A", cc315.Name.LocalName);
                Assert.Equal("HR26ICS000001", Leaf(cc315, "HEAHEA/RefNumHEA4"));
                Assert.Equal("4", Leaf(cc315, "HEAHEA/TotNumOfPacHEA306"));
                // The place of loading is the country code and the location joined by a space,
                // "HR" + " " + "Rijeka".
                Assert.Equal("HR Rijeka", Leaf(cc315, "HEAHEA/PlaLoaGOOITE334"));
                Assert.Equal("Shipper Ltd", Leaf(cc315, "TRACONCO1/NamCO17"));
                // The consignee's EORI, HR456, is expected in the consignee TIN element.
                Assert.Equal("HR456", Leaf(cc315, "TRACONCE1/TINCE159"));
                Assert.Equal("Bicikli", Leaf(cc315, "GOOITEGDS/GooDesGDS23"));
                Assert.Equal("MSKU1234565", Leaf(cc315, "GOOITEGDS/CONNR2/ConNumNR21"));
                Assert.Equal("ABC", Leaf(cc315, "GOOITEGDS/PACGS2/MarNumOfPacGS21"));
                // Every ITI child of the message is read here, so this checks both the count (two)
                // and the order in which the itinerary was added.
                Assert.Equal(new[] { "SI", "HR" }, cc315.Elements().Where(e => e.Name.LocalName == "ITI").Select(e => e.Value));
            }
        }

        [Fact]
        public void ICS_Send_IE313_names_the_declaration_by_its_MRN_and_other_types_are_refused()
        {
            using (var s = NewSession())
            {
                var ens = Declaration(s);
                // CC313A refers to the declaration by its MRN, so one is set before generating.
                ens.MRN = "26HR000000000012A1";
                var data = new ICSIE313_315Data { MessageSender = "12345678901", declaration = ens };
                XElement cc313 = Message(ICSMessageGenerator.SerializeToCC315_313("CC313A", data, "", Guid.NewGuid().ToString()), out string docType);
                Assert.Equal("CC313A-MSG.ICS", docType);
                Assert.Equal("26HR000000000012A1", Leaf(cc313, "HEAHEA/DocNumHEA5"));
                // CC313A carries only the MRN: the LRN element must be absent, so Leaf returns
                // null.
                Assert.Null(Leaf(cc313, "HEAHEA/RefNumHEA4"));
                // CC328A is a reply type, and asking the generator to build it throws
                // ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => ICSMessageGenerator.SerializeToCC315_313("CC328A", data, "", ""));
            }
        }

        [Fact]
        public void ICS_Recv_IE328_gives_the_MRN_and_a_rejection_its_errors()
        {
            // The processor chooses how to read a reply by the document type string passed beside
            // it; the namespace inside this XML is a different one. The registration time is
            // twelve digits: year, month, day, hour and minute, checked as a DateTime below.
            const string cc328 = "<?xml version=\"1.0\"?><CC328A xmlns=\"http://ics.dgtaxud.ec/CC315A\"><HEAHEA><RefNumHEA4>HR26ICS000001</RefNumHEA4><DocNumHEA5>26HR000000000012A1</DocNumHEA5><DecRegDatTimHEA115>202612141530</DecRegDatTimHEA115></HEAHEA></CC328A>";
            // The cast only works because this document type yields ICSIE328Data; any other result
            // type would throw InvalidCastException.
            var accepted = (ICSIE328Data)ICSMessageProcessor.processG2BMessage("CC328A-MSG.ICS", Encoding.UTF8.GetBytes(cc328));
            Assert.Equal("HR26ICS000001", accepted.LRN);
            Assert.Equal("26HR000000000012A1", accepted.MRN);
            Assert.Equal(new DateTime(2026, 12, 14, 15, 30, 0), accepted.DeclarationRegistrationDateTime);

            // No XML declaration and no namespace here. A single FUNERRER1 must become exactly one
            // entry in the error list, carrying code, pointer and reason.
            const string cc316 = "<CC316A><HEAHEA><RefNumHEA4>HR26ICS000001</RefNumHEA4></HEAHEA><FUNERRER1><ErrTypER11>12</ErrTypER11><ErrPoiER12>HEAHEA.RefNumHEA4</ErrPoiER12><ErrReaER13>LRN is missing.</ErrReaER13></FUNERRER1></CC316A>";
            var rejected = (IE906)ICSMessageProcessor.processG2BMessage("CC316A-MSG.ICS", Encoding.UTF8.GetBytes(cc316));
            Assert.Equal("12", rejected.ErrorList.Single().ErrorCode);
            Assert.Equal("HEAHEA.RefNumHEA4", rejected.ErrorList.Single().ElementRefName);
            Assert.Equal("LRN is missing.", rejected.ErrorList.Single().Description);

            // A CC906B rejection as indented by the service: ICS and ICS2 read each of its functional errors.
            string cc906 = "<?xml version=\"1.0\"?>\n<CC906B xmlns=\"http://apisit.hr/b25/ics/ed/CC906B\" xmlns:ct=\"http://apisit.hr/b25/ics/complexTypes\">\n" + string.Concat(new[] { "12", "13" }.Select(c =>
                "  <FunctionalError>\n    <ct:ErrorType>" + c + "</ct:ErrorType>\n    <ct:ErrorPointer>HEAHEA.RefNumHEA4</ct:ErrorPointer>\n    <ct:ErrorReason>LRN is missing.</ct:ErrorReason>\n  </FunctionalError>\n")) + "</CC906B>";
            // Both processors get the same bytes under their own document types. Each must return
            // an IE906 listing both errors in document order, unaffected by the indentation and
            // the ct prefix.
            foreach (object reply in new[] { ICSMessageProcessor.processG2BMessage("CC906B-MSG.ICS", Encoding.UTF8.GetBytes(cc906)), ICS2MessageProcessor.processG2BMessage("CC3N99-MSG.ICS2", Encoding.UTF8.GetBytes(cc906)) })
                Assert.Equal(new[] { "12", "13" }, ((IE906)reply).ErrorList.Select(x => x.ErrorCode));
        }

        /// <summary>The texts a report prints, as its PDF export carries them.</summary>
        static List<string> Printed(DevExpress.XtraReports.UI.XtraReport report)
        {
            // The whole PDF is exported into memory before it is searched.
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            // Code page 1252 maps each byte to one character, so the raw PDF can be matched as
            // text. The pattern collects the string operand of each "(...) Tj" text-showing
            // operator. A value is found only if the exporter writes it as one literal string of
            // its own.
            return Regex.Matches(Encoding.GetEncoding(1252).GetString(pdf.ToArray()), @"\((.*?)\) Tj").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        [Fact]
        public void ICS_Report_prints_the_declaration_and_its_goods_items()
        {
            using (var s = NewSession())
            {
                // The report gets an unsaved declaration in a one-item list as its data source.
                // Assert.Contains compares whole list entries, so each value must be printed as
                // one complete string.
                var printed = Printed(new lit.Module.Reports.ICS.ICSDeclaration { DataSource = new List<ICSENSHeader> { Declaration(s) } });
                Assert.Contains("HR26ICS000001", printed);
                Assert.Contains("Shipper Ltd", printed);
                Assert.Contains("Bicikli", printed);
            }
        }

        /// <summary>
        /// ConsignmentMasterLevel is used without being assigned, so a new ICS2ENSHeader must
        /// already hold one or the Add throws. The PRE test, by contrast, creates its master
        /// consignment when it is null.
        /// </summary>
        static ICS2ENSHeader Ens2(Session s)
        {
            var ens = new ICS2ENSHeader(s) { LRN = "HR26ENS000007", ActiveBorderTransportMeansIdentity = "RI-123-AB", Declarant = Party(s, "Deklarant d.o.o.", "HR789") };
            var house = new ICS2ENSHouseConsignment(s) { HouseConsignmentNumber = 1, TransportDocumentNumber = "CMR-55" };
            var item = new ICS2ENSGoodsItem(s) { GoodsItemNumber = 1, DescriptionOfGoods = "Vijci", GrossMass = 10 };
            item.Packaging.Add(new ICS2ENSPackaging(s) { NumberOfPackages = 2, ShippingMarks = "X1" });
            house.GoodsItem.Add(item);
            ens.ConsignmentMasterLevel.ConsignmentHouseLevel.Add(house);
            return ens;
        }

        [Fact]
        public void ICS2_ENS_Send_IE3F50_is_the_declaration_with_its_house_consignments()
        {
            using (var s = NewSession())
            {
                // The root of this output is the IE3F50 message itself, with no G2B envelope, so
                // Leaf paths start at the message's own children.
                var f50 = XDocument.Load(ICS2MessageGenerator.SerializeToIE3F50_A50("IE3F50", new ICS2IE3F50_A50Data { MessageSender = "12345678901", declaration = Ens2(s) }, "", "")).Root;
                Assert.Equal("IE3F50", f50.Name.LocalName);
                Assert.Equal("HR26ENS000007", Leaf(f50, "LRN"));
                Assert.Equal("RI-123-AB", Leaf(f50, "ActiveBorderTransportMeans/identificationNumber"));
                Assert.Equal("HR789", Leaf(f50, "Declarant/identificationNumber"));
                Assert.Equal("CMR-55", Leaf(f50, "ConsignmentMasterLevel/ConsignmentHouseLevel/TransportDocumentHouseLevel/documentNumber"));
                Assert.Equal("Vijci", Leaf(f50, "ConsignmentMasterLevel/ConsignmentHouseLevel/GoodsItem/Commodity/descriptionOfGoods"));
                Assert.Equal("X1", Leaf(f50, "ConsignmentMasterLevel/ConsignmentHouseLevel/GoodsItem/Packaging/shippingMarks"));
            }
        }

        /// <summary>ICS2-ENS-SEND: the transport means, information, actors, dangerous goods and sealed containers of the ENS are in IE3F50 and IE3A50.</summary>
        [Fact]
        public void ICS2_ENS_Send_IE3F50_and_IE3A50_carry_transport_means_information_actors_dangerous_goods_and_seals()
        {
            using (var s = NewSession())
            {
                var ens = Ens2(s);
                // An MRN is set so that the IE3A50 pass of the loop below has something to refer
                // to.
                ens.MRN = "26HR000000000099B2";
                // One HR country and one actor role object are shared by every actor and passive
                // transport means built below.
                var (master, hr, role) = (ens.ConsignmentMasterLevel, new Country(s) { a2Code = "HR" }, new RDAdditionalSupplyChainActorRoleCode(s) { Code = "CS" });
                var house = master.ConsignmentHouseLevel.Single();
                var item = house.GoodsItem.Single();
                // Each level gets an actor with its own EORI (HR301 master, HR302 house, HR303
                // item), so each path below proves the actor was written at the right level.
                ICS2ENSAdditionalSupplyChainActor Actor(string eori) => new ICS2ENSAdditionalSupplyChainActor(s) { Role = role, Actor = Party(s, "Konsolidator d.o.o.", eori) };
                ICS2ENSPassiveBorderTransportMeans Means(string id) => new ICS2ENSPassiveBorderTransportMeans(s) { IdentificationNumber = id, Nationality = hr };
                // The code is the first five characters of the text, so "10600 hitno" gets code
                // "10600". The text must therefore be at least five characters long, or Substring
                // throws ArgumentOutOfRangeException.
                ICS2ENSAdditionalInformation Info(string text) => new ICS2ENSAdditionalInformation(s) { Code = new RDAdditionalInformation(s) { Code = text.Substring(0, 5) }, Text = text };
                master.AdditionalSupplyChainActor.Add(Actor("HR301"));
                house.AdditionalSupplyChainActor.Add(Actor("HR302"));
                item.AdditionalSupplyChainActor.Add(Actor("HR303"));
                house.PassiveBorderTransportMeans.Add(Means("RI-456-CD"));
                item.PassiveBorderTransportMeans.Add(Means("RI-789-EF"));
                house.AdditionalInformation.Add(Info("10600 hitno"));
                item.AdditionalInformation.Add(Info("20300 krhko"));
                item.DangerousGoods.Add(new ICS2ENSDangerousGoods(s) { UNNumber = new RDUnDangerousGoodsCode(s) { Code = "1203" } });
                var box = new ICS2ENSTransportEquipment(s) { ContainerIdentificationNumber = "MSKU1234565", NumberOfSeals = 1 };
                box.Seal.Add(new ICS2ENSSeal(s) { Identifier = "S-77" });
                item.TransportEquipment.Add(box);
                // This second item has no GoodsItemNumber set, yet the check below expects "1" and
                // "2" in document order. The message therefore numbers the items of a house
                // consignment in sequence.
                house.GoodsItem.Add(new ICS2ENSGoodsItem(s) { DescriptionOfGoods = "Matice", GrossMass = 5 });
                foreach (var type in new[] { "IE3F50", "IE3A50" })
                {
                    // IE3F50 and IE3A50 must produce the same consignment tree; Single requires
                    // exactly one ConsignmentMasterLevel under the root.
                    var consignment = XDocument.Load(ICS2MessageGenerator.SerializeToIE3F50_A50(type, new ICS2IE3F50_A50Data { declaration = ens }, "", "")).Root.Elements().Single(e => e.Name.LocalName == "ConsignmentMasterLevel");
                    // Leaf follows the first match at every step, so all of these values are read
                    // from the first house consignment and its first goods item.
                    foreach (var (path, value) in new[] { ("AdditionalSupplyChainActor/identificationNumber", "HR301"), ("AdditionalSupplyChainActor/role", "CS"),
                        ("ConsignmentHouseLevel/AdditionalSupplyChainActor/identificationNumber", "HR302"), ("ConsignmentHouseLevel/GoodsItem/AdditionalSupplyChainActor/identificationNumber", "HR303"),
                        ("ConsignmentHouseLevel/PassiveBorderTransportMeans/identificationNumber", "RI-456-CD"), ("ConsignmentHouseLevel/PassiveBorderTransportMeans/nationality", "HR"),
                        ("ConsignmentHouseLevel/GoodsItem/PassiveBorderTransportMeans/identificationNumber", "RI-789-EF"),
                        ("ConsignmentHouseLevel/AdditionalInformation/text", "10600 hitno"), ("ConsignmentHouseLevel/GoodsItem/AdditionalInformation/code", "20300"),
                        ("ConsignmentHouseLevel/GoodsItem/Commodity/DangerousGoods/UNNumber", "1203"),
                        ("ConsignmentHouseLevel/GoodsItem/TransportEquipment/containerIdentificationNumber", "MSKU1234565"), ("ConsignmentHouseLevel/GoodsItem/TransportEquipment/Seal/identifier", "S-77") })
                        Assert.Equal(value, Leaf(consignment, path));
                    // Descendants reaches goodsItemNumber at every depth, so only the two goods
                    // items may carry one.
                    Assert.Equal(new[] { "1", "2" }, consignment.Descendants().Where(e => e.Name.LocalName == "goodsItemNumber").Select(e => e.Value));
                }
            }
        }

        [Fact]
        public void ICS_ENS_by_air_without_a_crossing_nationality_passes_C024()
        {
            using (var s = NewSession())
            {
                var ens = Declaration(s);
                // Only the transport mode at the border changes from the standard declaration.
                // Results for every rule are gathered, and only C024 ending Invalid fails the
                // test.
                ens.TransportModeAtTheBorder = new RDTransportMode(s) { Code = "4" };
                Assert.DoesNotContain(Validator.RuleSet.Validate(new[] { ens }, DefaultContexts.Save), r => r.Rule.Properties.Name == "C024" && r.State == ValidationState.Invalid);
            }
        }

        [Fact]
        public void ICS2_ENS_without_a_departure_date_breaks_R3035()
        {
            using (var s = NewSession())
            {
                var ens = new ICS2ENSHeader(s);
                // The lambda runs validation again on every call, so the second call sees the
                // departure date set in between. Single requires exactly one result with this rule
                // id.
                Func<ValidationState> r3035 = () => Validator.RuleSet.Validate(new[] { ens }, DefaultContexts.Save).Single(r => r.Rule.Id == "ICS2-hd-R3035").State;
                Assert.Equal(ValidationState.Invalid, r3035());
                ens.EstimatedDateAndTimeOfDeparture = new DateTime(2026, 12, 14, 8, 0, 0);
                Assert.Equal(ValidationState.Valid, r3035());
            }
        }

        [Fact]
        public void ICS2_ENS_routing_from_the_loading_to_the_unloading_country_passes_R3014()
        {
            using (var s = NewSession())
            {
                var ens = Ens2(s);
                // The loading country is DE and the unloading country is HR; the routing list
                // below starts at DE (Seq 1) and ends at HR (Seq 2).
                var (de, hr) = (new Country(s) { a2Code = "DE" }, new Country(s) { a2Code = "HR" });
                (ens.ConsignmentMasterLevel.PlaceOfLoadingAddressCountry, ens.ConsignmentMasterLevel.PlaceOfUnLoadingAddressCountry) = (de, hr);
                ens.CountriesOfRoutingOfMeansOfTransport.Add(new ICS2ENSCountriesOfRoutingOfMeansOfTransport(s) { Seq = 1, Country = de });
                ens.CountriesOfRoutingOfMeansOfTransport.Add(new ICS2ENSCountriesOfRoutingOfMeansOfTransport(s) { Seq = 2, Country = hr });
                // R3013 and R3014 are read as boolean properties of the header, computed from the
                // countries set above.
                Assert.True(ens.R3013);
                Assert.True(ens.R3014);
            }
        }

        [Fact]
        public void ICS2_ENS_amendment_carries_the_MRN_and_the_invalidation_goes_in_the_G2B_envelope()
        {
            using (var s = NewSession())
            {
                var ens = Ens2(s);
                ens.MRN = "26HR000000000099B2";
                // An IE3A50 amendment with the "_" amendment type names the declaration by MRN
                // only; the LRN must be absent.
                var a50 = XDocument.Load(ICS2MessageGenerator.SerializeToIE3F50_A50("IE3A50", new ICS2IE3F50_A50Data { AmendmentType = lit.Module.Generators.ICS.Serializers.Gen6AmendmentType._, declaration = ens }, "", "")).Root;
                Assert.Equal("26HR000000000099B2", Leaf(a50, "MRN"));
                Assert.Null(Leaf(a50, "LRN"));

                // Unlike IE3F50 and IE3A50, the IE3Q04 invalidation comes back inside a G2B
                // envelope with document type "IE3Q04-MSG.ICS2".
                XElement q04 = Message(ICS2MessageGenerator.SerializeToIE3Q04("IE3Q04", new IE3Q04Data(new DateTime(2026, 12, 14), "", true, ens) { MessageSender = "12345678901" }, "", Guid.NewGuid().ToString()), out string docType);
                Assert.Equal("IE3Q04-MSG.ICS2", docType);
                Assert.Equal("26HR000000000099B2", Leaf(q04, "MRN"));
                // The issue date passed to IE3Q04Data is written as yyyy-MM-dd.
                Assert.Equal("2026-12-14", Leaf(q04, "documentIssueDate"));
            }
        }

        /// <summary>
        /// ICS2-CODES: the code lists an ENS (SpecificCircumstanceIndicator) and a PRE (TypeOfpresentation) require
        /// open from CodeList in the shipped model's navigation, and a code typed in there is saved.
        /// </summary>
        [Fact]
        public void ICS2_code_lists_open_from_the_CodeList_navigation_and_a_code_typed_in_is_saved()
        {
            // Each code type must have a node under NavigationItems/CodeList whose ViewId is the
            // type name plus "_ListView"; a missing CodeList or type node turns the ?. chain into
            // null, and the assertion fails.
            var app = DashboardTests.LoggedOn();
            Window main = app.CreateMainWindow();
            foreach (var (type, code) in new[] { (typeof(ICS2SpecificCircumstanceIndicator), "F50"), (typeof(ICS2TypeOfpresentation), "MRN") })
            {
                Assert.Equal(type.Name + "_ListView", ((ModelNodeBase)app.Model.GetNode("NavigationItems").GetNode("CodeList")?.GetNode(type.Name))?.GetValue("ViewId"));
                main.SetView(app.CreateListView(type, true));
                var add = main.GetController<NewObjectViewController>().NewObjectAction;
                // The New action's first item creates the object, and its detail view becomes the
                // last window of the show-view strategy.
                add.DoExecute(add.Items[0]);
                Window detail = app.ShowViewStrategy.Windows.Last();
                type.GetProperty("Code").SetValue(detail.View.CurrentObject, code);
                detail.GetController<ModificationsController>().SaveAction.DoExecute();
                // A new object space sees only what was committed. Single requires exactly one
                // stored object of the type, so the save went through and no other instance
                // exists.
                Assert.Equal(code, type.GetProperty("Code").GetValue(app.CreateObjectSpace(type).GetObjects(type).Cast<object>().Single()));
            }
        }

        [Fact]
        public void ICS2_PRE_Send_IE3G301_presents_the_goods_of_the_previous_documents()
        {
            using (var s = NewSession())
            {
                var pre = new ICS2PREHeader(s) { LRN = "HR26PRE000003", PersonPresentingTheGoods = Party(s, "Prijevoznik d.o.o.", "HR111") };
                // The master consignment is created only when the new header does not already
                // supply one.
                if (pre.ConsignmentMasterLevel == null)
                    pre.ConsignmentMasterLevel = new ICS2PREMasterConsignment(s);
                // The previous document's reference is an ENS MRN; goods item identifier 2 must
                // come out as the text "2".
                var doc = new ICS2PREPreviousDocument(s) { Reference = "26HR000000000099B2" };
                doc.GoodsItemIdentifier.Add(new ICS2PREGoodsItemIdentifier(s) { Identifier = 2 });
                pre.ConsignmentMasterLevel.PreviousDocument.Add(doc);
                // Like IE3Q04, IE3G301 is wrapped in a G2B envelope, here with the ".ICS2"
                // document type.
                XElement g301 = Message(ICS2MessageGenerator.SerializeToIE3G301("IE3G301", new ICS2IE3G301Data { MessageSender = "12345678901", declaration = pre }, "", Guid.NewGuid().ToString()), out string docType);
                Assert.Equal("IE3G301-MSG.ICS2", docType);
                Assert.Equal("HR26PRE000003", Leaf(g301, "LRN"));
                Assert.Equal("HR111", Leaf(g301, "PersonPresentingTheGoods/identificationNumber"));
                Assert.Equal("26HR000000000099B2", Leaf(g301, "ConsignmentMasterLevel/PreviousDocument/referenceNumber"));
                Assert.Equal("2", Leaf(g301, "ConsignmentMasterLevel/PreviousDocument/goodsItemIdentifier"));
            }
        }
    }
}
