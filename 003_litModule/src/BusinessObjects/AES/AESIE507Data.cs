/*
 * Adds nothing to AESARRData; only registers a separate XAF domain component type.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE507Data : AESARRData
    {
    }
}
