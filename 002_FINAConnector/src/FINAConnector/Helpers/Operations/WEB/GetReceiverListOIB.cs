/*
 * Builds the OIB receiver-list request for a supplier, with a fresh GUID and the message type
 * "50041" in the header.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class GetReceiverListOIB
    {
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        public static GetReceiverListOIBMsg GetGetReceiverListMsg(string supplierID)
        {
            // As in GetReceiverListJT, the Filter is created empty, without any Items or search
            // terms.
            var request = new GetReceiverListOIBMsg()
            {
                HeaderSupplier = new HeaderSupplierType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierID,
                    MessageType = "50041"
                },
                Data = new GetReceiverListOIBMsgData()
                {
                    ReceiverListOIB = new GetReceiverListOIBMsgDataReceiverListOIB()
                    {
                        Filter = new FilterType()
                    }
                }
            };

            return request;
        }
    }
}
