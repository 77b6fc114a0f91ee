/*
 * Prints the CMR report into PDF and checks the result in two ways: once straight from a
 * consignment typed into memory, and once through the application's Show in Report action on a
 * saved CMR. Pdf turns a report into bytes. Texts pulls the shown strings out of the PDF's text
 * operators. AssertReadablePdf checks the file's structure and page count before the text
 * assertions run.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects.CMR;
using lit.Module.Reports.CMR;
using Xunit;

namespace lit.Tests
{
    /// <summary>The project's own reports printed from typed-in data and exported as PDF.</summary>
    public class ReportTests
    {
        /// <summary>
        /// Latin-1 maps each byte to exactly one character, so character offsets in the decoded
        /// string equal byte offsets in the PDF. AssertReadablePdf relies on this to follow the
        /// startxref and xref offsets.
        /// </summary>
        static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        static byte[] Pdf(DevExpress.XtraReports.UI.XtraReport report)
        {
            // Builds the pages from the data source first. The stream is then copied out whole
            // with ToArray, so its position after writing does not matter.
            report.CreateDocument();
            var ms = new MemoryStream();
            report.ExportToPdf(ms);
            return ms.ToArray();
        }

        /// <summary>The shown strings of the PDF's text operators, in order.</summary>
        static List<string> Texts(byte[] pdf) =>
            Regex.Matches(Latin1.GetString(pdf), @"\(((?:[^()\\]|\\.)*)\) Tj").Cast<Match>().Select(m => Regex.Unescape(m.Groups[1].Value.Replace("\\(", "(").Replace("\\)", ")"))).ToList();

        /// <summary>What a reader checks first: header, cross-reference table pointing at each object, trailer, page count.</summary>
        static void AssertReadablePdf(byte[] pdf, int pages)
        {
            var s = Latin1.GetString(pdf);
            Assert.StartsWith("%PDF-1.", s);
            Assert.EndsWith("%%EOF\n", s);
            // startxref is followed by the byte offset of the cross-reference table, and the next
            // assertion checks that this offset lands on the xref keyword itself.
            int xref = int.Parse(Regex.Match(s, @"startxref\n(\d+)").Groups[1].Value);
            Assert.Equal("xref", s.Substring(xref, 4));
            // Only in-use entries (marked n) are collected, so the free entry for object 0 is
            // skipped and entry i must point at object i + 1. This holds only while objects are
            // numbered consecutively from 1.
            var entries = Regex.Matches(s.Substring(xref), @"(\d{10}) 00000 n").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
            for (int i = 0; i < entries.Count; i++) Assert.StartsWith($"{i + 1} 0 obj", s.Substring(entries[i]));
            Assert.Contains($"/Count {pages} >>", s);
            // The trailing space and slash keep /Type /Pages from matching, so each page object is
            // counted once; seven copies give seven matches.
            Assert.Equal(pages, Regex.Matches(s, @"/Type /Page /").Count);
        }

        [Fact]
        public void CmrPrintsTheTypedInConsignmentOnEveryCopy()
        {
            // A unit of work over its own data layer is enough here, because the report reads the
            // object from memory and nothing is saved.
            var uow = new UnitOfWork(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("test-" + System.Guid.NewGuid(), AutoCreateOption.SchemaAlreadyExists)));
            var cmr = new CMRHeader(uow) { CMRReferenceNumber = "CMR-2026-0042", ConsignorTxt = "Pošiljatelj d.o.o.\nZagreb", ConsigneeTxt = "Primatelj GmbH, Wien", Franco = true, IssuePlace = "Zagreb" };
            cmr.Item.MarksAndNumbers = "M-1"; cmr.Item.NumberOfPackages = 3; cmr.Item.NatureOfTheGoods = "Vijci"; cmr.Item.GrossMass = 120.5;

            // The report gets a one-element list, so every page comes from this one consignment.
            var pdf = Pdf(new CMR_1976 { DataSource = new List<CMRHeader> { cmr } });

            AssertReadablePdf(pdf, 7);
            var texts = Texts(pdf);
            // seven copies (consignor, consignee, carrier, A-D), each with the header and its goods line
            Assert.Equal(7, texts.Count(t => t == "CMR-2026-0042"));
            Assert.Equal(7, texts.Count(t => t == "Primatelj GmbH, Wien"));
            Assert.Equal(7, texts.Count(t => t == "Vijci"));
            Assert.Equal(7, texts.Count(t => t == "M-1"));
            // A ticked Franco box comes out as text beginning with [X], once per copy.
            Assert.Equal(7, texts.Count(t => t.StartsWith("[X] ") && t.Contains("Franco")));
        }

        /// <summary>A CMR typed in and saved in the application is offered the CMR report in place, which opens its preview.</summary>
        [Fact]
        public void CmrTypedInTheApplicationOpensItsReportPreview()
        {
            var app = new XafApplication { ApplicationName = "lit" };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(),
                XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;Name=" + System.Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));
            // Setup loads the modules, and UpdateDatabase creates the schema and the updater's
            // data in the fresh in-memory store. Both must run before any object space is used.
            app.Setup();
            app.UpdateDatabase();
            var main = app.CreateMainWindow();
            var os = app.CreateObjectSpace(typeof(CMRHeader));
            var cmr = os.CreateObject<CMRHeader>();
            cmr.CMRReferenceNumber = "CMR-2026-0043";
            // The CMR is committed before its view opens, so the print action works on a saved
            // object.
            os.CommitChanges();
            main.SetView(app.CreateDetailView(os, cmr));

            var print = main.GetController<PrintSelectionBaseController>().ShowInReportAction;
            // The preview is expected to be the first form opened after this count, which is why
            // it is read at index before.
            var before = System.Windows.Forms.Application.OpenForms.Count;
            // Single throws unless exactly one item is captioned CMR, so a missing or duplicated
            // CMR report fails here.
            print.DoExecute(print.Items.Single(i => i.Caption == "CMR"));

            var preview = System.Windows.Forms.Application.OpenForms[before];
            Assert.Equal(7, preview.Controls.Count); // one page a copy
            preview.Close();
        }
    }
}
