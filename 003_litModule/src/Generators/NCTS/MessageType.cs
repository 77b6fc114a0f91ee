/*
 * Message header: sender, recipient, message identification, message type, correlation identifier
 * and preparation time, with IsEmpty true only when all six are unset.
 */
using DevExpress.Xpo;
using System;

namespace lit.Module.Generators.NCTS
{
    struct MessageType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string MsgType;
        public string CorrelationIdentifier;
        public DateTime PreparationDateAndTime;

        /// <summary>
        /// Preparation time is the third parameter although its field is declared last.
        /// </summary>
        public MessageType(string messageSender, string messageRecipient, DateTime preparationDateAndTime, string messageIdentification, string msgType, string correlationIdentifier)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            PreparationDateAndTime = preparationDateAndTime;
            MessageIdentification = messageIdentification;
            MsgType = msgType;
            CorrelationIdentifier = correlationIdentifier;
        }

        public bool IsEmpty()
        {
            // An unassigned DateTime equals DateTime.MinValue, so a default header such as new
            // MessageType() reports empty.
            return string.IsNullOrWhiteSpace(MessageSender) && string.IsNullOrWhiteSpace(MessageRecipient) && string.IsNullOrWhiteSpace(MessageIdentification) && string.IsNullOrWhiteSpace(MsgType) && string.IsNullOrWhiteSpace(CorrelationIdentifier) && PreparationDateAndTime == DateTime.MinValue;
        }
    }
}
