/*
 * One guarantee reference: GRN, access code, currency and amount to be covered, empty only when
 * all four are unset.
 */
namespace lit.Module.Generators.NCTS
{
    struct GuaranteeReferenceType03 : IStructEmpty
    {
        public string GRN;
        public string AccessCode;
        public string Currency;
        public decimal AmountToBeCovered;

        /// <summary>
        /// Currency is the last parameter, after the amount, unlike the field order.
        /// </summary>
        public GuaranteeReferenceType03(string gRN, string accessCode, decimal amountToBeCovered, string currency)
        {
            GRN = gRN;
            AccessCode = accessCode;
            AmountToBeCovered = amountToBeCovered;
            Currency = currency;
        }

        public bool IsEmpty()
        {
            // 0.00m equals decimal.Zero, so a zero amount counts as unset.
            return string.IsNullOrWhiteSpace(GRN) && string.IsNullOrWhiteSpace(AccessCode) && string.IsNullOrWhiteSpace(Currency) && AmountToBeCovered == decimal.Zero;
        }
    }
}
