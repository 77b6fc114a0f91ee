/*
 * Builds the buyer request that fetches a single incoming invoice by its ID. The header gets a
 * fresh GUID and the message type "9103".
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    static class GetB2BIncomingInvoice
    {
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        /// <summary>
        /// invoiceID is passed through as a string without any check, so an empty or null ID
        /// reaches the request as it is.
        /// </summary>
        public static GetB2BIncomingInvoiceMsg GetGetB2BIncomingInvoiceMsg(string buyerID, string invoiceID)
        {
            var invoice = new GetB2BIncomingInvoiceMsg()
            {
                HeaderBuyer = new HeaderBuyerType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = "9103"
                },
                Data = new GetB2BIncomingInvoiceMsgData()
                {
                    B2BIncomingInvoice = new GetB2BIncomingInvoiceMsgDataB2BIncomingInvoice()
                    {
                        DocumentCurrencyCode = false,
                        InvoiceID = invoiceID,
                        DocumentCurrencyCodeSpecified = false
                    }
                }
            };

            return invoice;
        }
    }
}
