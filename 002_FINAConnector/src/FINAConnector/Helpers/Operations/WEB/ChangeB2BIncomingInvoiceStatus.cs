/*
 * Builds the buyer-side request that changes the status of an incoming invoice. The buyer header
 * gets a fresh GUID message ID and the fixed message type "107", and the status block takes the
 * caller's code, reason and note. The method only assembles the object graph and does not send it.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    static class ChangeB2BIncomingInvoiceStatus
    {
        /// <summary>
        /// codeReason is always copied into the status, even when codeReasonSpecified stays false,
        /// so a caller who wants a reason must set both together. The note may stay null.
        /// </summary>
        public static ChangeB2BIncomingInvoiceStatusMsg GetChangeB2BIncomingInvoiceStatusMsg(
            string buyerID,
            string invoiceID,
            InvoiceStatusTypeStatusCode statusCode,
            bool codeReasonSpecified = false,
            InvoiceStatusTypeCodeReason codeReason = InvoiceStatusTypeCodeReason.OTHER_REASON,
            string note = null)
        {
            // Each call creates a new GUID, so two requests for the same invoice and status still
            // carry different MessageIDs.
            var request = new ChangeB2BIncomingInvoiceStatusMsg
            {
                HeaderBuyer = new HeaderBuyerType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = "107"
                },
                Data = new ChangeB2BIncomingInvoiceStatusMsgData
                {
                    B2BIncomingInvoiceStatus = new ChangeB2BIncomingInvoiceStatusMsgDataB2BIncomingInvoiceStatus
                    {
                        InvoiceID = invoiceID,
                        InvoiceStatus = new InvoiceStatusType
                        {
                            StatusCode = statusCode,
                            CodeReason = codeReason,
                            CodeReasonSpecified = codeReasonSpecified,
                            Note = note
                        }
                    }
                }
            };

            return request;
        }
    }
}
