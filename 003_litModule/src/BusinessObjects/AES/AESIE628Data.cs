/*
 * Extends AESEXTData with a declaration acceptance date and LRN and MRN strings limited to 22 and
 * 18 characters.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE628Data : AESEXTData
    {
        public System.DateTime DeclarationAcceptanceDate { get; set; }
        [DevExpress.Xpo.SizeAttribute(22)]
        public string LRN { get; set; }
        [DevExpress.Xpo.SizeAttribute(18)]
        public string MRN { get; set; }
    }
}
