/*
 * Carries the technical header fields of an AES message: sender, recipient, identifiers,
 * preparation time, priority, test flag and message type. IsEmpty lets callers test whether the
 * header was ever filled.
 */
using System;

namespace lit.Module.Generators.AES
{
    public struct AESTechnicalHeaderType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public AESMessageType MessageType;

        public AESTechnicalHeaderType(string messageSender, string messageRecipient,
            DateTime dateTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, AESMessageType messageType)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateTimeOfPreparation = dateTimeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
        }
        /// <summary>
        /// MessageType is not part of the test. A default DateTime equals DateTime.MinValue, so an
        /// unset preparation time passes. Priority passes only if char.IsWhiteSpace accepts it,
        /// which is true for ' ' but not for the default '\0'.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) && string.IsNullOrWhiteSpace(MessageRecipient) && string.IsNullOrWhiteSpace(MessageIdentification)
                && string.IsNullOrWhiteSpace(CorrelationIdentifier) && DateTimeOfPreparation == DateTime.MinValue
                && char.IsWhiteSpace(Priority) && !TestIndicator;
        }
    }   //AESTechnicalHeaderType
}       //namespace
