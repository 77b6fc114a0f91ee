/*
 * Wraps a deferred-payment string for an IE015 message and counts as empty when that string is
 * null, empty or whitespace.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.20
    // Deferred payment
    
    struct DeferredPaymentType : IStructEmpty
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
