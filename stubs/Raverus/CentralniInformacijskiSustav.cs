// Stand-in for the Raverus.FiskalizacijaDEV fiscalisation library (not served): the client of the tax
// authority's fiscalisation service (CIS) as Clients/FiscalClient.cs calls it. The invoice request is
// built, signed (enveloped XML signature, RSA-SHA1) and sent by SOAP to CisUrl; the reply is read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Raverus.FiskalizacijaDEV.PopratneFunkcije;
using Raverus.FiskalizacijaDEV.Schema;

namespace Raverus.FiskalizacijaDEV
{
    public class CentralniInformacijskiSustavEventArgs : EventArgs
    {
        public XmlDocument SoapMessage { get; set; }
    }

    public class CentralniInformacijskiSustav
    {
        internal const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Akcija = "http://e-porezna.porezna-uprava.hr/fiskalizacija/2012/services/FiskalizacijaService/";
        static readonly XNamespace f = Ns;

        /// <summary>Service address; unless set, the local fiscalisation server replacement.</summary>
        public string CisUrl { get; set; } = "http://127.0.0.1:18082/FiskalizacijaService";
        /// <summary>Folder each request is saved to, when set.</summary>
        public string NazivMapeZahtjev { get; set; }
        /// <summary>The errors (Greske) of the last invoice reply, or null.</summary>
        public XmlDocument OdgovorGreska { get; private set; }
        public event EventHandler<CentralniInformacijskiSustavEventArgs> SoapMessageSending;
        public event EventHandler SoapMessageSent;

        public XmlDocument PosaljiEcho(string poruka) => Posalji(new XElement(f + "EchoRequest", poruka), "echo", null, null);

        public string Echo(string poruka) => PosaljiEcho(poruka).GetElementsByTagName("EchoResponse", Ns).Cast<XmlNode>().FirstOrDefault()?.InnerText;

        public XmlDocument PosaljiRacun(RacunType racun, X509Certificate2 certifikat)
        {
            OdgovorGreska = null;
            var id = "R" + Guid.NewGuid().ToString("N");
            var zahtjev = new XElement(f + "RacunZahtjev", new XAttribute("Id", id),
                new XElement(f + "Zaglavlje", E("IdPoruke", Guid.NewGuid().ToString()), E("DatumVrijeme", Razno.FormatirajDatumVrijeme(DateTime.Now))),
                Racun(racun));
            var odgovor = Posalji(zahtjev, "racuni", certifikat, id);
            var greske = odgovor.GetElementsByTagName("Greske", Ns);
            if (greske.Count > 0)
            {
                OdgovorGreska = new XmlDocument();
                OdgovorGreska.AppendChild(OdgovorGreska.ImportNode(greske[0], true));
            }
            return odgovor;
        }

        // Elements in the order of the request schema; null values are left out.
        static XElement Racun(RacunType r) => new XElement(f + "Racun",
            E("Oib", r.Oib), E("USustPdv", r.USustPdv), E("DatVrijeme", r.DatVrijeme), E("OznSlijed", r.OznSlijed),
            r.BrRac == null ? null : new XElement(f + "BrRac", E("BrOznRac", r.BrRac.BrOznRac), E("OznPosPr", r.BrRac.OznPosPr), E("OznNapUr", r.BrRac.OznNapUr)),
            Porezi("Pdv", r.Pdv), Porezi("Pnp", r.Pnp),
            E("IznosOslobPdv", r.IznosOslobPdv), E("IznosMarza", r.IznosMarza), E("IznosNePodlOpor", r.IznosNePodlOpor),
            r.Naknade == null ? null : new XElement(f + "Naknade", r.Naknade.Select(n => new XElement(f + "Naknada", E("NazivN", n.NazivN), E("IznosN", n.IznosN)))),
            E("IznosUkupno", r.IznosUkupno), E("NacinPlac", r.NacinPlac), E("OibOper", r.OibOper), E("ZastKod", r.ZastKod),
            E("NakDost", r.NakDost), E("ParagonBrRac", r.ParagonBrRac), E("SpecNamj", r.SpecNamj), E("OibPrimateljaRacuna", r.OibPrimateljaRacuna));

        static XElement Porezi(string naziv, List<PorezType> porezi) => porezi == null ? null :
            new XElement(f + naziv, porezi.Select(p => new XElement(f + "Porez", E("Stopa", p.Stopa), E("Osnovica", p.Osnovica), E("Iznos", p.Iznos))));

        static XElement E(string naziv, object vrijednost) => vrijednost == null ? null : new XElement(f + naziv, vrijednost);

        XmlDocument Posalji(XElement zahtjev, string akcija, X509Certificate2 certifikat, string id)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(new XElement(XName.Get("Envelope", SoapNs), new XAttribute(XNamespace.Xmlns + "soapenv", SoapNs),
                new XElement(XName.Get("Body", SoapNs), zahtjev)).ToString(SaveOptions.DisableFormatting));
            if (certifikat != null) Potpisi(doc, certifikat, id);
            if (!string.IsNullOrEmpty(NazivMapeZahtjev))
                doc.Save(Path.Combine(NazivMapeZahtjev, akcija + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml"));
            SoapMessageSending?.Invoke(this, new CentralniInformacijskiSustavEventArgs { SoapMessage = doc });

            var http = (HttpWebRequest)WebRequest.Create(CisUrl);
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            http.Headers.Add("SOAPAction", Akcija + akcija);
            var body = Encoding.UTF8.GetBytes(doc.OuterXml);
            using (var s = http.GetRequestStream()) s.Write(body, 0, body.Length);
            HttpWebResponse odg;
            try { odg = (HttpWebResponse)http.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { odg = (HttpWebResponse)ex.Response; }
            SoapMessageSent?.Invoke(this, EventArgs.Empty);

            var odgovor = new XmlDocument { PreserveWhitespace = true };
            using (odg)
            using (var s = odg.GetResponseStream())
            {
                try { odgovor.Load(s); }
                catch (XmlException) { throw new WebException("CIS: " + (int)odg.StatusCode + " " + odg.StatusDescription); }
            }
            return odgovor;
        }

        static void Potpisi(XmlDocument doc, X509Certificate2 certifikat, string id)
        {
            var sx = new SignedXml(doc) { SigningKey = certifikat.GetRSAPrivateKey() };
            sx.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            sx.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            var reference = new Reference("#" + id) { DigestMethod = SignedXml.XmlDsigSHA1Url };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigExcC14NTransform());
            sx.AddReference(reference);
            var x509 = new KeyInfoX509Data(certifikat);
            x509.AddIssuerSerial(certifikat.Issuer, certifikat.SerialNumber);
            sx.KeyInfo = new KeyInfo();
            sx.KeyInfo.AddClause(x509);
            sx.ComputeSignature();
            doc.GetElementsByTagName("RacunZahtjev", Ns)[0].AppendChild(doc.ImportNode(sx.GetXml(), true));
        }

        /// <summary>The errors of a reply as text: code and message of each, or the fault text.</summary>
        internal static string OpisGresaka(XmlDocument odgovor) => string.Join("; ",
            odgovor.GetElementsByTagName("Greska", Ns).Cast<XmlElement>()
                .Select(g => g["SifraGreske", Ns]?.InnerText + " " + g["PorukaGreske", Ns]?.InnerText)
                .DefaultIfEmpty(odgovor.DocumentElement?.InnerText));
    }
}
