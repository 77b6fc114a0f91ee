/*
 * Builds the supplier request that searches the receiver list for one OIB. The header gets a fresh
 * GUID and the message type "50041", and the filter holds a single text search.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetReceiverList
    {
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        /// <summary>
        /// oib is copied into the request unchanged, so null or malformed values are not rejected
        /// here.
        /// </summary>
        public static GetReceiverListMsg GetGetReceiverListMsg(string supplierID, string oib)
        {
            var request = new GetReceiverListMsg()
            {
                HeaderSupplier = new HeaderSupplierType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "50041"
                },
                Data = new GetReceiverListMsgData()
                {
                    ReceiverList = new GetReceiverListMsgDataReceiverList()
                    {
                        Filter = new FilterType()
                        {
                            Items = new TextSearchType[]
                            {
                                new TextSearchType()
                                {
                                    SearchField = "OIB",
                                    SearchValue = oib
                                }
                            }
                        }
                    }
                }
            };

            return request;
        }
    }
}
