/*
 * Extends AESREEData with an invalidation request time and an invalidation reason of at most 512
 * characters.
 */
namespace lit.Module.BusinessObjects.AES
{
    public class AESREEIE614Data : AESREEData
    {
        public System.DateTime InvalidationRequestDateAndTime { get; set; }
        [DevExpress.Xpo.SizeAttribute(512)]
        public string InvalidationReason { get; set; }
    }
}
