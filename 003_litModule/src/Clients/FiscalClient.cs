/*
 * Sends RacunType invoices through a CentralniInformacijskiSustav instance pointed at the test or
 * production address, and returns the identifier that XmlDokumenti.DohvatiJir reads from the
 * reply. Fiscalize subscribes to the library's sending and sent events, so the outgoing SOAP XML
 * and the send time land in instance fields. The XafApplication overload then copies those fields,
 * with the reply, into a FiscalLog and commits it. ZKI and getZKIData work from the same six
 * invoice fields; ZKI signs them with the certificate in Cert or one passed in.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Fiscal;
using Raverus.FiskalizacijaDEV;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("lit.Tests")]

namespace lit.Module.Clients
{
    internal class FiscalClient
    {
        // The constants are the defaults; the appSettings FiscalTestUrl and FiscalProdUrl override them.
        internal static string testUrl = System.Configuration.ConfigurationManager.AppSettings["FiscalTestUrl"] ?? "https://cistest.apis-it.hr:8449/FiskalizacijaServiceTest";
        internal static string prodUrl = System.Configuration.ConfigurationManager.AppSettings["FiscalProdUrl"] ?? "https://cis.porezna-uprava.hr:8449/FiskalizacijaService";
        CentralniInformacijskiSustav ci;

        public X509Certificate2 Cert { get; set; }
        public bool testMode { get; set; }
        /// <summary>
        /// Filled during Fiscalize by the event handlers and the reply, then read by the
        /// XafApplication overload to build the FiscalLog.
        /// </summary>
        private string SOAPRequest;
        private string SOAPResponse;
        private DateTime SentOn;
     /// <summary>
     /// Leaves ci.CisUrl at the library's own value; testMode picks an address only in the
     /// two-argument constructor.
     /// </summary>
     public FiscalClient()
        {
            ci = new CentralniInformacijskiSustav();
            testMode = true;
            Cert = null;
        }
        public FiscalClient(X509Certificate2 cert, bool test)
        {
            ci = new CentralniInformacijskiSustav();

            Cert = cert;
            testMode = test;
            if (testMode)
            {
                ci.CisUrl = testUrl;
            }
            else
            {
                ci.CisUrl = prodUrl;
            }
        }

        public void Echo()
        {
            // A fresh instance, not the field, so neither Cert nor the constructor's address
            // applies to the echo; the request folder is set only when c:\logs already exists.
            CentralniInformacijskiSustav ci = new CentralniInformacijskiSustav();
            var dir = Directory.Exists(@"c:\logs");
            if (dir)
            {
                ci.NazivMapeZahtjev = @"c:\logs";
            }
            ci.PosaljiEcho("");
        }
        /// <summary>
        /// Sends without the event handlers, so SOAPRequest and SentOn are not updated and nothing
        /// is traced.
        /// </summary>
        public XmlDocument SendInvoice(RacunType rn)
        {
            return ci.PosaljiRacun(rn, Cert);
        }
        /// <summary>
        /// Uses the same six invoice fields, in the same order, that getZKIData concatenates; the
        /// overload below takes the certificate as an argument instead of Cert.
        /// </summary>
        public string ZKI(RacunType racun)
        {
            return Razno.ZastitniKodIzracun(Cert, racun.Oib, racun.DatVrijeme, racun.BrRac.BrOznRac, racun.BrRac.OznPosPr, racun.BrRac.OznNapUr, racun.IznosUkupno);

        }
        public string ZKI(X509Certificate2 certifikat, RacunType racun)
        {
            return Razno.ZastitniKodIzracun(certifikat, racun.Oib, racun.DatVrijeme, racun.BrRac.BrOznRac, racun.BrRac.OznPosPr, racun.BrRac.OznNapUr, racun.IznosUkupno);
        }
        /// <summary>
        /// Joins the fields with no separator and swaps a decimal comma for a dot, so an
        /// IznosUkupno of "125,50" enters as "125.50".
        /// </summary>
        public string getZKIData(RacunType racun)
        {
            StringBuilder source = new StringBuilder();
            source.Append(racun.Oib);
            source.Append(racun.DatVrijeme);
            source.Append(racun.BrRac.BrOznRac);
            source.Append(racun.BrRac.OznPosPr);
            source.Append(racun.BrRac.OznNapUr);
            source.Append(racun.IznosUkupno.Replace(',', '.'));
            return source.ToString();
        }
        internal string Fiscalize(RacunType rnJIR)
        {

            ci.Echo(Guid.Empty.ToString());
            // Handlers are added on every call and not removed here, so a reused instance fires
            // them more than once per send; each run only rewrites the same fields.
            ci.SoapMessageSending += SendingHandler;
            ci.SoapMessageSent += SentHandler;
            try
            {
                // Cleared before sending, so a failure before SendingHandler runs traces an empty
                // request rather than the previous call's.
                SOAPRequest = "";
                System.Xml.XmlDocument doc = ci.PosaljiRacun(rnJIR, Cert);
                // A library-reported error is only traced; the method still reads the reply and
                // extracts the identifier from it.
                if (ci.OdgovorGreska != null)
                {
                    DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Error {0}", ci.OdgovorGreska.OuterXml));
                }
                SOAPResponse = doc.OuterXml;
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Request {0}", SOAPRequest));
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Response {0}", SOAPResponse));
                return (XmlDokumenti.DohvatiJir(doc));
            }
            catch (Exception ex)
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Error {0}", ex.Message));
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Request {0}", SOAPRequest));
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Response {0}", SOAPResponse));
                throw;
            }

        }
        internal string Fiscalize(RacunType rnJIR, XafApplication app)
        {
            string jir = "";
            try
            {
                // The object space and FiscalLog are created before sending but committed only
                // after Fiscalize returns; when it throws, nothing is saved.
                var objSpace = app.CreateObjectSpace(typeof(FiscalLog));
                var log = objSpace.CreateObject<FiscalLog>();

                jir = Fiscalize(rnJIR);
                log.SOAPRequest = this.SOAPRequest;
                log.SOAPResponse = this.SOAPResponse;
                log.SentOn = this.SentOn;
                log.Save();
                objSpace.CommitChanges();
               
            }
            catch (Exception ex)
            {
                // Errors from the inner Fiscalize were already traced there, so they appear twice.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Error {0}", ex.Message));
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Request {0}", SOAPRequest));
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("Response {0}", SOAPResponse));
                throw;
            }

            return jir;

          
        }
        private void SentHandler(object sender, EventArgs e)
        {
            this.SentOn = DateTime.Now;
        }
        private void SendingHandler(object sender, CentralniInformacijskiSustavEventArgs e)
        {
            this.SOAPRequest = e.SoapMessage.OuterXml;
        }
    }

}
