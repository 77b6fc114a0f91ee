/*
 * Pairs a guarantee type with its array of guarantee references.
 */
namespace lit.Module.Generators.AES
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
        /// The array counts as empty when it is null or has length zero. Its elements' own IsEmpty
        /// is not consulted.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(GuaranteeType) && (GuaranteeReference == null || GuaranteeReference.Length == 0);
        }
    }   //InsuranceType
}       //namespace
