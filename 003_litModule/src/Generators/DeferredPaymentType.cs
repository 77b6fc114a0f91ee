/*
 * Wraps one deferred-payment string, which counts as empty when it is null, empty or whitespace.
 */
namespace lit.Module.Generators
{
    internal struct DeferredPaymentType : IStructEmpty
    {
        public string DeferredPayment;
        public DeferredPaymentType(string deferredPayment)
        {
            DeferredPayment = deferredPayment;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DeferredPayment);
        }
    }
}
