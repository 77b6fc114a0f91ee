/*
 * Holds a document image as raw bytes plus its file type and a sequence number.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.30
    // Documents image
    struct DocumentsImageType : IStructEmpty
    {
        public int seq;
        public string FileType;
        public byte[] DocumentImage;

        public DocumentsImageType(string fileType, byte[] documentImage)
        {
            FileType = fileType;
            DocumentImage = documentImage;
            // Without an explicit sequence the image is numbered 1.
            seq = 1;  // FALLBACK
        }

        public DocumentsImageType(int seq, string fileType, byte[] documentImage)
        {
            this.seq = seq;
            FileType = fileType;
            DocumentImage = documentImage;
        }

        public bool IsEmpty()
        {
            // FileType is tested with IsNullOrEmpty, so a whitespace-only type counts as
            // non-empty; seq is never considered.
            return string.IsNullOrEmpty(FileType) && (DocumentImage == null || DocumentImage.Length == 0);
        }
    }
}
