/*
 * Defines the request, payment and rejection kinds for e-reporting. Each is numbered from 1 with
 * no member for 0, so an unset field holds an unnamed value.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;


namespace lit.Module.Clients
{
    public enum eReportingRequestTypeEnum
    {
        OutgoingInvoiceRecord = 1,
        IncomingInvoiceRecord = 2,
        DeliveryRecordForWhichAneInvoiceWasNotIssued = 3,
        InvoiceCollectionRecord = 4,
        InvoiceRejectionRecord = 5
    }

    /// <summary>
    /// Uses the same numbers 1 to 3 as the Sales enum of this name, which also has None = 0.
    /// </summary>
    public enum eReportingPaymentTypeEnum
    {
        TransactionAccount = 1,
        PaymentOnAccount = 2,
        Other = 3
    }

    public enum eReportingRejectionTypeEnum
    {
        DataMismatchThatDoesNotAffectTaxCalculation = 1,
        DataMismatchThatAffectTaxCalculation = 2,
        Other = 3
    }

}
