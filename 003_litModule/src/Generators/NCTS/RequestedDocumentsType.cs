/*
 * Describes one requested document by type, name, description, CCQualifier, an attached image and
 * an array of key and value pairs of additional data.
 */
using System;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.29
    // Requested documents
    // Može doći 0 do N puta
    struct RequestedDocumentsType : IStructEmpty
    {
        public string Type;
        public string Name;
        public string Description;
        public string CCQualifier;
        public DocumentsImageType DocumentsImage;
        public KeyValuePairType[] AdditionalData;

        public RequestedDocumentsType(string type, string name, string description, string cCQualifier, DocumentsImageType documentsImage, KeyValuePairType[] additionalData)
        {
            Type = type;
            Name = name;
            Description = description;
            CCQualifier = cCQualifier;
            DocumentsImage = documentsImage;
            AdditionalData = additionalData;
        }

        public bool IsEmpty()
        {
            // Name and AdditionalData are not consulted, so a document with only a name or only
            // additional pairs still counts as empty; the image must be empty as well.
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(Description) && string.IsNullOrWhiteSpace(CCQualifier) && DocumentsImage.IsEmpty();
        }
    }
}
