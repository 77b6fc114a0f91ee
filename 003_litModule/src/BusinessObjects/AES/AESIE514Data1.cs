/*
 * Extends AESEXPData with an invalidation reason of at most 512 characters, shown in a six-row
 * editor, and the time it was requested.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE514Data1 : AESEXPData
    {
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("RowCount", "6")]
        [DevExpress.Xpo.SizeAttribute(512)]
        public string InvalidationReason { get; set; }
        public System.DateTime InvalidationRequestDateAndTime { get; set; }
    }
}
