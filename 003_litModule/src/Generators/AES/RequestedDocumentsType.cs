using System;

namespace lit.Module.Generators.AES
{
    /// <summary>
    /// Describes a requested document with type, name, description, CCQualifier, an attached
    /// DocumentsImageType and extra key-value data.
    /// </summary>
    internal struct RequestedDocumentsType : IStructEmpty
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
        /// <summary>
        /// Name and AdditionalData are not tested. Only type, description, CCQualifier and the
        /// image count; the image is empty when its file type is null or "" and its bytes are null
        /// or of length zero.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(Description) && string.IsNullOrWhiteSpace(CCQualifier) && DocumentsImage.IsEmpty();
        }
    }   //RequestedDocumentsType
}//namespace
