/*
 * Builds the supplier-side request that changes the status of an outgoing invoice, for example a
 * recorded payment. The supplier header gets a fresh GUID message ID and the fixed message type
 * "109", and the payment details go into the status block. The method only assembles the object
 * and does not send it.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class ChangeB2BOutgoingInvoiceStatus
    {
        /// <summary>
        /// payedAmount and payedDate are value types, so both are always assigned, even for status
        /// codes that carry no payment. paymentMeansCode may stay null.
        /// </summary>
        public static ChangeB2BOutgoingInvoiceStatusMsg GetChangeB2BOutgoingInvoiceStatusMsg(
            string supplierID,
            string invoiceID,
            OutgoingInvoiceStatusTypeStatusCode statusCode,
            decimal payedAmount,
            DateTime payedDate,
            string paymentMeansCode = null)
        {
            var request = new ChangeB2BOutgoingInvoiceStatusMsg
            {
                HeaderSupplier = new HeaderSupplierType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "109"
                },
                Data = new ChangeB2BOutgoingInvoiceStatusMsgData
                {
                    B2BOutgoingInvoiceStatus = new ChangeB2BOutgoingInvoiceStatusMsgDataB2BOutgoingInvoiceStatus
                    {
                        OutgoingInvoiceStatus = new OutgoingInvoiceStatusType
                        {
                            StatusCode = statusCode,
                            PayedAmount = payedAmount,
                            PayedDate = payedDate,
                            PaymentMeansCode = paymentMeansCode
                        },
                        Item = invoiceID
                    }
                }
            };

            return request;
        }
    }
}
