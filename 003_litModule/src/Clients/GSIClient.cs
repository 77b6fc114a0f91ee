/*
 * Sends an XML request to a SOAP service and returns the deserialized
 * PredajZahtjevZaInspekcijskiNadzorResponse; the request comes from GSIRequestGenerator or from a
 * caller's stream. On the send path, ConstructSOAPRequestStream wraps the request as CDATA inside
 * a SOAP envelope. It is then posted with the given credentials to the test or production address,
 * and the HTTP status is shown as a toast. On success, extractResponse strips the envelope before
 * deserializing. Every call blocks on the async HttpClient methods, and the XmlDocument overload
 * serializes the typed response back into XML.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects.GSI;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace lit.Module.Clients
{
    public class GSIClient
    {
        static string testUrl = System.Configuration.ConfigurationManager.AppSettings["GSITestUrl"] ?? "https://sissijavneusluge.dirh.hr/GSIEAIDEMO/SpedicijaService.asmx";
        static string prodUrl = System.Configuration.ConfigurationManager.AppSettings["GSIProductionUrl"] ?? "https://sissijavneusluge.dirh.hr/GSIEAIPROD/SpedicijaService.asmx";
        public GSIClient()
        {
            testMode = true;
        }

        public GSIClient(bool test)
        {
            testMode = test;
        }
        /// <summary>
        /// Read only by Echo; the send methods take their own test argument instead.
        /// </summary>
        public bool testMode { get; set; }

        /// <summary>
        /// Asks the service address of the current mode for its description; throws when the
        /// service does not answer with success.
        /// </summary>
        public void Echo()
        {
            using (var client = new HttpClient())
            {
                using (HttpResponseMessage response = client.GetAsync(testMode ? testUrl : prodUrl).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                }
            }
        }

        /// <summary>
        /// The stream is rewound before use, so its position does not matter; returns null when the
        /// service answers with a non-success status.
        /// </summary>
        public PredajZahtjevZaInspekcijskiNadzorResponse SendGSIRequest(XafApplication app, MemoryStream stream, string usr, string pwd, bool test)
        {

            return ŞendSOAPRequest(app, usr, pwd, test, stream);

        }
        public XmlDocument SendGSIRequest(XafApplication app, GSIRequestShipment rn, string usr, string pwd, bool test)
        {
            XmlSerializer s = new XmlSerializer(typeof(PredajZahtjevZaInspekcijskiNadzorResponse));
            XmlDocument resp = new XmlDocument();

            using (MemoryStream mem = new MemoryStream())
            {
                GSIRequestGenerator.GenXml(rn, mem);
                PredajZahtjevZaInspekcijskiNadzorResponse gsiresp = ŞendSOAPRequest(app, usr, pwd, test, mem);
                // Null here means a non-success HTTP status that has already been shown to the
                // user.
                if (gsiresp == null) return null;

                // The request buffer is reused; truncating it keeps leftover request bytes from
                // trailing the serialized response.
                mem.Position = 0;
                mem.SetLength(0);
                s.Serialize(mem, gsiresp);
                mem.Position = 0;
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                using (XmlReader reader = XmlReader.Create(mem, settings))
                {
                    resp.Load(reader);
                    // Returning inside the using blocks disposes the reader and then the buffer,
                    // after Load has copied everything into resp.
                    return resp;
                }
            }

        }
        private PredajZahtjevZaInspekcijskiNadzorResponse ŞendSOAPRequest(XafApplication app, string usr, string pwd, bool test, MemoryStream GSIRequestData)
        {
            using (MemoryStream requestStream = new MemoryStream())
            {
                if (test)
                {
                    // A modal message box shown in test mode; the request is not sent until the
                    // user closes it.
                    DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "TestModeActive"));
                }
                GSIRequestData.Position = 0;
                ConstructSOAPRequestStream(GSIRequestData, usr, requestStream);
                // Spaces around the user name and password are trimmed for the credentials only;
                // the envelope's usernameOperatera element gets usr as passed.
                var httpHandler = new HttpClientHandler() { Credentials = new NetworkCredential() { UserName = usr.Trim(), Password = pwd.Trim() } };
                using (var client = new HttpClient(httpHandler))
                {
                    client.DefaultRequestHeaders.Add("SOAPAction", "http://infodom.hr/PredajZahtjevZaInspekcijskiNadzor");
                    StreamReader reader = new StreamReader(requestStream);
                    // ConstructSOAPRequestStream leaves requestStream open and positioned at its
                    // end, so it must be rewound before ReadToEnd can return the whole envelope.
                    requestStream.Position = 0;

                    StringContent queryString = new StringContent(reader.ReadToEnd(), Encoding.UTF8, "text/xml");
                    HttpResponseMessage response = client.PostAsync(test ? testUrl : prodUrl, queryString).GetAwaiter().GetResult();

                    try
                    {
                        // The body is read before the status check, so it is read for failures
                        // too, though it is then discarded.
                        string resString = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                        NotifyStatus(app, response);
                        if (response.IsSuccessStatusCode)
                        {
                            // Any 2xx status is parsed here; a malformed reply throws from
                            // ParseSoapResponse instead of returning null.
                            return (ParseSoapResponse(resString));
                        }
                        else
                            return null;

                    }
                    finally
                    {
                        if (response != null) response.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Shows a two-second message with code and reason, such as "500 Internal Server Error".
        /// Only exactly 200 gets the Success caption and type, so another 2xx such as 202 shows as
        /// an error even though the caller parses it.
        /// </summary>
        private static void NotifyStatus(XafApplication app, HttpResponseMessage response)
        {
            DevExpress.ExpressApp.MessageOptions options = new DevExpress.ExpressApp.MessageOptions();
            options.Duration = 2000;
            options.Message = string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase);

            options.Web.Position = DevExpress.ExpressApp.InformationPosition.Bottom;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                options.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "Success");
                options.Type = DevExpress.ExpressApp.InformationType.Success;
            }
            else
            {
                options.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "Error");

                options.Type = DevExpress.ExpressApp.InformationType.Error;
            }

            options.Win.Type = DevExpress.ExpressApp.WinMessageType.Toast;

            app.ShowViewStrategy.ShowMessage(options);
        }

        public static PredajZahtjevZaInspekcijskiNadzorResponse ParseSoapResponse(string soapResponse)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PredajZahtjevZaInspekcijskiNadzorResponse));
                PredajZahtjevZaInspekcijskiNadzorResponse gsiresponse;
                using (var stream = GenerateStreamFromString(extractResponse(soapResponse)))
                {
                    gsiresponse = (PredajZahtjevZaInspekcijskiNadzorResponse)serializer.Deserialize(stream);
                }
                // When the deserialized result object is null, reading IdZahtjeva makes the call
                // fail here with a NullReferenceException.
                var id = gsiresponse.PredajZahtjevZaInspekcijskiNadzorResult.IdZahtjeva;
                return gsiresponse;
            }

            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Returns the soap:Body content with an XML declaration in front: for a Body holding
        /// &lt;R/&gt;, the result is the declaration, a newline and &lt;R/&gt;. Only the SOAP 1.1
        /// envelope namespace is matched, and a missing Body gives a NullReferenceException.
        /// </summary>
        public static string extractResponse(string soap)
        {
            try
            {
                XmlDocument soapEnvelope = new XmlDocument();

                soapEnvelope.LoadXml(soap);
                XmlNamespaceManager ns = new XmlNamespaceManager(soapEnvelope.NameTable);

                ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                ns.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");

                XmlNode body = soapEnvelope.DocumentElement.SelectSingleNode("soap:Body", ns);

                var source = new StringBuilder();
                source.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                source.Append(body.InnerXml);
                return source.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The writer is flushed but not disposed, because disposing it would close the returned
        /// stream; StreamWriter's default UTF-8 has no byte order mark, matching the declaration
        /// that extractResponse adds.
        /// </summary>
        private static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Builds a similar envelope as a string, reading stream from its current position without
        /// rewinding it; the user name element holds fixed text, not a parameter.
        /// </summary>
        public string ConstructSOAPRequest(Stream stream)
        {
            StringBuilder source = new StringBuilder();
            source.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            source.Append("<soap:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">");
            source.Append("<soap:Body>");
            source.Append("<PredajZahtjevZaInspekcijskiNadzor xmlns=\"http://infodom.hr/\">");
            source.Append("<usernameOperatera><<lcusr>></usernameOperatera>");
            source.Append("<xmlZahtjev><![CDATA[");
            source.Append(new StreamReader(stream, Encoding.UTF8).ReadToEnd());
            source.Append("]]></xmlZahtjev>");
            source.Append("</PredajZahtjevZaInspekcijskiNadzor>");
            source.Append("</soap:Body>");
            source.Append("</soap:Envelope>");
            return (source.ToString());
        }

        /// <summary>
        /// Reads GSIrequest from its current position, so callers rewind it first. The request is
        /// decoded as UTF-8 and written as one CDATA section, so the service receives it as text
        /// inside xmlZahtjev, not as child elements.
        /// </summary>
        public void ConstructSOAPRequestStream(Stream GSIrequest, string usr, Stream SOAPRequest)
        {
            UTF8Encoding utf8NoBOM = new UTF8Encoding(false); // False means don't encode Byte Order Mark.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = utf8NoBOM;

            // Holds the SOAP 1.1 envelope namespace that the soap prefix is bound to.
            string xsi;

            xsi = "http://schemas.xmlsoap.org/soap/envelope/";
            using (XmlWriter writer = XmlWriter.Create(SOAPRequest, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("soap", "Envelope", xsi);
                writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

                writer.WriteStartElement("soap", "Body", xsi);
                writer.WriteStartElement("PredajZahtjevZaInspekcijskiNadzor", "http://infodom.hr/");
                writer.WriteElementString("usernameOperatera", usr);
                using (MemoryStream mem = new MemoryStream())
                {
                    GSIrequest.CopyTo(mem);
                    writer.WriteStartElement("xmlZahtjev");
                    writer.WriteCData(System.Text.Encoding.UTF8.GetString(mem.ToArray()));
                    writer.WriteEndElement();
                }
                // These close PredajZahtjevZaInspekcijskiNadzor, Body and Envelope in that order;
                // disposing the writer then flushes it but leaves SOAPRequest open, since
                // XmlWriterSettings.CloseOutput stays false.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

        }
    }

}
