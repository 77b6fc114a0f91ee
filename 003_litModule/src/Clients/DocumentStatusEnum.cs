/*
 * Defines twelve document statuses numbered 1 to 12, with no member for 0.
 * IeDeliveryAdapter.SetDocumentStatus takes this type rather than eDeliveryStatusCode.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Clients
{
    public enum DocumentStatusEnum
    {
        Waiting               = 1,
        Sending               = 2,
        Sent                  = 3,
        Delivered             = 4,
        Approved              = 5,
        Rejected              = 6,
        PaidInFull            = 7,
        PaidPartially         = 8,
        UnsuccessfulDelivery  = 9,
        eReporting            = 10,
        InValidation          = 11,
        Received              = 12,
    }
}
