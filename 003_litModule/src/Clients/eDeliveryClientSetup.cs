/*
 * Bundles the choice of provider with the credentials, certificate data, API key and mode flag
 * that a client for that provider may need. The constructor requires only the provider and fills
 * every other property from optional arguments.
 */
using lit.Module.BusinessObjects.Sales;
using Raverus.FiskalizacijaDEV.XmlElements.OutcomingInvoice;

namespace lit.Module.Clients
{
    /// <summary>
    /// Holds values only; nothing here checks that the supplied credentials suit the chosen
    /// provider.
    /// </summary>
    public class eDeliveryClientSetup: IeDeliveryClientSetup
    {
        public eDeliveryProvider eDeliveryProvider { get; set; }
        public string eDeliveryProviderUserName { get; set; }
        public string eDeliveryProviderPassword { get; set; }
        public string eDeliveryProviderCertificatePassword { get; set; }
        public string eDeliveryProviderCertificateThumbprint { get; set; }
        /// <summary>
        /// Defaults to null while the string settings default to an empty string, so test this
        /// value for null rather than for emptiness.
        /// </summary>
        public byte[] eDeliveryProviderCertificate { get; set; }
        public string eDeliveryProviderApiKey { get; set; }
        /// <summary>
        /// Defaults to false here, while eDeliveryClient's constructor defaults testMode to true,
        /// so pass the value explicitly when moving settings between them.
        /// </summary>
        public bool eDeliveryModeIsTest { get; set; }
        public eDeliveryClientSetup( eDeliveryProvider eDeliveryProvider
                                    , string eDeliveryProviderUserName = "", string eDeliveryProviderPassword = ""
                                    , string eDeliveryProviderCertificatePassword = "", string eDeliveryProviderCertificateThumbprint = "" , byte[] eDeliveryProviderCertificate = null
                                    , string eDeliveryProviderApiKey = ""
                                    , bool eDeliveryModeIsTest = false)
        {
            this.eDeliveryProvider = eDeliveryProvider;
            this.eDeliveryProviderUserName = eDeliveryProviderUserName;
            this.eDeliveryProviderPassword = eDeliveryProviderPassword;
            this.eDeliveryProviderCertificatePassword = eDeliveryProviderCertificatePassword;
            this.eDeliveryProviderCertificateThumbprint = eDeliveryProviderCertificateThumbprint;
            this.eDeliveryProviderCertificate = eDeliveryProviderCertificate;
            this.eDeliveryProviderApiKey = eDeliveryProviderApiKey;
            this.eDeliveryModeIsTest = eDeliveryModeIsTest;
        }

        
    }
}
