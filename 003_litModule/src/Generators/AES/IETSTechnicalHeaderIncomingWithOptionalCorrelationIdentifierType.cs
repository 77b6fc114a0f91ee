/*
 * Carries the technical header of an incoming message: sender, recipient, identifiers, preparation
 * time, priority, test flag and message type. IsEmpty tests whether the header was filled.
 */
using System;

namespace lit.Module.Generators.AES
{
    public struct IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateAndTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public AESMessageType MessageType;

        public IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType(string messageSender, string messageRecipient, 
            DateTime dateAndTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, AESMessageType messageType)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateAndTimeOfPreparation = dateAndTimeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
        }
        /// <summary>
        /// DateAndTimeOfPreparation and MessageType are left out of the test, so a header holding
        /// only a timestamp still counts as empty. Priority must be a whitespace character such as
        /// ' '; the default '\0' fails char.IsWhiteSpace and makes the result false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) && string.IsNullOrWhiteSpace(MessageRecipient) && string.IsNullOrWhiteSpace(MessageIdentification)
                && string.IsNullOrWhiteSpace(CorrelationIdentifier)
                && char.IsWhiteSpace(Priority) && !TestIndicator;
        }
    }   //IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType
}       //namespace
