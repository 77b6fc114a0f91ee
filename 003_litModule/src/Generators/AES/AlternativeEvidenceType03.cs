/*
 * Groups an evidence type with its array of transport documents.
 */
using System;

namespace lit.Module.Generators.AES
{
    internal struct AlternativeEvidenceType03 : IStructEmpty
    {
        public string Type;
        public TransportDocumentType[] TransportDocument;

        public AlternativeEvidenceType03(string type, TransportDocumentType[] transportDocument)
        {
            Type = type;
            TransportDocument = transportDocument;
        }
        /// <summary>
        /// The document array counts as empty when it is null or has length zero. Its elements are
        /// not checked, so an array holding only blank documents makes this false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && (TransportDocument == null || TransportDocument.Length == 0);
        }
    }       //AlternativeEvidenceType03
}       //namespace
