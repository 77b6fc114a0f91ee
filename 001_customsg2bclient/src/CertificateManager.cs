using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using SBPKCS11Base;
using SBX509;

namespace customsg2bclient
{
    /// <summary>
    /// The certificate storage of a provider (a PKCS#11 module): its slots, the session on the
    /// active slot, the PIN login and the certificates it holds. Providers are named in the
    /// application settings as keys "PKCS11:name" whose value is the storage file.
    /// </summary>
    public class CertificateManager
    {
        const string ProviderKey = "PKCS11:";
        string dllName;
        string pin;
        List<TElPKCS11SlotInfo> slots = new List<TElPKCS11SlotInfo>();
        TElPKCS11SlotInfo activeSlot;
        TElPKCS11SlotInfo session;
        List<TElX509Certificate> certificates = new List<TElX509Certificate>();

        internal static Dictionary<string, string> Providers =>
            ConfigurationManager.AppSettings.AllKeys.Where(k => k.StartsWith(ProviderKey))
                .ToDictionary(k => k.Substring(ProviderKey.Length), k => ConfigurationManager.AppSettings[k]);

        public string FindPKCS11Dll(string provider)
        {
            string file;
            return Providers.TryGetValue(provider, out file) ? file : null;
        }

        public void SetPKCS11Dll(string filename) { dllName = filename; }

        public bool OpenPKCS11Storage()
        {
            if (!File.Exists(dllName))
                throw new FileNotFoundException("PKCS#11 storage not found", dllName);
            slots = new List<TElPKCS11SlotInfo> { new TElPKCS11SlotInfo(dllName) };
            activeSlot = slots[0];
            return true;
        }

        public IEnumerable<string> GetSlotListEx() => slots.Select((s, i) => string.Format("{0}: {1}", i + 1, Path.GetFileName(s.FileName)));

        public List<TElPKCS11SlotInfo> GetSlots() => slots;

        /// <summary>Slots are numbered from 1.</summary>
        public void SetActiveSlot(int slot)
        {
            if (slot >= 1 && slot <= slots.Count)
                activeSlot = slots[slot - 1];
        }

        public void OpenSession()
        {
            if (activeSlot == null)
                throw new InvalidOperationException("PKCS#11 storage is not open");
            session = activeSlot;
        }

        public bool IsLoggedIn() => session != null && session.LoggedIn;

        public void SetPin(string pin) { this.pin = pin; }

        public void LoginToCertStorage()
        {
            if (session == null)
                throw new InvalidOperationException("PKCS#11 session is not open");
            session.Login(pin);
        }

        /// <summary>Reads the certificates of the logged-in session.</summary>
        public void GetStorage()
        {
            certificates = IsLoggedIn() ? session.Certificates.ToList() : new List<TElX509Certificate>();
        }

        public IEnumerable<TElX509Certificate> GetCertificates() => certificates;
    }
}
