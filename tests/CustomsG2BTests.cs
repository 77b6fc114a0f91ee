/*
 * Runs the customs G2B client end to end against a local CustomsG2BServer. The constructor starts
 * the server on a free port, opens the test certificate through the client's certificate manager,
 * picks one certificate for signing and one for the connector, and points the connector at the
 * server. Tests build a declaration with IR001A, sign it with Signed and send it. Each answer is
 * read through Response, which rebuilds one MIME stream from the connector's headers and body and
 * decodes it with the module's MTOM reader. xUnit creates and disposes an instance per test, so
 * each test gets its own server.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using customsg2bclient;
using lit.Module.Processors;
using lit.Module.utils;
using lit.Servers;
using Xunit;

namespace lit.Tests
{
    public class CustomsG2BTests : IDisposable
    {
        readonly CustomsG2BServer server = new CustomsG2BServer();
        readonly Client client = new Client();
        Connector con => client.connector;

        public CustomsG2BTests()
        {
            // The server starts first because the port handed to doSetServiceData is read back
            // from server.Port.
            server.Start(LocalServer.FreePort());
            client.Init();
            var storage = client.certificateManager;
            // The storage is opened step by step (library, slot 1, session, PIN, login, load)
            // before certificates are read. The library path given here is the test PFX file.
            storage.SetPKCS11Dll(TestCertificate.PfxPath);
            storage.OpenPKCS11Storage();
            storage.SetActiveSlot(1);
            storage.OpenSession();
            storage.SetPin(TestCertificate.Password);
            storage.LoginToCertStorage();
            storage.GetStorage();
            // Certificates are chosen by key usage. The first one with non-repudiation signs
            // documents, and the first one with key encipherment becomes the connector's SSLCert.
            // First throws if the storage has no such certificate.
            client.signer.Signingcert = storage.GetCertificates().First(c => c.Extensions.KeyUsage.NonRepudiation);
            con.SSLCert = storage.GetCertificates().First(c => c.Extensions.KeyUsage.KeyEncipherment);
            con.doSetServiceData("http", "127.0.0.1", server.Port.ToString(), "/g2bservis");
            con.doSetTraderData("HR12345678901", "ISA.HR", "lit tests");
        }

        public void Dispose() => server.Stop();

        /// <summary>
        /// Builds an unsigned B2G document around an IR001A instruction. Only the reference period
        /// and the TraderMsgId change between calls, and each call gets its own GUID. An empty
        /// period is what draws the rejection reply in
        /// DeclarationWithoutWhatTheReplyNeedsIsRejected.
        /// </summary>
        static string IR001A(string period) =>
            "<b2g:B2GDocument xmlns:b2g=\"http://www.carina.hr/b2g/v1.0.0#\"><b2g:RequestHeader Id=\"RequestHeaderId\"><b2g:AppId>ISA.HR</b2g:AppId>" +
            "<b2g:TraderId>12345678901</b2g:TraderId><b2g:TraderAppId>lit</b2g:TraderAppId><b2g:TraderMsgId>" + Guid.NewGuid() + "</b2g:TraderMsgId></b2g:RequestHeader>" +
            "<b2g:Content Id=\"ContentId\"><b2g:DocType>IR001A-MSG.INST</b2g:DocType><b2g:MimeType>application/xml</b2g:MimeType><b2g:Description>1</b2g:Description>" +
            "<b2g:Data encoding=\"EMBEDDED\"><ns4:IR001A xmlns:ns4=\"http://apisit.hr/b28/inst/ed/2011/ir001a\"><Envelope><Header><FlowOfGoods>1</FlowOfGoods>" +
            "<ReferencePeriod>" + period + "</ReferencePeriod><ReportType>N</ReportType></Header></Envelope></ns4:IR001A></b2g:Data></b2g:Content></b2g:B2GDocument>";

        /// <summary>
        /// Signs the UTF-8 bytes of the xml. The cast throws if the signer returns any stream other
        /// than a MemoryStream.
        /// </summary>
        MemoryStream Signed(string xml) => (MemoryStream)client.signer.Signg2bDocument(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

        /// <summary>The operation's response element, read as the module reads the service's MTOM answers.</summary>
        XElement Response()
        {
            // Every answer must carry status 200 before it is parsed, so a failed call stops the
            // test here.
            Assert.Equal("200", con.getServerStatusCode());
            var ms = new MemoryStream();
            // Header lines without a colon, such as an HTTP status line, are dropped; the rest are
            // written with CRLF endings, followed by the raw body. MIME.DecodeMTOM therefore reads
            // one header-plus-body stream.
            var head = Encoding.UTF8.GetBytes(string.Concat(con.ResponseHeaders.Where(h => h.Contains(":")).Select(h => h + "\r\n")));
            ms.Write(head, 0, head.Length);
            con.ResponseBody.CopyTo(ms);
            // Rewound so that DecodeMTOM reads from the first header byte.
            ms.Seek(0, SeekOrigin.Begin);
            // The operation's response is the first child of the decoded envelope's last child
            // element.
            return XDocument.Parse(MIME.DecodeMTOM(ms)).Root.Elements().Last().Elements().First();
        }

        /// <summary>
        /// The response text must be base64 of UTF-8 XML; FromBase64String throws on anything else.
        /// </summary>
        static string Decoded(XElement response) => Encoding.UTF8.GetString(Convert.FromBase64String(response.Value));

        /// <summary>
        /// A response without a MsgList element makes the Elements call throw
        /// NullReferenceException.
        /// </summary>
        static XElement[] MsgInfos(XElement response) => response.Element("MsgList").Elements("MsgInfo").ToArray();

        string Send(string xml)
        {
            // The DocUuid returned here is later used both as the correlation id and as the fetch
            // key.
            con.dosendDocument(Signed(xml));
            return XElement.Parse(Decoded(Response())).Element("DocUuid").Value;
        }

        XElement ReplyTo(string sentUuid, string docType)
        {
            // The message box is listed filtered by the sent UUID with flag "A". Exactly one entry
            // must come back, correlated to the sent document and of the expected type, before its
            // own DocUuid is fetched.
            con.dolistMsgBox(sentUuid, "A");
            var info = Assert.Single(MsgInfos(Response()));
            Assert.Equal(sentUuid, info.Element("CorId").Value);
            Assert.Equal(docType, info.Element("DocType").Value);
            con.dogetDocument(info.Element("DocUuid").Value);
            return XElement.Parse(Decoded(Response()));
        }

        [Fact]
        public void SignedDeclarationIsListedAndFetchedBackWithItsReply()
        {
            string sent = Send(IR001A("2026-11"));

            // The sent document must appear in the sent list and come back with a signature that
            // the client still validates.
            con.dolistSentDocuments();
            Assert.Contains(MsgInfos(Response()), i => i.Element("DocUuid").Value == sent);
            con.dogetSentDocument(sent);
            Assert.True(client.signer.ValidateSignature(new MemoryStream(Encoding.UTF8.GetBytes(Decoded(Response())))));

            // A complete declaration draws an IR905A reply. It echoes the reference period and
            // carries a registration number of two digits, "HR" and fourteen digits.
            var reply = ReplyTo(sent, "IR905A-MSG.INST");
            XNamespace b2g = "http://www.carina.hr/b2g/v1.0.0#", ir905 = "http://apisit.hr/b28/inst/ed/2011/ir905a";
            var ir905a = reply.Element(b2g + "Content").Element(b2g + "Data").Element(ir905 + "IR905A");
            Assert.Equal("2026-11", ir905a.Element(ir905 + "ReferencePeriod").Value);
            Assert.Matches("^[0-9]{2}HR[0-9]{14}$", ir905a.Element(ir905 + "RegistrationNumber").Value);

            // status is filled through ref by doacknowledge. Listing with flag "N" shows the reply
            // before acknowledgement and no longer shows it afterwards.
            string replyUuid = reply.Element(b2g + "RequestHeader").Element(b2g + "DocUuid").Value, status = null;
            con.dolistMsgBox("", "N");
            Assert.Contains(MsgInfos(Response()), i => i.Element("DocUuid").Value == replyUuid);
            con.doacknowledge(replyUuid, ref status);
            Assert.Equal("200", status);
            con.dolistMsgBox("", "N");
            Assert.DoesNotContain(MsgInfos(Response()), i => i.Element("DocUuid").Value == replyUuid);
        }

        [Fact]
        public void DeclarationWithoutWhatTheReplyNeedsIsRejected()
        {
            // The empty period draws an IR906A reply whose text names the missing field.
            // processIR906A turns the extracted IR906A element into exactly one error, with code
            // IR001.
            var reply = ReplyTo(Send(IR001A("")), "IR906A-MSG.INST");
            Assert.Contains("ReferencePeriod", reply.ToString());
            var ir906a = reply.Descendants().Single(e => e.Name.LocalName == "IR906A");
            var errors = INSTG2BMessageProcessor.processIR906A(Encoding.UTF8.GetBytes(ir906a.ToString())).ErrorList;
            Assert.Equal("IR001", Assert.Single(errors).ErrorCode);
        }

        /// <summary>The reply kept with a sent message is read whether it comes as MTOM, as plain multipart or as a bare SOAP body.</summary>
        [Fact]
        public void ReplyIsReadFromMtomPlainMultipartAndBareBodies()
        {
            // One real MTOM answer is captured. The SOAP envelope is cut from the first "<?xml" up
            // to the last CRLF followed by "--", so the closing boundary is left out.
            string sent = Send(IR001A("2026-11")), head = string.Join("\r\n", con.ResponseHeaders), body = Encoding.UTF8.GetString(con.ResponseBody.ToArray());
            string soap = body.Substring(body.IndexOf("<?xml"), body.LastIndexOf("\r\n--") - body.IndexOf("<?xml"));
            // Sending the document unsigned returns a fault body, which is reused below to test
            // rejection.
            con.dosendDocument(new MemoryStream(Encoding.UTF8.GetBytes(IR001A("2026-11"))));
            string fault = Encoding.UTF8.GetString(con.ResponseBody.ToArray()), plain = "Content-Type: multipart/related; boundary=\"b\"";
            // The UnitOfWork only gives the message objects a session; nothing is committed.
            var session = new DevExpress.Xpo.UnitOfWork(new DevExpress.Xpo.ThreadSafeDataLayer(new DevExpress.Xpo.Metadata.ReflectionDictionary(), DevExpress.Xpo.XpoDefault.GetConnectionProvider("g2b-" + Guid.NewGuid(), DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists)));
            // Feeds a header and body pair to ProcessResponse, the same way a stored message holds
            // them.
            lit.Module.BusinessObjects.CustomsG2BMessages Read(string h, string b)
            {
                var msg = new lit.Module.BusinessObjects.CustomsG2BMessages(session) { ResponseHeaders = h, ResponseBody = Encoding.UTF8.GetBytes(b) };
                msg.ProcessResponse();
                return msg;
            }
            Assert.Equal(sent, Read(head, body).DocUuid.ToString());
            // The same UUID must come out of the envelope rewrapped as plain multipart with
            // boundary b, and out of the bare envelope.
            Assert.Equal(sent, Read("HTTP/1.1 200 OK\r\n" + plain, "\r\n--b\r\nContent-Type: application/soap+xml\r\n\r\n" + soap + "\r\n--b--\r\n").DocUuid.ToString());
            Assert.Equal(sent, Read("HTTP/1.1 200 OK\r\nContent-Type: application/soap+xml", soap).DocUuid.ToString());
            // The 400 fault wrapped in the same multipart form must map to
            // RejectionReason.InvalidSignature.
            Assert.Equal(lit.Module.BusinessObjects.RejectionReason.InvalidSignature, Read("HTTP/1.1 400 Bad Request\r\n" + plain, "\r\n--b\r\nContent-Type: application/soap+xml\r\n\r\n" + fault + "\r\n--b--\r\n").RejectionReason);
        }

        [Fact]
        public void TamperedSignatureIsRefused()
        {
            // PreserveWhitespace keeps the signed text unchanged, so the edited ReferencePeriod is
            // the only difference.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(Signed(IR001A("2026-11")));
            doc.GetElementsByTagName("ReferencePeriod")[0].InnerText = "2026-10";
            var tampered = new MemoryStream(Encoding.UTF8.GetBytes(doc.OuterXml));

            Assert.False(client.signer.ValidateSignature(tampered));
            // Rewound so that the send starts at the first byte after validation has read the
            // stream.
            tampered.Seek(0, SeekOrigin.Begin);
            con.dosendDocument(tampered);
            Assert.Equal("400", con.getServerStatusCode());
            Assert.Equal("InvalidSignature", XDocument.Load(con.ResponseBody).Descendants("Code").Single().Value);
        }
    }
}
