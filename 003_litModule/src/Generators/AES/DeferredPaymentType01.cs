/*
 * Wraps one deferred payment string; IsEmpty treats it as absent when it is null, empty or
 * whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct DeferredPaymentType01 : IStructEmpty
    {
        public string DeferredPayment;

        public DeferredPaymentType01(string deferredPayment)
        {
            DeferredPayment = deferredPayment;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DeferredPayment);
        }
    }   //DeferredPaymentType01
}       //namespace
