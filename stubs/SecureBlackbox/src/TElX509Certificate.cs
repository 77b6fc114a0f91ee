// Stand-in for SecureBlackbox (SBX509): a certificate as the customs G2B client reads it
// (key usage, subject names, serial number), over an X509Certificate2 that holds the key.
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace SBX509
{
    public class TElX509Certificate
    {
        public TElX509Certificate(X509Certificate2 certificate)
        {
            Certificate = certificate;
            Extensions = new TElCertificateExtensions(certificate);
            SubjectName = new TElSubjectName(certificate.SubjectName);
        }

        public X509Certificate2 Certificate { get; }
        public TElCertificateExtensions Extensions { get; }
        public TElSubjectName SubjectName { get; }
        /// <summary>Big-endian, as the certificate writes it.</summary>
        public byte[] SerialNumber => Certificate.GetSerialNumber().Reverse().ToArray();
    }

    public class TElCertificateExtensions
    {
        internal TElCertificateExtensions(X509Certificate2 certificate)
        {
            var ext = certificate.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            KeyUsage = new TElKeyUsageExtension(ext?.KeyUsages);
        }

        public TElKeyUsageExtension KeyUsage { get; }
    }

    /// <summary>Without the key usage extension a key is not restricted, so every usage is allowed.</summary>
    public class TElKeyUsageExtension
    {
        readonly X509KeyUsageFlags? flags;
        internal TElKeyUsageExtension(X509KeyUsageFlags? flags) { this.flags = flags; }
        bool Has(X509KeyUsageFlags f) => flags == null || (flags.Value & f) != 0;
        public bool NonRepudiation => Has(X509KeyUsageFlags.NonRepudiation);
        public bool KeyEncipherment => Has(X509KeyUsageFlags.KeyEncipherment);
    }

    public class TElSubjectName
    {
        readonly X500DistinguishedName name;
        internal TElSubjectName(X500DistinguishedName name) { this.name = name; }

        string Part(string key) => name.Decode(X500DistinguishedNameFlags.UseNewLines)
            .Split('\n').Select(p => p.Trim()).Where(p => p.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase))
            .Select(p => p.Substring(key.Length + 1)).FirstOrDefault() ?? "";

        public string CommonName => Part("CN");
        public string Organization => Part("O");
    }
}
