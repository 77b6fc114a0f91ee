/*
 * Holds a message's technical header: sender and recipient, the preparation date and time as
 * strings, message and correlation identifiers, a priority character, a test flag and the message
 * type.
 */
using System;

namespace lit.Module.Generators
{
    public struct TechnicalHeaderType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string DateOfPreparation;
        public string TimeOfPreparation;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public char Priority;
        public bool TestIndicator;
        public HRAIS2H1H5MessageType MessageType;
        /// <summary>
        /// The parameter order differs from the field order: priority and the test flag come before
        /// the two identifiers.
        /// </summary>
        public TechnicalHeaderType(string messageSender, string messageRecipient, string dateOfPreparation, string timeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, HRAIS2H1H5MessageType messageType)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateOfPreparation = dateOfPreparation;
            TimeOfPreparation = timeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
        }
        /// <summary>
        /// MessageType is not checked. Priority must be whitespace, so a default header, whose
        /// Priority is '\0', is not empty because char.IsWhiteSpace('\0') is false. A set
        /// TestIndicator also makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) && string.IsNullOrWhiteSpace(MessageRecipient) && string.IsNullOrWhiteSpace(MessageIdentification) && string.IsNullOrWhiteSpace(CorrelationIdentifier) && string.IsNullOrWhiteSpace(DateOfPreparation) && string.IsNullOrWhiteSpace(TimeOfPreparation) && char.IsWhiteSpace(Priority) && !TestIndicator;
        }
    }
}
