/*
 * Builds an echo request for a buyer. It carries the caller's text and a header with a fresh GUID
 * and the constant message type.
 */
using Fina.B2B.Invoice;
using System;

namespace FINAConnector.Helpers.Operations.WEB
{
    class EchoOperation
    {
        /// <summary>
        /// The message type written into every echo header built here.
        /// </summary>
        private const string B2G_ECHO_MESSAGE_TYPE = "9999";

        /// <summary>
        /// echoText is copied into the request unchanged, and a null is not checked.
        /// </summary>
        public static EchoBuyerMsg GetEchoMsg(string buyerID, string echoText)
        {
            var echo = new EchoBuyerMsg()
            {
                HeaderBuyer = new HeaderBuyerType()
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = buyerID,
                    MessageType = B2G_ECHO_MESSAGE_TYPE
                },
                Data = new EchoBuyerMsgData()
                {
                    EchoData = new EchoBuyerMsgDataEchoData()
                    {
                        Echo = echoText
                    }
                }
            };

            return echo;
        }
    }
}
