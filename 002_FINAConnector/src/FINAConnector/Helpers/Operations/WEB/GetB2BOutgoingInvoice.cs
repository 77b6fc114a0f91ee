/*
 * Builds the supplier request that fetches a single outgoing invoice by its ID. The header gets a
 * fresh GUID and the message type "9107".
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetB2BOutgoingInvoice
    {
        /// <summary>
        /// supplierID and invoiceID go into the request unchanged, with no null or format check.
        /// </summary>
        public static GetB2BOutgoingInvoiceMsg GetGetB2BOutgoingInvoiceMsg(string supplierID, string invoiceID)
        {
            var invoice = new GetB2BOutgoingInvoiceMsg()
            {
                HeaderSupplier = new HeaderSupplierType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "9107"
                },
                Data = new GetB2BOutgoingInvoiceMsgData()
                {
                    B2BOutgoingInvoice = new GetB2BOutgoingInvoiceMsgDataB2BOutgoingInvoice()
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
