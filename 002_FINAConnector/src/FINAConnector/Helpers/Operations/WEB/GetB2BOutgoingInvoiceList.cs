/*
 * Builds the supplier request that lists outgoing invoices within a date range. The header gets a
 * fresh GUID, and the filter holds one date range.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetB2BOutgoingInvoiceList
    {
        /// <summary>
        /// The method returns a list message even though its name reads like the single-invoice
        /// builder's. startDate and endDate are copied unchanged, and their order is not checked.
        /// </summary>
        public static GetB2BOutgoingInvoiceListMsg GetGetB2BOutgoingInvoiceMsg(string supplierID, DateTime startDate, DateTime endDate)
        {
            var invoiceList = new GetB2BOutgoingInvoiceListMsg()
            {
                HeaderSupplier = new HeaderSupplierType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "9107"
                },
                Data = new GetB2BOutgoingInvoiceListMsgData()
                {
                    B2BOutgoingInvoiceList = new GetB2BOutgoingInvoiceListMsgDataB2BOutgoingInvoiceList()
                    {

                        Item = new FilterType()
                        {
                            Items = new object[] 
                            {
                                  new DateRangeType()
                                  {
                                      From = startDate,
                                      To = endDate
                                  }
                            }

                        }
                    }
                }
            };

            return invoiceList;
        }
    }
}
