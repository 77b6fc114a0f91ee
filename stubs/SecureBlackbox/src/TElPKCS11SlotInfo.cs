// Stand-in for SecureBlackbox (SBPKCS11Base): a smart card is a device and is not rebuilt. A slot
// is a PKCS#12 file: its password is the PIN, logging in opens it and yields its certificates.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using SBX509;

namespace SBPKCS11Base
{
    public class TElPKCS11SlotInfo
    {
        public TElPKCS11SlotInfo(string fileName) { FileName = fileName; }

        public string FileName { get; }
        public bool LoggedIn { get; private set; }
        public List<TElX509Certificate> Certificates { get; } = new List<TElX509Certificate>();

        /// <summary>A file that does not open without a password needs a PIN.</summary>
        public bool PinNeeded()
        {
            try { new X509Certificate2Collection().Import(FileName, "", X509KeyStorageFlags.Exportable); return false; }
            catch (CryptographicException) { return true; }
        }

        public void Login(string pin)
        {
            var certs = new X509Certificate2Collection();
            try { certs.Import(FileName, pin ?? "", X509KeyStorageFlags.Exportable); }
            catch (CryptographicException) { throw new Exception(string.IsNullOrEmpty(pin) ? "PKCS#11 error CKR_PIN_LEN_RANGE" : "PKCS#11 error CKR_PIN_INCORRECT"); }
            Certificates.Clear();
            Certificates.AddRange(certs.Cast<X509Certificate2>().Select(c => new TElX509Certificate(c)));
            LoggedIn = true;
        }
    }
}
