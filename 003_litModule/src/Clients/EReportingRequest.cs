/*
 * Describes one e-reporting request: creation and completion times, its type, whether it succeeded
 * with error code and text, and payment or rejection details, each with its own type enum.
 */
namespace lit.Module.Clients
{
    internal class EReportingRequest
    {
        public string createdOn;
        public string description;
        public eReportingRequestTypeEnum type;
        public string completedOn;
        public string errorCode;
        public string errorDescription;
        public decimal paidAmount;
        public string paymentDate;
        public eReportingPaymentTypeEnum paymentType;
        public string referenceId;
        public string rejectionDate;
        public string rejectionReason;
        public eReportingRejectionTypeEnum rejectionType;
        public bool success;

    }
}
