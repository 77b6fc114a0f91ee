/*
 * Extends AESEXPData with an amendment number and an amendment reason of at most 512 characters,
 * edited in six rows.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE513_515Data : AESEXPData
    {
        public int AmendmentNumber { get; set; }
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("RowCount", "6")]
        [DevExpress.Xpo.SizeAttribute(512)]
        public string AmendmentReason { get; set; }
    }
}
