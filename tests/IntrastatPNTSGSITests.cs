/*
 * Tests that an Intrastat return is built from the month's typed-in invoices and written as INST
 * messages, that PNTS declarations become IETS, PR100 and GS001 messages, that a local customs
 * server's reply is read back, and that GSI requests reach a local server. Each test opens its own
 * session with NewSession. It fills the code lists with Setup and builds objects through Invoice,
 * Return, Declaration or Request, all of which need the Lists that Setup returns. Output is
 * checked as text through Printed for reports and through Values for XML. Setup and the GSI test
 * also change static state that later tests see.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DevExpress.Xpo;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.INST;
using lit.Module.Clients;
using lit.Module.Generators.INST;
using lit.Module.Generators.PNTS;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.Processors.PNTS;
using lit.Servers;
using Xunit;

namespace lit.Tests
{
    /// <summary>Intrastat returns from invoices typed in, the PNTS messages, GSI requests sent to the local server.</summary>
    public class IntrastatPNTSGSITests
    {
        /// <summary>A session over a data layer of its own, so that what one test commits stays out of the others.</summary>
        static UnitOfWork NewSession() => new UnitOfWork(new ThreadSafeDataLayer(new DevExpress.Xpo.Metadata.ReflectionDictionary(),
            XpoDefault.GetConnectionProvider("inst-" + Guid.NewGuid(), DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists)));

        /// <summary>
        /// Binds the report to a one-row array holding the given object and exports it to PDF in
        /// memory. It reads the bytes back as Windows-1252 text and joins every string drawn by the
        /// PDF text operator with "|", so tests can check printed values with Assert.Contains.
        /// </summary>
        static string Printed(DevExpress.XtraReports.UI.XtraReport report, object row)
        {
            report.DataSource = new[] { row };
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            // Only text written as a literal string in parentheses directly before Tj is captured,
            // and the lazy group stops at the first ") Tj", so each match gives one drawn string.
            return string.Join("|", System.Text.RegularExpressions.Regex.Matches(System.Text.Encoding.GetEncoding(1252).GetString(pdf.ToArray()), @"\((.*?)\) Tj").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value));
        }

        /// <summary>
        /// Matches elements at any depth by local name only, so namespaces in the generated
        /// messages never need to be spelled out. Values come back in document order, and an empty
        /// array means no element of that name.
        /// </summary>
        static string[] Values(XContainer x, string name) => x.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).ToArray();

        /// <summary>
        /// Creates a persistent object through its constructor that takes a session, then lets the
        /// caller fill its properties. The object is not committed here; that is left to the test.
        /// </summary>
        static T Code<T>(Session s, Action<T> set) where T : XPBaseObject
        {
            var o = (T)Activator.CreateInstance(typeof(T), s);
            set(o);
            return o;
        }

        /// <summary>
        /// Holds the reference data made by Setup, so that the builders and assertions can reach
        /// the same instances.
        /// </summary>
        class Lists
        {
            public Country HR, DE, IT;
            public Currency EUR, USD;
            public RDPlaceOfDelivery Place;
            public RDNatureOfTransaction Nature;
            public RDTransportMode Road;
            public TARICGoodsNomenclature Cn1, Cn2;
            public Party Own, Buyer;
        }

        /// <summary>
        /// Fills one session with countries, currencies, delivery and transport codes, two
        /// commodity codes and the own company. The return builders look these up or refer to them
        /// directly.
        /// </summary>
        static Lists Setup(UnitOfWork s)
        {
            var l = new Lists
            {
                HR = Code<Country>(s, c => { c.a2Code = "HR"; c.n3Code = "191"; c.Name = "Hrvatska"; }),
                DE = Code<Country>(s, c => { c.a2Code = "DE"; c.n3Code = "276"; c.Name = "Njemačka"; }),
                IT = Code<Country>(s, c => { c.a2Code = "IT"; c.n3Code = "380"; c.Name = "Italija"; }),
                EUR = Code<Currency>(s, c => { c.a3Code = "EUR"; c.n3Code = "978"; }),
                USD = Code<Currency>(s, c => { c.a3Code = "USD"; c.n3Code = "840"; }),
                Place = Code<RDPlaceOfDelivery>(s, c => c.Code = "1"),
                Nature = Code<RDNatureOfTransaction>(s, c => c.Code = "11"),
                Road = Code<RDTransportMode>(s, c => c.Code = "3"),
                Cn1 = Code<TARICGoodsNomenclature>(s, c => { c.SID = "1"; c.goodsNomenclatureCode = "8471300000"; c.CommodityCode = "84713000"; }),
                Cn2 = Code<TARICGoodsNomenclature>(s, c => { c.SID = "2"; c.goodsNomenclatureCode = "0302430000"; c.CommodityCode = "03024300"; }),
            };
            l.Own = Code<Party>(s, p => { p.Name = "Uvoznik d.o.o."; p.VATID = "HR12345678901"; p.NatId = "12345678901"; p.Country = l.HR; p.StreetName = "Ilica"; p.BuildingNumber = "1"; p.CityName = "Zagreb"; });
            // The buyer on every invoice defaults to the own party, which the wizard test later
            // expects to get back as the chosen buyer.
            l.Buyer = l.Own;
            // Flow codes "1" and "2" are both created, because Return picks exactly one of them by
            // code and tests use both.
            Code<IntrastatFlowOfGoods>(s, f => f.Code = "1");
            Code<IntrastatFlowOfGoods>(s, f => f.Code = "2");
            Code<IntrastatReportType>(s, r => r.Code = "I");
            var company = Code<OurCompany>(s, c => c.BasicData = l.Own);
            // Sets the current company on a static member of the module class, so every test that
            // calls Setup replaces the value the previous test left there.
            litModule.CurrentUserBusinessEnvironmentObject = new CurrentUserBusinessEnvironment { Company = company };
            return l;
        }

        /// <summary>
        /// Builds one invoice with a line per tuple. The delivery term is first looked up by code
        /// and is created only when the lookup finds none, so invoices with the same terms can
        /// share one term object.
        /// </summary>
        static IntrastatInvoice Invoice(UnitOfWork s, Lists l, DateTime day, string terms, Country from, Currency currency, params (TARICGoodsNomenclature cn, Country origin, double kg, decimal amount, string text)[] lines)
        {
            var inv = new IntrastatInvoice(s)
            {
                Issuedate = day,
                BuyerCustomerParty = l.Buyer,
                CountryOfDispatch = from,
                DocumentCurrency = currency,
                DeliveryTermsCode = s.FindObject<RDDeliveryTerm>(new DevExpress.Data.Filtering.BinaryOperator("Code", terms)) ?? Code<RDDeliveryTerm>(s, t => t.Code = terms),
                DeliveryTermsPlaceCode = l.Place,
                NatureOfTransaction = l.Nature,
                TransportMode = l.Road,
            };
            // Each line gets the same amount as both its line extension amount and its
            // tax-exclusive amount.
            foreach (var x in lines)
                inv.InvoiceLine.Add(new IntrastatInvoiceItem(s) { CommodityCode = x.cn, CountryOfOrigin = x.origin, NetWeight = x.kg, LineExtensionAmount = x.amount, TaxExclusiveAmount = x.amount, Description = x.text });
            return inv;
        }

        /// <summary>
        /// Every return is for November 2024, so only invoices issued in that month are expected to
        /// feed it.
        /// </summary>
        static Intrastat Return(UnitOfWork s, Lists l, string flow)
        {
            var inst = new Intrastat(s)
            {
                ReferencePeriodYear = 2024,
                ReferencePeriodMonth = 11,
                PSI = l.Own,
                ReportType = s.FindObject<IntrastatReportType>(null),
            };
            // Single throws unless exactly one flow has the requested code, which holds because
            // Setup creates "1" and "2" once each.
            inst.LookupFlowOfGoods = new XPCollection<IntrastatFlowOfGoods>(s).Single(f => f.Code == flow);
            return inst;
        }

        [Fact]
        public void INST_GEN_return_is_made_from_the_invoices_of_the_month_and_serialised_as_IR001A()
        {
            var s = NewSession();
            var l = Setup(s);
            Invoice(s, l, new DateTime(2024, 11, 5), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 10.5, 1000m, "Laptop"), (l.Cn2, l.IT, 2, 200m, "Riba"));
            Invoice(s, l, new DateTime(2024, 11, 20), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 4.5, 500m, "Monitor"));
            // The December invoice falls outside the November period and is expected to be left
            // out, which is why only two invoices are counted.
            Invoice(s, l, new DateTime(2024, 12, 1), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 99, 9999m, "Next month"));
            var inst = Return(s, l, "1");

            inst.Recreate();

            Assert.Equal(2, inst.Invoices.Count);
            Assert.Equal(2, inst.TotalItems);
            // Both laptop and monitor lines share commodity 8471300000 and origin DE, and they are
            // expected to merge into one item: 10.5 + 4.5 = 15 kg and 1000 + 500 = 1500. The fish
            // line stays a second item, giving 1500 + 200 = 1700 in total.
            var laptop = inst.Items.Single(i => i.CN8Code == "8471300000");
            Assert.Equal(15.0, laptop.NetWeight);
            Assert.Equal(1500m, laptop.InvoicedAmount);
            Assert.Contains("Laptop", laptop.GoodsDescription);
            Assert.Contains("Monitor", laptop.GoodsDescription);
            Assert.Equal(1700m, inst.TotalInvoicedAmount);

            var xml = XDocument.Load(INSTMessageGenerator.SerializeToIR002("IR002A", new IR002Data { declaration = inst }, "", Guid.NewGuid().ToString()));
            Assert.Equal(new[] { "IR001A-MSG.INST" }, Values(xml, "DocType"));
            Assert.Equal(new[] { "1" }, Values(xml, "FlowOfGoods"));
            Assert.Equal(new[] { "2024-11" }, Values(xml, "ReferencePeriod"));
            Assert.Equal(new[] { "12345678901" }, Values(xml, "PSININumber"));
            // The message carries the eight-digit CommodityCode, not the ten-digit code the items
            // expose. The values are sorted descending so the check does not depend on item order.
            Assert.Equal(new[] { "84713000", "03024300" }, Values(xml, "CN8Code").OrderByDescending(v => v));
            Assert.Equal(new[] { "2" }, Values(xml, "TotalItems"));
            var ir001 = XDocument.Load(inst.SerializeToIR001());
            Assert.Equal(new[] { "ISA.HR" }, Values(ir001, "AppId"));
            Assert.Single(Values(ir001, "TraderMsgId"));

            // With 10 kg over 4 units, setting the quantity to 2 is expected to give 10 / 4 × 2 =
            // 5 kg. The intermediate zero must not lose the weight per unit.
            var item = new IntrastatInvoiceItem(s) { InvoicedQuantity = 4, NetWeight = 10 };
            item.InvoicedQuantity = 0;
            item.InvoicedQuantity = 2;
            Assert.Equal(5.0, item.NetWeight);

            // Removing the items must also delete them from the session, not just empty the
            // return's collection.
            inst.RemoveAllItems();
            Assert.Equal(0, inst.TotalItems);
            Assert.Empty(new XPCollection<IntrastatItem>(s));
        }

        /// <summary>
        /// Clicks the first button anywhere under the root whose text matches exactly. First throws
        /// when no such button exists.
        /// </summary>
        static void Click(System.Windows.Forms.Control root, string text) => All(root).OfType<System.Windows.Forms.Button>().First(b => b.Text == text).PerformClick();

        /// <summary>
        /// Walks the control tree depth-first, each control before its children. The result is
        /// materialised as a list.
        /// </summary>
        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) =>
            c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToList();

        [Fact]
        public void INST_GEN_wizard_offers_the_buyers_of_the_month_and_returns_the_chosen_one()
        {
            var s = NewSession();
            var l = Setup(s);
            Invoice(s, l, new DateTime(2024, 11, 5), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 1, 100m, "A"));
            // The October invoice gets a different buyer, so the wizard's buyer list for November
            // must leave that buyer out.
            Invoice(s, l, new DateTime(2024, 10, 5), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 1, 100m, "B")).BuyerCustomerParty = Code<Party>(s, p => { p.Name = "Lani"; p.Country = l.HR; });
            // The wizard is handed only the data layer, so the objects it reads are committed
            // first.
            s.CommitChanges();
            var data = new lit.Module.Win.Controllers.WizardData { flowofgoods = "1" };
            using (var w = new lit.Module.Win.IntrastatGenerateWizard { Dal = s.DataLayer, data = data })
            {
                w.reportingMonth.Text = "11";
                w.reportingYear.Text = "2024";
                // Button.PerformClick does nothing unless the button can be selected, which needs
                // the form to be shown.
                w.Show();
                Click(w, "Next >");
                w.flowofgoods.EditValue = "1";
                Click(w, "Next >");
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)w.Controls.Find("gridControl1", true).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                // Only the own party bought in November, so the grid must show exactly one row.
                Assert.Equal(1, grid.RowCount);
                grid.FocusedRowHandle = 0;
                Click(w, "Next >");
                Click(w, "Finish");
            }
            Assert.True(data.finishexitmode);
            // The chosen buyer comes back as the Oid of the party in text form, together with the
            // month, year and flow typed in.
            Assert.Equal(l.Own.Oid.ToString(), data.oid);
            Assert.Equal(("11", "2024", "1"), (data.reportingMonth, data.reportingYear, data.flowofgoods));
        }

        [Fact]
        public void INST_RPT_return_form_invoice_specification_and_invoice_print_their_data()
        {
            var s = NewSession();
            var l = Setup(s);
            var inv = Invoice(s, l, new DateTime(2024, 11, 5), "EXW", l.DE, l.EUR, (l.Cn1, l.DE, 10.5, 1000m, "Laptop"));
            // A distinctive invoice ID makes it easy to find in both the invoice specification and
            // the invoice print.
            inv.ID = "R-17/2024";
            var inst = Return(s, l, "1");
            inst.Recreate();
            Assert.Contains("8471300000", Printed(new lit.Module.Reports.Intrastat_report(), inst));
            Assert.Contains("R-17/2024", Printed(new lit.Module.Reports.intrastat_invoice_specification(), inst));
            var printed = Printed(new lit.Module.Reports.Intrastat_invoice(), inv);
            Assert.Contains("Laptop", printed);
            Assert.Contains("R-17/2024", printed);
        }

        [Fact]
        public void Statistical_value_follows_the_delivery_terms_and_an_unknown_term_stops_the_return()
        {
            var s = NewSession();
            var l = Setup(s);
            var inv = Invoice(s, l, new DateTime(2024, 11, 5), "CPT", l.DE, l.EUR, (l.Cn1, l.DE, 1, 1000m, "Laptop"));
            // With CPT terms the line carries a foreign expense of 100 and a domestic expense of
            // 30, and the expected statistical value 1070 equals 1000 + 100 − 30.
            inv.InvoiceLine[0].ExpenseForeignAmount = 100m;
            inv.InvoiceLine[0].ExpenseDomesticAmount = 30m;
            var inst = Return(s, l, "1");
            inst.Recreate();
            Assert.Equal(1070m, inst.Items.Single().StatisticalValue);
            // The expected value rises by 1000 and stays a single item, so this USD line of 1088.2
            // is expected to count as 1000 and to merge with the first line.
            Invoice(s, l, new DateTime(2024, 11, 6), "CPT", l.DE, l.USD, (l.Cn1, l.DE, 1, 1088.2m, "Laptop"));
            inst.Recreate();
            Assert.Equal(2070m, inst.Items.Single().StatisticalValue);

            // A term code with no known rule must make Recreate throw, not produce a value.
            inv.DeliveryTermsCode = Code<RDDeliveryTerm>(s, t => t.Code = "XXX");
            Assert.Throws<ArgumentOutOfRangeException>(() => inst.Recreate());
        }

        [Fact]
        public void Dispatch_keeps_buyers_apart_and_reads_only_the_sellers_invoices()
        {
            var s = NewSession();
            var l = Setup(s);
            var other = Code<Party>(s, p => { p.Name = "Kupac GmbH"; p.VATID = "DE999"; p.Country = l.DE; });
            var third = Code<Party>(s, p => { p.Name = "Acquirente"; p.VATID = "IT777"; p.Country = l.IT; });
            // Two dispatch invoices alike in every line value but sold by the own party to buyers
            // in different countries.
            foreach (var buyer in new[] { other, third })
            {
                var inv = Invoice(s, l, new DateTime(2024, 11, 5), "FOB", l.HR, l.USD, (l.Cn1, l.HR, 1, 1088.2m, "Laptop"));
                inv.SellerSupplierParty = l.Own;
                inv.BuyerCustomerParty = buyer;
            }
            var inst = Return(s, l, "2");
            inst.Recreate();
            // The items are kept apart by the buyer's VAT number even though commodity and amount
            // match. Each 1088.2 USD invoice is expected to come out as 1000.
            Assert.Equal(new[] { "DE999", "IT777" }, inst.Items.Select(i => i.VATNumber).OrderBy(v => v));
            Assert.All(inst.Items, i => Assert.Equal(1000m, i.InvoicedAmount));
        }

        /// <summary>
        /// Builds a declaration with one item on the master consignment and one on a single house
        /// consignment. The flag chooses whether the goods count as presented.
        /// </summary>
        static PNTSHeader Declaration(UnitOfWork s, Lists l, bool presented)
        {
            var d = new PNTSHeader(s) { LRN = "HR26PNTS0001", GoodsPresentedIndicator = presented, Declarant = l.Own, EstimatedDateAndTimeOfPresentationOfTheGoods = new DateTime(2024, 11, 5, 10, 0, 0) };
            // The declarant is the own party, so its EORI becomes the first identification number
            // in the message, ahead of the consignor's GB123.
            l.Own.EORI = "HR12345678901";
            d.SupervisingCustomsOffice = new CustomsOffice(s) { ReferenceNumber = "HR080594" };
            var m = new PNTSMasterConsignment(s) { Consignor = Code<Party>(s, p => { p.Name = "Shipper Ltd"; p.EORI = "GB123"; }), PlaceOfLoadingLocation = "Rotterdam", PlaceOfLoadingCountry = l.DE };
            d.MasterConsignment = m;
            m.ConsignmentItem.Add(new PNTSMasterConsignmentItem(s) { GoodsItemNumber = 1, DescriptionOfGoods = "Laptopi", CommodityCode = l.Cn1, GrossMass = 120.5m });
            var h = new PNTSHouseConsignment(s) { HouseConsignmentNumber = 1, ReferenceNumberUCR = "UCR-7" };
            h.ConsignmentItem.Add(new PNTSHouseConsignmentItem(s) { GoodsItemNumber = 1, DescriptionOfGoods = "Riba", CommodityCode = l.Cn2, GrossMass = 30m });
            m.HouseConsignment.Add(h);
            return d;
        }

        [Fact]
        public void PNTS_SEND_declaration_is_serialised_as_IETS15_with_its_consignments()
        {
            var s = NewSession();
            var l = Setup(s);
            var d = Declaration(s, l, false);
            var data = new PNTSIETS15_13_Data { declaration = d, MessageSender = "HR12345678901" };

            var xml = XDocument.Load(PNTSMessageGenerator.SerializeToIETS15("IETS15", data, "", "m-1"));
            Assert.Equal(new[] { "IETS15D-MSG.PNTS" }, Values(xml, "DocType"));
            Assert.Equal("IETS15D", xml.Descendants().Single(e => e.Name.LocalName == "messageType").Value);
            Assert.Equal(new[] { "HR26PNTS0001" }, Values(xml, "LRN"));
            Assert.Equal(new[] { "HR080594" }, Values(xml, "referenceNumber"));
            Assert.Equal(new[] { "Laptopi", "Riba" }, Values(xml, "descriptionOfGoods"));
            // The HS subheading is the first six digits of each item's commodity code: 847130 from
            // 84713000 and 030243 from 03024300.
            Assert.Equal(new[] { "847130", "030243" }, Values(xml, "harmonizedSystemSubHeadingCode"));
            Assert.Equal(new[] { "UCR-7" }, Values(xml, "referenceNumberUCR"));
            Assert.Equal(new[] { "HR12345678901", "GB123" }, Values(xml, "identificationNumber"));

            // The message data holds the same declaration object, so flipping the flag changes the
            // next serialisation and the document type turns from D to P.
            d.GoodsPresentedIndicator = true;
            Assert.Equal(new[] { "IETS15P-MSG.PNTS" }, Values(XDocument.Load(PNTSMessageGenerator.SerializeToIETS15("IETS15", data, "", "m-2")), "DocType"));
            // An amendment message must still carry both items' descriptions along with the
            // amendment number.
            var amend = XDocument.Load(PNTSMessageGenerator.SerializeToIETS13("IETS13", new PNTSIETS15_13_Data { declaration = d, AmendmentNumber = 2, AmendmentReason = "Masa" }, "", "m-3"));
            Assert.Equal(new[] { "2" }, Values(amend, "amendmentNumber"));
            Assert.Equal(new[] { "Laptopi", "Riba" }, Values(amend, "descriptionOfGoods"));
        }

        [Fact]
        public void PNTS_RPT_declaration_prints_its_items_and_house_consignments()
        {
            var s = NewSession();
            var printed = Printed(new lit.Module.Reports.PNTS.PNTSDeclaration(), Declaration(s, Setup(s), false));
            Assert.Contains("HR26PNTS0001", printed);
            Assert.Contains("Laptopi", printed);
            Assert.Contains("UCR-7", printed);
        }

        [Fact]
        public void PNTS_PR100_documents_are_embedded_and_GS001A_names_the_upload()
        {
            var s = NewSession();
            var l = Setup(s);
            var d = Declaration(s, l, true);
            d.MRN = "24HR000000000001";
            var file = new DevExpress.Persistent.BaseImpl.FileData(s) { FileName = "racun.pdf", Content = new byte[] { 1, 2, 3 } };
            var pr = new PR100Data { declaration = d, Context = "PNTS", DocumentsAvailable = 1, MessageSender = "HR12345678901",
                RequestedDocuments = new System.ComponentModel.BindingList<RequestedDocumentsData> { new RequestedDocumentsData(null, "Račun", "Račun 1", null, "pdf", file) } };
            var bare = XDocument.Load(PNTSMessageGenerator.SerializeToPR100A_bare("PR100A", pr, "", "m-4"));
            Assert.Equal("PR100A", bare.Root.Name.LocalName);
            Assert.Equal(new[] { "24HR000000000001" }, Values(bare, "MRN"));
            // The file's bytes 1, 2 and 3 must be embedded as their Base64 form "AQID".
            Assert.Equal(new[] { "AQID" }, Values(bare, "documentImage"));

            // The upload headers name the document type and use the MRN as description, and the
            // GS001A message must carry the upload URI.
            var headers = new System.Collections.Generic.Dictionary<string, string> { { "X-CURH-G2B-DocumentType", "PR100A" }, { "X-CURH-G2B-Description", d.MRN } };
            var gs = XDocument.Load(PNTSMessageGenerator.SerializeToGS001A("GS001A", new PNTSGS001Data("http://host/documents/1", "AQID", headers, d), "", "m-4"));
            Assert.Equal(new[] { "GS001A-MSG.PNTS" }, Values(gs, "DocType"));
            Assert.Equal(new[] { "http://host/documents/1" }, Values(gs, "uri"));
        }

        [Fact]
        public void PNTS_RECV_the_local_customs_server_answers_the_declaration_and_its_reply_gives_the_MRN()
        {
            var s = NewSession();
            var d = Declaration(s, Setup(s), false);
            var sent = XDocument.Load(PNTSMessageGenerator.SerializeToIETS15("IETS15", new PNTSIETS15_13_Data { declaration = d, MessageSender = "HR12345678901" }, "", "m-5"));
            // Calls the server's non-public Reply by reflection with the document type, the
            // element and an out slot. Invoke writes the out value back into the array, so a[2]
            // receives the reply's document type. The call's return value then replaces the
            // element in a[1].
            Func<XElement, object[]> reply = decl => { var a = new object[] { "IETS15D-MSG.PNTS", decl, null }; a[1] = typeof(CustomsG2BServer).GetMethod("Reply", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new CustomsG2BServer(), a); return a; };
            var ok = reply(sent.Descendants().Single(e => e.Name.LocalName == "IETS15D"));
            Assert.Equal("IETS28D-MSG.PNTS", ok[2]);
            var accepted = (IETS28Data)PNTSMessageProcessor.processG2BMessage((string)ok[2], System.Text.Encoding.UTF8.GetBytes(ok[1].ToString()));
            Assert.Equal("HR26PNTS0001", accepted.LRN);
            Assert.False(string.IsNullOrEmpty(accepted.MRN));

            // Without an LRN and with no sender, the server is expected to reject the declaration
            // with functional error 12 in an IETS16 reply.
            d.LRN = null;
            var no = reply(XDocument.Load(PNTSMessageGenerator.SerializeToIETS15("IETS15", new PNTSIETS15_13_Data { declaration = d }, "", "m-6")).Descendants().Single(e => e.Name.LocalName == "IETS15D"));
            var rejected = (IETS16Data)PNTSMessageProcessor.processG2BMessage((string)no[2], System.Text.Encoding.UTF8.GetBytes(no[1].ToString()));
            Assert.Equal("12", rejected.FunctionalError.Single().ErrorCode);

            // A schema error report is read to its reason also when an error carries an element not read.
            var report = System.Threading.Tasks.Task.Run(() => (IE917)PNTSMessageProcessor.processG2BMessage("CC917A", System.Text.Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\"?><CC917A xmlns=\"http://www.carina.hr/b2g/CC917A\"><B2GDocumentInfo><RequestHeader><AppId>PNTS</AppId></RequestHeader></B2GDocumentInfo><XmlError><ErrorLineNumber>3</ErrorLineNumber><ErrorCode>12</ErrorCode><ErrorReason>LRN nije ispravan</ErrorReason></XmlError></CC917A>")));
            // Parsing runs on a task and is waited on for five seconds, so a parser that never
            // returns fails the test instead of hanging it.
            Assert.True(report.Wait(5000));
            Assert.Equal("LRN nije ispravan", report.Result.ErrorList.Single().ErrorReason);
        }

        /// <summary>
        /// Builds a food-inspection request, using the own party as both importer and carrier, with
        /// one fish item.
        /// </summary>
        static GSIRequestShipment Request(UnitOfWork s)
        {
            var l = Setup(s);
            var r = new GSIRequestShipment(s)
            {
                TypeofRequest = TypeofRequest.inspekcija_namirnica, Importer = l.Own, Carrier = l.Own, TransportMeansReferenceNumber = "ZG-123-AB",
                DateOfArrival = new DateTime(2024, 11, 5), CustomsDeclarationReferenceNumber = "24HR000001", ConsignmentReferenceNumberUCR = "UCR1",
            };
            r.GSIRequestShipmentItem.Add(new GSIRequestShipmentItem(s) { DescriptionOfGoods = "Riba", CommodityCode = l.Cn2, NetMass = 120 });
            return r;
        }

        [Fact]
        public void GSI_RPT_request_prints_its_shipments()
        {
            var s = NewSession();
            var printed = Printed(new lit.Module.Reports.GSI.GSIRequest(), Request(s));
            Assert.Contains("ZG-123-AB", printed);
            Assert.Contains("Riba", printed);
        }

        [Fact]
        public void GSI_SEND_request_is_sent_to_the_local_server_which_keeps_it_and_numbers_it()
        {
            var server = new GSIServer();
            server.Start(LocalServer.FreePort());
            try
            {
                // Points the client's static production address at the local server by reflection.
                // The field is static, so the change outlasts this test.
                typeof(GSIClient).GetField("prodUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, server.BaseUrl + "GSIEAIPROD/SpedicijaService.asmx");
                var client = new GSIClient(false);
                var app = new DevExpress.ExpressApp.XafApplication();
                client.Echo();
                var s = NewSession();
                var mem = new MemoryStream();
                GSIRequestGenerator.GenXml(Request(s), mem);
                // The user name is sent with spaces around it and is expected to be stored
                // trimmed. Element 2 of the stored request is the XML, whose predmet element
                // carries the request type by its enum name.
                var resp = client.SendGSIRequest(app, new MemoryStream(mem.ToArray()), " operater ", "lozinka", false);
                Assert.False(resp.PredajZahtjevZaInspekcijskiNadzorResult.ImaGreske);
                var stored = server.Requests[resp.PredajZahtjevZaInspekcijskiNadzorResult.IdZahtjeva];
                Assert.Equal("operater", stored[0]);
                Assert.Equal("inspekcija_namirnica", (string)XDocument.Parse(stored[2]).Root.Element("predmet").Attribute("vrsta_predmeta"));

                // An XML body with no requests must come back with the error flag set, request ID
                // 0 and at least one error.
                var bad = client.SendGSIRequest(app, new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<predmeti/>")), "operater", "lozinka", false);
                Assert.True(bad.PredajZahtjevZaInspekcijskiNadzorResult.ImaGreske);
                Assert.Equal(0, bad.PredajZahtjevZaInspekcijskiNadzorResult.IdZahtjeva);
                Assert.NotEmpty(bad.PredajZahtjevZaInspekcijskiNadzorResult.ListaGresaka);
            }
            finally { server.Stop(); }
        }
    }
}
