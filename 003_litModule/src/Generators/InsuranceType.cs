/*
 * Groups a guarantee type with its array of guarantee references.
 */
namespace lit.Module.Generators
{
    internal struct InsuranceType : IStructEmpty
    {
        public string GuaranteeType;
        public InsuranceReferenceType[] GuaranteeReference;
        public InsuranceType(string guaranteeType, InsuranceReferenceType[] guaranteeReference)
        {
            GuaranteeType = guaranteeType;
            GuaranteeReference = guaranteeReference;
        }
        /// <summary>
        /// Empty only when the type is blank and the array has no elements; even one empty
        /// reference makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(GuaranteeType) && GuaranteeReference.Length == 0;
        }
    }
}
