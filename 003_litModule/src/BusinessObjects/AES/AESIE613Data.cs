/*
 * Adds nothing to AESEXTData; only registers another XAF domain component type.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE613Data : AESEXTData
    {
    }
}
