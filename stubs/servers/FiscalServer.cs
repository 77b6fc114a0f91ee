// Stand-in: local replacement of the tax authority's fiscalisation service (CIS), as the Raverus
// stand-in calls it (SOAP, f73 types). Echo is answered with its text; an invoice request has its
// XML signature (certificate from its KeyInfo) and its ZKI checked and gets a new JIR, or the errors.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace lit.Servers
{
    public class FiscalServer : LocalServer
    {
        const string Ns = "http://www.apis-it.hr/fin/2012/types/f73";
        static readonly XNamespace f = Ns, soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string[] Obavezni = { "Oib", "USustPdv", "DatVrijeme", "OznSlijed", "BrRac", "IznosUkupno", "NacinPlac", "OibOper", "ZastKod", "NakDost" };

        public override string Name => "fiscal";
        public override int DefaultPort => 18082;
        /// <summary>Every request body received, in order.</summary>
        public readonly List<string> Received = new List<string>();
        /// <summary>The accepted invoice requests by the JIR they were given.</summary>
        public readonly ConcurrentDictionary<string, XmlDocument> Fiscalised = new ConcurrentDictionary<string, XmlDocument>();

        protected override void Handle(HttpListenerContext ctx)
        {
            var text = ReadText(ctx.Request);
            lock (Received) Received.Add(text);
            var doc = new XmlDocument { PreserveWhitespace = true };
            try { doc.LoadXml(text); }
            catch (XmlException e) { Reply(ctx, 500, "text/xml", Envelope(Fault(e.Message))); return; }
            var echo = doc.GetElementsByTagName("EchoRequest", Ns).Cast<XmlElement>().FirstOrDefault();
            var zahtjev = doc.GetElementsByTagName("RacunZahtjev", Ns).Cast<XmlElement>().FirstOrDefault();
            if (echo != null) Reply(ctx, 200, "text/xml", Envelope(new XElement(f + "EchoResponse", echo.InnerText)));
            else if (zahtjev == null) Reply(ctx, 500, "text/xml", Envelope(Fault("Nepoznat zahtjev.")));
            else
            {
                var greska = Provjeri(doc, zahtjev);
                var jir = greska == null ? Guid.NewGuid().ToString() : null;
                if (jir != null) Fiscalised[jir] = doc;
                Reply(ctx, 200, "text/xml", Envelope(new XElement(f + "RacunOdgovor", new XAttribute("Id", "O" + Guid.NewGuid().ToString("N")),
                    new XElement(f + "Zaglavlje", new XElement(f + "IdPoruke", zahtjev["Zaglavlje", Ns]?["IdPoruke", Ns]?.InnerText),
                        new XElement(f + "DatumVrijeme", DateTime.Now.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture))),
                    jir != null ? new XElement(f + "Jir", jir)
                        : new XElement(f + "Greske", new XElement(f + "Greska", new XElement(f + "SifraGreske", greska[0]), new XElement(f + "PorukaGreske", greska[1]))))));
            }
        }

        /// <summary>Null when the request is signed by the certificate it carries, over itself, and its fields are there with a well-formed ZKI; else code and message.</summary>
        static string[] Provjeri(XmlDocument doc, XmlElement zahtjev)
        {
            var racun = zahtjev["Racun", Ns];
            var nema = racun == null ? "Racun" : Obavezni.FirstOrDefault(n => racun[n, Ns] == null);
            if (nema != null) return new[] { "s001", "Poruka nije u skladu s XML shemom: nedostaje " + nema + "." };
            var potpis = zahtjev.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlElement>().FirstOrDefault();
            var sx = new SignedXml(doc);
            X509Certificate2 cert = null;
            if (potpis != null)
            {
                sx.LoadXml(potpis);
                cert = sx.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
            }
            // Only the signature is checked against the certificate the request itself carries
            // (verifySignatureOnly is true). That certificate's chain, validity and issuer are not
            // checked, so a self-made certificate is accepted here, where the tax authority's
            // service requires a certificate issued for fiscalisation.
            if (cert == null || sx.SignedInfo.References.Count != 1 || ((Reference)sx.SignedInfo.References[0]).Uri != "#" + zahtjev.GetAttribute("Id") || !sx.CheckSignature(cert, true))
                return new[] { "s004", "Neispravan digitalni potpis." };
            if (!Regex.IsMatch(racun["ZastKod", Ns].InnerText, "^[0-9a-f]{32}$"))
                return new[] { "s001", "Poruka nije u skladu s XML shemom: neispravan ZastKod." };
            return null;
        }

        static XElement Fault(string poruka) => new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", poruka));

        static string Envelope(XElement sadrzaj) =>
            new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName), new XElement(soap + "Body", sadrzaj)).ToString(SaveOptions.DisableFormatting);
    }
}
