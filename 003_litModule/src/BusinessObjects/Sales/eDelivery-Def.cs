/*
 * Defines the provider, direction and channel enumerations for electronic delivery, and the setup
 * contract that holds provider credentials and a test-mode flag.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Every value is explicit: None is the default 0, and Dummy is set apart at 99.
    /// </summary>
    public enum eDeliveryProvider
    {
        None = 0,
        ePoslovanje = 1,
        FINA = 2,
        Mer = 3,
        Dummy = 99,
    }

    public enum eDeliveryDirectionType 
    {
        Incoming = 1,
        Outgoing = 2
    }

    public enum eDeliveryChannel
    {        
        eInvoice = 1,
        eReporting = 2
    }

    /// <summary>
    /// The certificate is held as FileData, whereas IeDeliveryClientSetup takes raw bytes plus a
    /// thumbprint, so the value has to be converted when one is filled from the other.
    /// </summary>
    public interface IeDeliverySetup
    {
        eDeliveryProvider eDeliveryProvider { get; set; }
        string eDeliveryProviderUserName { get; set; }
        string eDeliveryProviderPassword { get; set; }
        string eDeliveryProviderCertificatePassword { get; set; }
        FileData eDeliveryProviderCertificate { get; set; }
        string eDeliveryProviderApiKey { get; set; }
        bool eDeliveryModeIsTest { get; set; }
    }
}
