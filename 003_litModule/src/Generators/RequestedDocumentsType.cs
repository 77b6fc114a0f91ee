using System;

namespace lit.Module.Generators
{
    /// <summary>
    /// Requested document entry that can carry an attached image.
    /// </summary>
    internal struct RequestedDocumentsType : IStructEmpty
    {
        public string Type;
        public string Description;
        public string CCQualifier;
        public DocumentsImageType DocumentsImage;

        public RequestedDocumentsType(string type, string description, string cCQualifier, DocumentsImageType documentsImage)
        {
            Type = type;
            Description = description;
            CCQualifier = cCQualifier;
            DocumentsImage = documentsImage;
        }

        public bool IsEmpty()
        {
            // This relies on DocumentsImage.IsEmpty, which treats null fields as empty.
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(Description) && string.IsNullOrWhiteSpace(CCQualifier) && DocumentsImage.IsEmpty();
        }
    }

    /// <summary>
    /// Attached document image: a file type plus raw bytes.
    /// </summary>
    internal struct DocumentsImageType : IStructEmpty
    {
        public string FileType;
        public byte[] DocumentImage;

        public DocumentsImageType(string fileType, byte[] documentImage)
        {
            FileType = fileType;
            DocumentImage = documentImage;
        }

        public bool IsEmpty()
        {
            // Null FileType or DocumentImage counts as empty. This uses IsNullOrEmpty and not
            // IsNullOrWhiteSpace, so a whitespace file type is not empty.
            return string.IsNullOrEmpty(FileType) && (DocumentImage == null || DocumentImage.Length == 0);
        }
    }
}
