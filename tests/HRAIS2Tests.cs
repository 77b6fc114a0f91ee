/*
 * Builds HRAIS2 customs replies from one XML template and checks how they are read. Each reply
 * goes through the Deserialisator, and the read object is then checked, together with the texts
 * that the visualisation reports export to PDF. Reply fills in a message root, its namespace, and
 * the ImportOperation and tax parts. Printed turns a report into the strings it draws, so the
 * assertions can look for values in the output. The IE906 and IE917 tests skip the template and
 * hand raw XML straight to the static process methods of the message processors.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using lit.Module.Reports.HRAIS2;
using Xunit;
using CC429H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A;
using CC493H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A;

namespace lit.Tests
{
    /// <summary>HRAIS2 import declarations: replies from customs read and shown as the VIEWDEC jobs do.</summary>
    public class HRAIS2Tests
    {
        /// <summary>
        /// Namespace bound to the ct: prefix, used by the header, importer and tax elements. The
        /// root element gets its own default namespace, built from the lower-cased message type.
        /// </summary>
        const string Ct = "http://apisit.hr/b46/hrais2/h15/a/complexTypes";

        /// <summary>
        /// The type becomes the root name and the last segment of the default namespace. The
        /// operation is spliced into ImportOperation after the MRN, and taxes into
        /// CalculationOfTaxes after the total. For example, Reply("CC429H15A", "", Taxes) gives a
        /// root CC429H15A in a namespace ending in cc429h15a, with two DutiesAndTaxes entries. In
        /// the verbatim interpolated string each "" pair is one literal quote.
        /// </summary>
        static string Reply(string type, string operation, string taxes) =>
            $@"<?xml version=""1.0"" encoding=""utf-8""?>
<{type} xmlns=""http://apisit.hr/b46/hrais2/h15/{type.ToLower()}"" xmlns:ct=""{Ct}"">
  <TechnicalHeader><ct:MessageSender>NAIA2.HR</ct:MessageSender><ct:MessageType>{type}</ct:MessageType><ct:CorrelationIdentifier>7f0c</ct:CorrelationIdentifier></TechnicalHeader>
  <BusinessHeader>
    <DataSet>H1</DataSet>
    <ImportOperation><LRN>HR26LRN0000017</LRN><MRN>26HR010003000123A4</MRN>{operation}</ImportOperation>
    <Importer><ct:IdentificationNumber>HR12345678901</ct:IdentificationNumber><ct:OibIndicator>true</ct:OibIndicator></Importer>
    <CalculationOfTaxes><ct:TotalDutiesAndTaxesAmount>153.45</ct:TotalDutiesAndTaxesAmount>{taxes}</CalculationOfTaxes>
  </BusinessHeader>
</{type}>";

        /// <summary>
        /// Two duty lines, A00 at 30.69 and B00 at 122.76. Their sum, 30.69 + 122.76 = 153.45,
        /// equals the TotalDutiesAndTaxesAmount written by Reply.
        /// </summary>
        const string Taxes = "<ct:DutiesAndTaxes><ct:SequenceNumber>1</ct:SequenceNumber><ct:TaxType>A00</ct:TaxType><ct:PayableTaxAmount>30.69</ct:PayableTaxAmount></ct:DutiesAndTaxes>"
            + "<ct:DutiesAndTaxes><ct:SequenceNumber>2</ct:SequenceNumber><ct:TaxType>B00</ct:TaxType><ct:PayableTaxAmount>122.76</ct:PayableTaxAmount></ct:DutiesAndTaxes>";

        /// <summary>The texts a report prints, as its PDF export carries them.</summary>
        internal static List<string> Printed(DevExpress.XtraReports.UI.XtraReport report)
        {
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            // Decodes the PDF bytes as Windows-1252 and keeps the operand of every "(text) Tj"
            // show-text operator. The lazy .*? stops at the first ") Tj", so each drawn string
            // becomes one list entry. Text drawn in any other form, such as hex strings or
            // compressed content, is not matched.
            return Regex.Matches(Encoding.GetEncoding(1252).GetString(pdf.ToArray()), @"\((.*?)\) Tj").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        [Fact]
        public void H1H5_ViewDec_IE429_reply_is_read_and_shown_with_its_duties()
        {
            // The operation part is empty here. The correlation id and importer values checked
            // next come straight from the template.
            CC429H15A reply = Deserialisator.DeserializeIE429(Encoding.UTF8.GetBytes(Reply("CC429H15A", "", Taxes)));
            Assert.Equal("7f0c", reply.TechnicalHeader.CorrelationIdentifier);
            Assert.Equal("HR12345678901", reply.BusinessHeader.Importer.IdentificationNumber);
            // The element text "true" must come back as the boolean true.
            Assert.True(reply.BusinessHeader.Importer.OibIndicator);

            var printed = Printed(new cc429Visualiser.CC429H15AVisualisation { DataSource = new List<CC429H15A> { reply } });
            Assert.Contains("26HR010003000123A4", printed);
            Assert.Contains("HR26LRN0000017", printed);
            // The expected total is formatted with the current culture, so under a culture with a
            // comma separator the test looks for 153,45.
            Assert.Contains(153.45m.ToString(), printed);
            Assert.Contains("A00", printed);
            Assert.Contains("B00", printed);
        }

        [Fact]
        public void H1H5_ViewDec_IE493_decision_is_read_and_shown()
        {
            // An IE493 reply carries two extra elements, ClassificationNumber and
            // DateOfResolution, inside ImportOperation.
            CC493H15A reply = Deserialisator.DeserializeIE493(Encoding.UTF8.GetBytes(Reply("CC493H15A",
                "<ClassificationNumber>UP/I-413-02/26-01/17</ClassificationNumber><DateOfResolution>2026-12-14</DateOfResolution>", Taxes)));

            var printed = Printed(new cc493Visualiser.CC493H15AVisualisation { DataSource = new List<CC493H15A> { reply } });
            Assert.Contains("UP/I-413-02/26-01/17", printed);
            Assert.Contains("26HR010003000123A4", printed);
        }

        [Fact]
        public void Reply_with_several_messages_stops_at_the_first_that_is_not_an_IE429()
        {
            var ok = Encoding.UTF8.GetBytes(Reply("CC429H15A", "", Taxes));
            var other = Encoding.UTF8.GetBytes(Reply("CC493H15A", "", Taxes));
            // A list holding one IE429 message yields exactly one read reply.
            Assert.Single(Deserialisator.DeserializeIE429(new List<byte[]> { ok }));
            // The second message has the root CC493H15A, so reading the list must throw. ThrowsAny
            // accepts any exception derived from Exception.
            Assert.ThrowsAny<System.Exception>(() => Deserialisator.DeserializeIE429(new List<byte[]> { ok, other }));
        }

        /// <summary>I2-RECV: an XML error reply whose error carries an element the reader does not know is still read to its end.</summary>
        [Fact]
        public void I2_IE917_error_with_an_unknown_element_is_read()
        {
            var xml = "<CC917A xmlns=\"http://www.carina.hr/b2g/CC917A\">\n  <XmlError><ErrorLineNumber>3</ErrorLineNumber><Hint>x</Hint><ErrorReason>Bad</ErrorReason></XmlError>\n</CC917A>";
            // Runs the read on a pool thread so a reader that never reaches the end cannot hang
            // the test. Wait(5000) returns false after five seconds, and the assertion then fails.
            var read = System.Threading.Tasks.Task.Run(() => (lit.Module.BusinessObjects.IE917)lit.Module.Processors.HRAIS2I2MessageProcessor.processG2BMessage("CC917A", Encoding.UTF8.GetBytes(xml)));
            Assert.True(read.Wait(5000));
            // Single also requires that exactly one error is produced for the one XmlError
            // element, even with the Hint element present.
            Assert.Equal("Bad", read.Result.ErrorList.Single().ErrorReason);
        }

        /// <summary>I1/I2/H1H5/AES-RECV: an IE906A error reply, as indented by the service, gives each of its errors.</summary>
        [Fact]
        public void I1_IE906_errors_are_returned()
        {
            // Builds two Error elements, R001 and R002, with the newline and space indentation
            // described in the summary.
            var xml = "<IE906A xmlns=\"http://apisit.hr/b28/inst/ed/2011/ir906a\">\n  <ErrorList>\n" + string.Concat(new[] { "R001", "R002" }.Select(c =>
                "    <Error>\n      <ErrorCode>" + c + "</ErrorCode>\n      <Description>LRN is missing.</Description>\n    </Error>\n")) + "  </ErrorList>\n</IE906A>";
            // Each of the four processor methods gets the same bytes and must return both codes,
            // in document order.
            foreach (var read in new System.Func<byte[], lit.Module.BusinessObjects.IE906>[] { lit.Module.Processors.HRAIS2I1MessageProcessor.processCC906I1A,
                lit.Module.Processors.HRAIS2I2MessageProcessor.processCC906I2A, lit.Module.Processors.HRAIS2H1H5MessageProcessor.processCC906H15A, lit.Module.Processors.AESMessageProcessor.processCC906H15A })
                Assert.Equal(new[] { "R001", "R002" }, read(Encoding.UTF8.GetBytes(xml)).ErrorList.Select(e => e.ErrorCode));
        }
    }
}
