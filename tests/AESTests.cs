/*
 * Two xUnit tests read hand-written export decision replies with XmlSerializer and then render
 * them through the matching DevExpress report. Read turns the XML text into the generated message
 * type, and the test checks a few fields. Printed then exports the report to PDF and pulls out the
 * printed strings, so the assertions can look for whole values. The tests share nothing except the
 * namespace constant.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using CC529AVisualiser;
using lit.Module.BusinessObjects.G2B.AES;
using Xunit;

namespace lit.Tests
{
    /// <summary>AES export: the customs decisions read and shown as AES-EXP-VIEWDEC does.</summary>
    public partial class AESTests
    {
        /// <summary>
        /// Both messages declare their root in this namespace under different prefixes.
        /// XmlSerializer matches on the namespace, not the prefix, so a different URI would leave
        /// the root unrecognised.
        /// </summary>
        const string Ecs = "http://ecs.dgtaxud.ec";

        static List<string> Printed(DevExpress.XtraReports.UI.XtraReport report)
        {
            // The PDF is held in memory only; nothing is written to disk.
            var pdf = new MemoryStream();
            report.ExportToPdf(pdf);
            // The whole PDF is decoded as code page 1252, and the operand of every "(text) Tj"
            // show-text operator is collected. Each entry is one printed run, so a value is found
            // only when the report writes it as a single literal string.
            return Regex.Matches(Encoding.GetEncoding(1252).GetString(pdf.ToArray()), @"\((.*?)\) Tj").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        /// <summary>Read as WinAESEXPController.dser529/dser599 read the stored reply.</summary>
        static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new MemoryStream(new UTF8Encoding(false).GetBytes(xml)));

        [Fact]
        public void EXP_ViewDec_IE529_release_is_read_and_shown_with_its_goods_items()
        {
            // The second goods item carries only a description, with no commodity code or
            // packaging, so the report must still print an item whose nested parts are absent.
            var reply = Read<CC529CType>($@"<?xml version=""1.0"" encoding=""utf-8""?>
<CC529C:CC529C PhaseID=""AES1.0"" xmlns:CC529C=""{Ecs}"">
  <messageSender>NECA.HR</messageSender><messageType>CC529C</messageType><correlationIdentifier>c0ffee</correlationIdentifier>
  <ExportOperation><LRN>HR26EXP0000042</LRN><MRN>26HRX00000000001A1</MRN><releaseDate>2026-12-14</releaseDate></ExportOperation>
  <CustomsOfficeOfExport><referenceNumber>HR010006</referenceNumber></CustomsOfficeOfExport>
  <GoodsShipment>
    <GoodsItem><declarationGoodsItemNumber>1</declarationGoodsItemNumber>
      <Commodity><descriptionOfGoods>Drveni stolci</descriptionOfGoods><CommodityCode><harmonizedSystemSubHeadingCode>940161</harmonizedSystemSubHeadingCode><combinedNomenclatureCode>00</combinedNomenclatureCode><TARICAdditionalCode>4999</TARICAdditionalCode></CommodityCode>
        <GoodsMeasure><grossMass>120.5</grossMass></GoodsMeasure></Commodity>
      <Packaging><sequenceNumber>1</sequenceNumber><typeOfPackages>PK</typeOfPackages><numberOfPackages>12</numberOfPackages></Packaging>
    </GoodsItem>
    <GoodsItem><declarationGoodsItemNumber>2</declarationGoodsItemNumber><Commodity><descriptionOfGoods>Drveni stolovi</descriptionOfGoods></Commodity></GoodsItem>
  </GoodsShipment>
</CC529C:CC529C>");
            // These checks run before printing, so a failure here points at reading the reply
            // rather than at the report.
            Assert.Equal("c0ffee", reply.correlationIdentifier);
            Assert.Equal(2, reply.GoodsShipment.GoodsItem.Length);

            var printed = Printed(new CC529AAVisualisation { DataSource = new List<CC529CType> { reply } });
            Assert.Contains("26HRX00000000001A1", printed);
            Assert.Contains("HR010006", printed);
            Assert.Contains("Drveni stolci", printed);
            Assert.Contains("Drveni stolovi", printed);
            // This expects the six-digit subheading 940161 followed by the combined nomenclature
            // code 00, printed together as one run.
            Assert.Contains("94016100", printed);
            Assert.Contains("4999", printed);
            Assert.Contains("PK", printed);
        }

        [Fact]
        public void EXP_ViewDec_IE599_exit_results_are_read_and_shown()
        {
            // Unlike IE529, the description sits directly on GoodsItem with no Commodity element,
            // and the root has no PhaseID.
            var reply = Read<CC599CType>($@"<?xml version=""1.0"" encoding=""utf-8""?>
<CC599C:CC599C xmlns:CC599C=""{Ecs}"">
  <messageSender>NECA.HR</messageSender><correlationIdentifier>c0ffee</correlationIdentifier>
  <ExportOperation><MRN>26HRX00000000001A1</MRN><exitDate>2026-12-15</exitDate></ExportOperation>
  <CustomsOfficeOfExitActual><referenceNumber>HR020001</referenceNumber></CustomsOfficeOfExitActual>
  <GoodsShipment><GoodsItem><declarationGoodsItemNumber>1</declarationGoodsItemNumber><descriptionOfGoods>Drveni stolci</descriptionOfGoods></GoodsItem></GoodsShipment>
</CC599C:CC599C>");

            var printed = Printed(new CC599CVisualiser.CC599CVisualisation { DataSource = new List<CC599CType> { reply } });
            Assert.Contains("26HRX00000000001A1", printed);
            // The exit date is expected in the same form as in the XML.
            Assert.Contains("2026-12-15", printed);
            Assert.Contains("HR020001", printed);
            Assert.Contains("Drveni stolci", printed);
        }
    }
}
