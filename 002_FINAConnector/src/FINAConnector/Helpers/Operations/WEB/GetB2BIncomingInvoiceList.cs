/*
 * Builds the buyer request that lists incoming invoices, with two overloads that choose the
 * filter. Both overloads write a fresh GUID and the message type "9101" into the header. One
 * filters by a date range, and the other by a range of invoice IDs that ends at the given ID.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetB2BIncomingInvoiceList
    {
        /// <summary>
        /// The dates go into a FilterType whose Items array holds a single DateRangeType. From and
        /// To are copied unchanged, and their order is not checked.
        /// </summary>
        public static GetB2BIncomingInvoiceListMsg GetGetB2BIncomingInvoiceListMsg(string buyerID, DateTime startDate, DateTime endDate)
        {
            var invoiceList = new GetB2BIncomingInvoiceListMsg()
            {
                HeaderBuyer = new HeaderBuyerType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = "9101"
                },
                Data = new GetB2BIncomingInvoiceListMsgData()
                {
                    B2BIncomingInvoiceList = new GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceList()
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
        /// <summary>
        /// invoiceId must be text that int.Parse accepts. Null input throws ArgumentNullException,
        /// non-numeric input throws FormatException, and input outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        public static GetB2BIncomingInvoiceListMsg GetGetB2BIncomingInvoiceListMsg(string buyerID, string invoiceId)
        {
            var invoiceList = new GetB2BIncomingInvoiceListMsg()
            {
                HeaderBuyer = new HeaderBuyerType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = "9101"
                },
                Data = new GetB2BIncomingInvoiceListMsgData()
                {
                    B2BIncomingInvoiceList = new GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceList()
                    {

                        Item = new GetB2BIncomingInvoiceListMsgDataB2BIncomingInvoiceListInvoiceIDRange()
                        {
                            From = (int.Parse(invoiceId) - 1).ToString(),
                            To = invoiceId
                            }
                        }
                    }
                };

            return invoiceList;
        }
    }
}
