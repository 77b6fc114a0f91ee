/*
 * Extends AESEXPData with a release date, a storing flag, and LRN and MRN strings whose Size
 * attributes cap them at 22 and 18 characters.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE525Data : AESEXPData
    {
        public System.DateTime ReleaseDate { get; set; }
        public bool StoringFlag { get; set; }
        [DevExpress.Xpo.SizeAttribute(22)]
        public string LRN { get; set; }
        [DevExpress.Xpo.SizeAttribute(18)]
        public string MRN { get; set; }
    }
}
