/*
 * Adds nothing to AESREEData; only registers another XAF domain component type.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE570_573Data : AESREEData
    {
    }
}
