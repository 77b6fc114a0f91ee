/*
 * Pairs a transport document type with its reference number; IsEmpty is true only when both
 * strings are null, empty or whitespace.
 */
using System;

namespace lit.Module.Generators.AES
{
    internal struct TransportDocumentType : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;

        public TransportDocumentType(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }   //TransportDocumentType
}       //namespace
