using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using lit.Servers;
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using Xunit;

namespace lit.Tests
{
    /// <summary>Fiscalisation as Clients/FiscalClient does it (ZKI, echo, signed invoice request, JIR) against the local CIS replacement.</summary>
    public class FiscalisationTests : IDisposable
    {
        const string F73 = "http://www.apis-it.hr/fin/2012/types/f73";
        readonly FiscalServer server = new FiscalServer();
        readonly X509Certificate2 cert = new X509Certificate2(TestCertificate.PfxPath, TestCertificate.Password);

        public FiscalisationTests() => server.Start(server.DefaultPort);
        public void Dispose() => server.Stop();

        CentralniInformacijskiSustav Cis() => new CentralniInformacijskiSustav { CisUrl = server.BaseUrl + "FiskalizacijaServiceTest" };

        RacunType Receipt()
        {
            var rn = new RacunType
            {
                Oib = "12345678901", USustPdv = true, DatVrijeme = Razno.FormatirajDatumVrijeme(new DateTime(2026, 12, 14, 9, 5, 0)),
                OznSlijed = OznakaSlijednostiType.P, BrRac = new BrojRacunaType { BrOznRac = "15", OznPosPr = "POS1", OznNapUr = "2" },
                Pdv = new List<PorezType> { new PorezType { Stopa = "25.00", Osnovica = "100.00", Iznos = "25.00" } },
                IznosUkupno = "125.00", NacinPlac = NacinPlacanjaType.G, OibOper = "98765432106",
            };
            rn.ZastKod = Razno.ZastitniKodIzracun(cert, rn.Oib, rn.DatVrijeme, rn.BrRac.BrOznRac, rn.BrRac.OznPosPr, rn.BrRac.OznNapUr, rn.IznosUkupno);
            return rn;
        }

        [Fact]
        public void ReceiptFiscalisedGetsJirForItsSignedRequest()
        {
            var ci = Cis();
            var rn = Receipt();
            string sent = null;
            ci.Echo(Guid.Empty.ToString());
            ci.SoapMessageSending += (s, e) => sent = e.SoapMessage.OuterXml;
            var reply = ci.PosaljiRacun(rn, cert);

            Assert.Null(ci.OdgovorGreska);
            var jir = XmlDokumenti.DohvatiJir(reply);
            Assert.True(Guid.TryParse(jir, out _));
            var stored = server.Fiscalised[jir];
            Assert.Equal(sent, stored.OuterXml);
            Assert.Equal(rn.ZastKod, stored.GetElementsByTagName("ZastKod", F73)[0].InnerText);
        }

        [Fact]
        public void ZkiIsMd5OfRsaSha1SignatureOfTheInvoiceFields()
        {
            var zki = Receipt().ZastKod;
            var signature = cert.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes("1234567890114.12.2026 09:05:0015POS12125.00"), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            using (var md5 = MD5.Create())
                Assert.Equal(string.Concat(md5.ComputeHash(signature).Select(b => b.ToString("x2"))), zki);
            Assert.Equal(zki, Receipt().ZastKod);
        }

        [Theory]
        [InlineData("amount changed after signing", "s004")]
        [InlineData("ZKI not a protective code", "s001")]
        public void BadRequestIsRefusedWithItsError(string fault, string code)
        {
            var ci = Cis();
            var rn = Receipt();
            if (fault.StartsWith("ZKI")) rn.ZastKod = "not-a-zki";
            else ci.SoapMessageSending += (s, e) => e.SoapMessage.GetElementsByTagName("IznosUkupno", F73)[0].InnerText = "1.00";
            var reply = ci.PosaljiRacun(rn, cert);

            Assert.Contains(code, ci.OdgovorGreska.OuterXml);
            Assert.Throws<InvalidOperationException>(() => XmlDokumenti.DohvatiJir(reply));
            Assert.Empty(server.Fiscalised);
        }
    }
}
