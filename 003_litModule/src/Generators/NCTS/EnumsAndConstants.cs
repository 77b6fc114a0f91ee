/*
 * Defines two technical header structs for NCTS messages and the operation block that the second
 * one embeds. Each implements IsEmpty by checking its own scalar fields. Neither header looks at
 * its MessageType, and NCTSTechnicalHeaderType does not look at its Operation, so a header can
 * report empty while those hold values.
 */
using System;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
#pragma warning disable CA1720 // Identifikatoru imaju ključnu riječ konverzije
    /// <summary>
    /// Header for incoming messages in which CorrelationIdentifier may be left blank; the
    /// constructor takes the date, priority and test flag before the identifiers, which differs
    /// from the declaration order.
    /// </summary>
    public struct IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateAndTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public NCTSMessageType MessageType;
        public IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType(string messageSender, string messageRecipient, DateTime dateAndTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, NCTSMessageType messageType)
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
        /// DateAndTimeOfPreparation is not checked, and Priority counts as empty only when it is a
        /// whitespace character such as ' '; the char default '\0' is not whitespace, so a
        /// default-constructed header reports non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender)
                && string.IsNullOrWhiteSpace(MessageRecipient)
                && string.IsNullOrWhiteSpace(MessageIdentification)
                && string.IsNullOrWhiteSpace(CorrelationIdentifier)
                && char.IsWhiteSpace(Priority) && !TestIndicator;
        }
    }

    /// <summary>
    /// Technical header that carries an NCTSOperationType alongside the sender, recipient,
    /// identifiers, preparation time, priority and test flag.
    /// </summary>
    public struct NCTSTechnicalHeaderType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public NCTSMessageType MessageType;
        public NCTSOperationType Operation;

        public NCTSTechnicalHeaderType(string messageSender, string messageRecipient, DateTime dateTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, NCTSMessageType messageType, NCTSOperationType operation)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateTimeOfPreparation = dateTimeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
            Operation = operation;
        }

        /// <summary>
        /// Unlike the incoming header, this one also requires DateTimeOfPreparation to equal
        /// DateTime.MinValue, the default value, and the same whitespace rule for Priority applies.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) &&
                string.IsNullOrWhiteSpace(MessageRecipient) &&
                string.IsNullOrWhiteSpace(MessageIdentification) &&
                string.IsNullOrWhiteSpace(CorrelationIdentifier) &&
                DateTimeOfPreparation == DateTime.MinValue &&
                char.IsWhiteSpace(Priority) &&
                !TestIndicator;
        }
    }

    /// <summary>
    /// Operation context for a message: a context string, the LRN and MRN references and a count of
    /// available documents.
    /// </summary>
    public struct NCTSOperationType : IStructEmpty
    {
        public string Context;
        public string LRN;
        public string MRN;
        public int DocumentsAvailable;

        public NCTSOperationType(string context, string lRN, string mRN, int documentsAvailable)
        {
            Context = context;
            LRN = lRN;
            MRN = mRN;
            DocumentsAvailable = documentsAvailable;
        }

        public bool IsEmpty()
        {
            // DocumentsAvailable must be exactly 0; a count of 1 with all strings blank is
            // non-empty.
            return string.IsNullOrWhiteSpace(Context) && string.IsNullOrWhiteSpace(LRN) && string.IsNullOrWhiteSpace(MRN) && DocumentsAvailable == 0;
        }
    }

#pragma warning restore CA1720 // Identifikatoru imaju ključnu riječ konverzije
}
