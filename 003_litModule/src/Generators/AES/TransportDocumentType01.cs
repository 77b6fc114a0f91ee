/*
 * Describes a transport document by type and reference number, with a DE flag for each. It also
 * holds a discrepancy type and a sequence number as settable properties for the interfaces it
 * declares.
 */
using System;

namespace lit.Module.Generators.AES
{
    internal struct TransportDocumentType01 : IStructEmpty, IStructSequenceNumber, BusinessObjects.NCTS.IDiscrepancyType
    {
        public string Type;
        public string ReferenceNumber;

        public bool TypeDE;
        public bool ReferenceNumberDE;
        public BusinessObjects.NCTS.DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }

        public TransportDocumentType01(BusinessObjects.NCTS.DiscrepancyType discrepancyType, int sequenceNumber, string type, bool typeDE, string referenceNumber, bool referenceNumberDE)
        {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            Type = type;
            TypeDE = typeDE;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = referenceNumberDE;
        }

        /// <summary>
        /// Only Type and ReferenceNumber decide the result. The DE flags, DiscrepancyType and
        /// SequenceNumber are ignored, so an entry with sequence number 2 and blank strings counts
        /// as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }       //TransportDocumentType01
}       //namespace
