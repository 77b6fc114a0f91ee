/*
 * Guarantee data: its type, an other-reference text and an array of GuaranteeReferenceType03
 * entries, with IsEmpty checking all three.
 */
namespace lit.Module.Generators.NCTS
{
    struct GuaranteeType01_02 : IStructEmpty
    {
        public string GuaranteeType;
        public string OtherGuaranteeReference;
        public GuaranteeReferenceType03[] GuaranteeReference;

        public GuaranteeType01_02(string guaranteeType, string otherGuaranteeReference, GuaranteeReferenceType03[] guaranteeReference)
        {
            GuaranteeType = guaranteeType;
            OtherGuaranteeReference = otherGuaranteeReference;
            GuaranteeReference = guaranteeReference;
        }

        public bool IsEmpty()
        {
            // A null array and a zero-length array both count as empty. Elements are not
            // inspected, so any non-empty array counts as data.
            return string.IsNullOrWhiteSpace(GuaranteeType) && string.IsNullOrWhiteSpace(OtherGuaranteeReference) && (GuaranteeReference == null || GuaranteeReference.Length == 0);
        }
    }
}
