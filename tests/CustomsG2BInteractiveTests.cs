/*
 * Holds the shared setup of CustomsG2BInteractiveTests: each test instance starts its own
 * CustomsG2BServer on a free port and stops it on Dispose. NewDatabase gives a separate in-memory
 * XPO store on each call. The test here signs and sends an IR001A declaration with the raw G2B
 * client, then copies the HTTP response headers and body into a new CustomsG2BMessages. It then
 * calls Repair, which must derive status and DocUuid from those stored values alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using customsg2bclient;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects;
using lit.Servers;
using Xunit;

namespace lit.Tests
{
    /// <summary>
    /// The customs G2B exchange as the program stores it (CustomsG2BMessages), against the local
    /// customs server.
    /// </summary>
    public partial class CustomsG2BInteractiveTests : IDisposable
    {
        readonly CustomsG2BServer server = new CustomsG2BServer();

        public CustomsG2BInteractiveTests()
        {
            // xUnit creates a new instance per test, so every test gets its own server and port.
            server.Start(LocalServer.FreePort());
        }

        public void Dispose() => server.Stop();

        static IObjectSpaceProvider NewDatabase() =>
            new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;g2b" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema)));

        /// <summary>COM-MSG-REPROC: Repair reads status and DocUuid again from the stored answer of a sent declaration.</summary>
        [Fact]
        public void RepairReadsTheStoredAnswerOfASentDeclaration()
        {
            var client = new Client();
            client.Init();
            var storage = client.certificateManager;
            // The PKCS#12 test file stands where the PKCS#11 library path goes; the storage calls
            // below then run open, session, PIN, login, load in that order.
            storage.SetPKCS11Dll(TestCertificate.PfxPath);
            storage.OpenPKCS11Storage();
            storage.OpenSession();
            storage.SetPin(TestCertificate.Password);
            storage.LoginToCertStorage();
            storage.GetStorage();
            // The first certificate is used for signing; no slot is chosen and no SSL certificate
            // is set here.
            client.signer.Signingcert = storage.GetCertificates().First();
            var con = client.connector;
            con.doSetServiceData("http", "127.0.0.1", server.Port.ToString(), "/g2bservis");
            con.doSetTraderData("HR12345678901", "ISA.HR", "lit tests");
            // TraderMsgId is a new GUID each run, so every send carries a distinct message id.
            string xml = "<b2g:B2GDocument xmlns:b2g=\"http://www.carina.hr/b2g/v1.0.0#\"><b2g:RequestHeader Id=\"RequestHeaderId\"><b2g:AppId>ISA.HR</b2g:AppId>" +
                "<b2g:TraderId>12345678901</b2g:TraderId><b2g:TraderAppId>lit</b2g:TraderAppId><b2g:TraderMsgId>" + Guid.NewGuid() + "</b2g:TraderMsgId></b2g:RequestHeader>" +
                "<b2g:Content Id=\"ContentId\"><b2g:DocType>IR001A-MSG.INST</b2g:DocType><b2g:MimeType>application/xml</b2g:MimeType><b2g:Description>1</b2g:Description>" +
                "<b2g:Data encoding=\"EMBEDDED\"><ns4:IR001A xmlns:ns4=\"http://apisit.hr/b28/inst/ed/2011/ir001a\"><Envelope><Header><FlowOfGoods>1</FlowOfGoods>" +
                "<ReferencePeriod>2026-11</ReferencePeriod><ReportType>N</ReportType></Header></Envelope></ns4:IR001A></b2g:Data></b2g:Content></b2g:B2GDocument>";
            con.dosendDocument(client.signer.Signg2bDocument(new MemoryStream(Encoding.UTF8.GetBytes(xml))));

            IObjectSpace os = NewDatabase().CreateObjectSpace();
            var msg = os.CreateObject<CustomsG2BMessages>();
            // Headers are joined with CRLF, as lines of an HTTP header block.
            msg.ResponseHeaders = string.Join("\r\n", con.ResponseHeaders);
            msg.ResponseBody = con.ResponseBody.ToArray();
            // Only the stored headers and body are available to Repair; status and DocUuid have
            // not been set before this call.
            msg.Repair();

            Assert.Equal(AcceptanceStatus.Accepted, msg.Status);
            Assert.NotEqual(Guid.Empty, msg.DocUuid);
        }
    }
}
