using System.Collections.Generic;
using System.Linq;

namespace customsg2bclient
{
    /// <summary>
    /// One customs G2B client: the certificate storage, the document signer and the service
    /// connector.
    /// </summary>
    public class Client
    {
        public CertificateManager certificateManager { get; private set; }
        public Signer signer { get; private set; }
        public Connector connector { get; private set; }

        public void Init()
        {
            certificateManager = new CertificateManager();
            signer = new Signer();
            connector = new Connector();
        }

        /// <summary>The configured certificate providers whose storage is present on this machine.</summary>
        public List<string> FindInstalledProviders()
        {
            return CertificateManager.Providers.Where(p => System.IO.File.Exists(p.Value)).Select(p => p.Key).ToList();
        }
    }
}
