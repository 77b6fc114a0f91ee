/*
 * Checks fiscalisation of a cash-register invoice against a local fiscal server. Each test builds
 * the same invoice and has FiscalClient compute its protective code (ZastKod), then either
 * fiscalises it or compares the code with one computed here. xUnit makes a new instance per test,
 * so the constructor starts a fresh server on a free port and Dispose stops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using lit.Module.Clients;
using lit.Servers;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using Xunit;

namespace lit.Tests
{
    /// <summary>Sales: fiscalisation through FiscalClient against the local fiscal server.</summary>
    public class SalesFiscalTests : IDisposable
    {
        const string F73 = "http://www.apis-it.hr/fin/2012/types/f73";
        readonly FiscalServer server = new FiscalServer();
        readonly X509Certificate2 cert = new X509Certificate2(TestCertificate.PfxPath, TestCertificate.Password);

        public SalesFiscalTests()
        {
            server.Start(LocalServer.FreePort());
            // testUrl is static, so every test points it at its own server before any client is
            // made.
            FiscalClient.testUrl = server.BaseUrl + "FiskalizacijaServiceTest";
        }
        public void Dispose() => server.Stop();

        /// <summary>An invoice as Fiscalisation.FillRacun types it in: number 15/POS1/2, one 25 % line.</summary>
        static RacunType Racun() => new RacunType
        {
            Oib = "12345678901", USustPdv = true, DatVrijeme = Razno.FormatirajDatumVrijeme(new DateTime(2026, 12, 14, 9, 5, 0)),
            OznSlijed = OznakaSlijednostiType.P, BrRac = new BrojRacunaType { BrOznRac = "15", OznPosPr = "POS1", OznNapUr = "2" },
            Pdv = new List<PorezType> { new PorezType { Stopa = "25.00", Osnovica = "100.00", Iznos = "25.00" } },
            IznosUkupno = "125.00", NacinPlac = NacinPlacanjaType.G, OibOper = "98765432106",
        };

        [Fact]
        public void InvoiceFiscalisedGetsZkiAndJir()
        {
            var fsc = new FiscalClient(cert, true);
            var rn = Racun();
            rn.ZastKod = fsc.ZKI(cert, rn);
            var jir = fsc.Fiscalize(rn);

            Assert.True(Guid.TryParse(jir, out _));
            // The server keeps each accepted request under the JIR it returned, and the ZastKod in
            // that stored request must equal the one sent.
            Assert.Equal(rn.ZastKod, server.Fiscalised[jir].GetElementsByTagName("ZastKod", F73)[0].InnerText);
        }

        [Fact]
        public void ZkiIsMd5OfTheSignedInvoiceFields()
        {
            var fsc = new FiscalClient(cert, true);
            var rn = Racun();
            // getZKIData joins OIB, date and time, number, premises, device and total: 12345678901
            // + 14.12.2026T09:05:00 + 15 + POS1 + 2 + 125.00. The bytes signed below carry a space
            // in place of the T, and ZKI must equal the MD5 of that signature.
            Assert.Equal("1234567890114.12.2026T09:05:0015POS12125.00", fsc.getZKIData(rn));
            var signature = cert.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes("1234567890114.12.2026 09:05:0015POS12125.00"), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            using (var md5 = MD5.Create())
                Assert.Equal(string.Concat(md5.ComputeHash(signature).Select(b => b.ToString("x2"))), fsc.ZKI(rn));
        }

        [Fact]
        public void RefusedInvoiceThrowsAndGetsNoJir()
        {
            var fsc = new FiscalClient(cert, true);
            var rn = Racun();
            rn.ZastKod = "not-a-zki";
            Assert.ThrowsAny<Exception>(() => fsc.Fiscalize(rn));
            // An empty store shows that the refusal left no record on the server.
            Assert.Empty(server.Fiscalised);
        }
    }
}
