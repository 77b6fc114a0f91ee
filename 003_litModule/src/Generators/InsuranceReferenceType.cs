/*
 * Holds one guarantee reference: GRN, CC qualifier, access code, currency, another reference
 * string, the amount to cover and the customs office of guarantee.
 */
namespace lit.Module.Generators
{
    internal struct InsuranceReferenceType : IStructEmpty
    {
        public string GRN;
        public string CCQualifier;
        public string AccessCode;
        public string CurrencyCode;
        public string OtherGuaranteeReference;
        public decimal AmountToBeCovered;
        public CustomsOfficeType CustomsOfficeOfGuarantee;
        /// <summary>
        /// The parameters take the amount before the other reference, the reverse of the field
        /// order, so positional calls must follow this list.
        /// </summary>
        public InsuranceReferenceType(string grn, string ccQualifier, string accessCode, string currencyCode, decimal amountToBeCovered, string otherGuaranteeReference, CustomsOfficeType customsOfficeOfGuarantee)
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
        /// The amount must be exactly 0 for the reference to be empty; an amount of 0.01 with every
        /// string blank is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(GRN) && string.IsNullOrWhiteSpace(CCQualifier) && string.IsNullOrWhiteSpace(AccessCode) && string.IsNullOrWhiteSpace(CurrencyCode) && string.IsNullOrWhiteSpace(OtherGuaranteeReference) && AmountToBeCovered == 0 && CustomsOfficeOfGuarantee.IsEmpty();
        }
    }
}
