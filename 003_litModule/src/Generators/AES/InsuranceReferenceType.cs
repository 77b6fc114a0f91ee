/*
 * Describes one guarantee reference: GRN, CCQualifier, access code, currency, amount to be
 * covered, other reference, and the customs office of guarantee.
 */
namespace lit.Module.Generators.AES
{
    internal struct InsuranceReferenceType : IStructEmpty
    {
        public string GRN;
        public string CCQualifier;
        public string AccessCode;
        public string CurrencyCode;
        public string OtherGuaranteeReference;
        public decimal AmountToBeCovered;
        public IETSCustomsOfficeType CustomsOfficeOfGuarantee;

        /// <summary>
        /// The amount comes fifth, before otherGuaranteeReference, while the field list declares it
        /// after that reference.
        /// </summary>
        public InsuranceReferenceType(string grn, string ccQualifier, string accessCode, string currencyCode, decimal amountToBeCovered, 
            string otherGuaranteeReference, IETSCustomsOfficeType customsOfficeOfGuarantee)
        {
            GRN = grn;
            CCQualifier = ccQualifier;
            AccessCode = accessCode;
            CurrencyCode = currencyCode;
            OtherGuaranteeReference = otherGuaranteeReference;
            AmountToBeCovered = amountToBeCovered;
            CustomsOfficeOfGuarantee = customsOfficeOfGuarantee;
        }
        /// <summary>
        /// Needs all five strings blank, an amount of exactly 0 (0.00m also compares equal) and a
        /// customs office that is empty by its own IsEmpty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(GRN) && string.IsNullOrWhiteSpace(CCQualifier) && string.IsNullOrWhiteSpace(AccessCode) && string.IsNullOrWhiteSpace(CurrencyCode) 
                && string.IsNullOrWhiteSpace(OtherGuaranteeReference) && AmountToBeCovered == 0 && CustomsOfficeOfGuarantee.IsEmpty();
        }
    }   //InsuranceReferenceType
}       //namespace
