/*
 * Builds the messages that send or e-report one outgoing invoice over the PKI service. Both
 * builders share GetHeader for the header and choose the envelope element through IsCreditNote,
 * which looks at the document's root name. The signed invoice bytes go into the envelope
 * unchanged.
 */
using Fina.B2B.PKI;
using System;
using System.IO;
using System.Xml;

namespace B2GSendInvoicePKIClient.Operations.PKI
{
    /// <summary>
    /// Stateless helpers; the Connector also calls GetHeader for its echo and status messages.
    /// </summary>
    static class SendInvoiceOperation
    {
        /// <summary>
        /// Builds the message that sends one signed UBL invoice (or credit note) to a buyer, under
        /// message type 10.
        /// </summary>
        public static SendB2BOutgoingInvoiceMsg GetSendInvoiceMsg(string supplierID, string buyerID, string supplierInvoiceID, byte[] invoice, string erpID)
        {
            // ItemElementName tells the serializer which choice element carries Item. A credit
            // note goes into CreditNoteEnvelope; any other root goes into InvoiceEnvelope.
            return new SendB2BOutgoingInvoiceMsg
            {
                HeaderSupplier = GetHeader(supplierID, "10", erpID),
                Data = new SendB2BOutgoingInvoiceMsgData
                {
                    B2BOutgoingInvoiceEnvelope = new SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelope
                    {
                        XMLStandard = SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelopeXMLStandard.UBL,
                        SupplierInvoiceID = supplierInvoiceID,
                        BuyerID = buyerID,
                        Item = invoice,
                        ItemElementName = IsCreditNote(invoice) ? ItemChoiceType.CreditNoteEnvelope : ItemChoiceType.InvoiceEnvelope
                    }
                }
            };
        }

        /// <summary>
        /// Builds the message that reports one signed UBL invoice (or credit note) for e-reporting,
        /// under message type 11.
        /// </summary>
        public static SendB2BOutgoingInvoiceReportingMsg GetSendInvoiceReportingMsg(string supplierID, string buyerID, string supplierInvoiceID, byte[] invoice, string erpID)
        {
            return new SendB2BOutgoingInvoiceReportingMsg
            {
                HeaderSupplier = GetHeader(supplierID, "11", erpID),
                Data = new SendB2BOutgoingInvoiceReportingMsgData
                {
                    B2BOutgoingInvoiceEnvelope = new SendB2BOutgoingInvoiceReportingMsgDataB2BOutgoingInvoiceEnvelope
                    {
                        XMLStandard = SendB2BOutgoingInvoiceReportingMsgDataB2BOutgoingInvoiceEnvelopeXMLStandard.UBL,
                        SupplierInvoiceID = supplierInvoiceID,
                        BuyerID = buyerID,
                        Item = invoice,
                        ItemElementName = IsCreditNote(invoice) ? ItemChoiceType1.CreditNoteEnvelope : ItemChoiceType1.InvoiceEnvelope
                    }
                }
            };
        }

        /// <summary>
        /// Each header gets a fresh GUID as MessageID, so every call is a new message, including a
        /// retry. An empty erpID becomes null, so the serializer leaves out the ERPID element.
        /// </summary>
        internal static HeaderSupplierType GetHeader(string supplierID, string messageType, string erpID) => new HeaderSupplierType
        {
            MessageID = Guid.NewGuid().ToString(),
            SupplierID = supplierID,
            MessageType = messageType,
            ERPID = string.IsNullOrEmpty(erpID) ? null : erpID
        };

        /// <summary>
        /// MoveToContent skips the declaration, comments and whitespace to reach the root element.
        /// Only the local name is compared, so a prefixed root such as ns:CreditNote matches in any
        /// namespace. Input that is not XML throws XmlException.
        /// </summary>
        static bool IsCreditNote(byte[] document)
        {
            using (var reader = XmlReader.Create(new MemoryStream(document)))
                return reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "CreditNote";
        }
    }
}
