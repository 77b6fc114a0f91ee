/*
 * Builds the buyer request that asks for the fiscalisation status of one incoming invoice. The
 * header gets a fresh GUID and the message type "9109", and the data block holds only the invoice
 * ID.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetB2BIncomingInvoiceFiskStatus
    {
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        /// <summary>
        /// buyerID and invoiceID are copied unchanged; the method validates neither of them.
        /// </summary>
        public static GetB2BIncomingInvoiceFiskStatusMsg GetGetB2BIncomingInvoiceFiskStatusMsg(string buyerID, string invoiceID)
        {
            var invoiceFiskStatus = new GetB2BIncomingInvoiceFiskStatusMsg()
            {
                HeaderBuyer = new HeaderBuyerType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = "9109"
                },
                Data = new GetB2BIncomingInvoiceFiskStatusMsgData()
                {
                    B2BIncomingInvoiceFiskStatus = new GetB2BIncomingInvoiceFiskStatusMsgDataB2BIncomingInvoiceFiskStatus()
                    {
                        InvoiceID = invoiceID
                    }
                }
            };

            return invoiceFiskStatus;
        }
    }
}
