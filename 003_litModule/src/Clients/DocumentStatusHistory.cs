/*
 * One status entry: its timestamp string, status value and text, a note and a partial payment
 * amount.
 */
namespace lit.Module.Clients
{
    internal class DocumentStatusHistory
    {
        public string createdOn;
        public DocumentStatusEnum status;
        public string statusText;
        public string note;
        public decimal partialPaymentAmount;
    }
}
