/*
 * Builds a receiver-list request in its second message variant, using the supplier header with a
 * fresh GUID and the message type "50041".
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetReceiverListJT
    {
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        public static GetReceiverListMsg1 GetGetReceiverListMsg1(string supplierID)
        {
            // The Filter is a new FilterType with no Items assigned, so the request carries no
            // search criteria.
            var request = new GetReceiverListMsg1()
            {
                HeaderSupplier = new HeaderSupplierType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "50041"
                },
                Data = new GetReceiverListMsgData1()
                {
                    ReceiverList = new GetReceiverListMsgDataReceiverList1()
                    {
                        Filter = new FilterType()
                    }
                }
            };

            return request;
        }
    }
}
