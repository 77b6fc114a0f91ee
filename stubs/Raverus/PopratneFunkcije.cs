// Stand-in for the Raverus.FiskalizacijaDEV fiscalisation library (not served): the helpers the code
// calls: the protective code (ZKI), the request date format and the JIR read from a reply.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace Raverus.FiskalizacijaDEV.PopratneFunkcije
{
    public static class Razno
    {
        /// <summary>Request date format, e.g. 14.12.2026T09:05:00.</summary>
        public static string FormatirajDatumVrijeme(DateTime datumVrijeme) =>
            datumVrijeme.ToString("dd.MM.yyyy'T'HH:mm:ss", CultureInfo.InvariantCulture);

        /// <summary>
        /// ZKI: the fields concatenated (the date written dd.MM.yyyy HH:mm:ss) are signed RSA-SHA1
        /// (PKCS#1 v1.5) with the certificate's private key; the MD5 of that signature as 32 lower-case hex digits.
        /// </summary>
        public static string ZastitniKodIzracun(X509Certificate2 certifikat, string oib, string datVrijeme, string brOznRac, string oznPosPr, string oznNapUr, string iznosUkupno)
        {
            if (certifikat == null) throw new ArgumentNullException(nameof(certifikat));
            var data = Encoding.UTF8.GetBytes(oib + datVrijeme.Replace('T', ' ') + brOznRac + oznPosPr + oznNapUr + iznosUkupno);
            var potpis = certifikat.GetRSAPrivateKey().SignData(data, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(potpis).Select(b => b.ToString("x2")));
        }
    }

    public static class XmlDokumenti
    {
        /// <summary>The JIR of a reply; a reply without one (its errors instead) throws with the errors.</summary>
        public static string DohvatiJir(XmlDocument odgovor)
        {
            var jir = odgovor.GetElementsByTagName("Jir", CentralniInformacijskiSustav.Ns);
            if (jir.Count > 0) return jir[0].InnerText;
            throw new InvalidOperationException("JIR nije dodijeljen: " + CentralniInformacijskiSustav.OpisGresaka(odgovor));
        }
    }
}
