namespace lit.Module.Generators.AES
{
    /// <summary>
    /// A document image: the file type, the raw bytes and a sequence number.
    /// </summary>
    internal struct DocumentsImageType : IStructEmpty
    {
        public int seq;
        public string FileType;
        public byte[] DocumentImage;

        /// <summary>
        /// This overload sets the sequence number to 1.
        /// </summary>
        public DocumentsImageType(string fileType, byte[] documentImage)
        {
            FileType = fileType;
            DocumentImage = documentImage;
            seq = 1;
        }
        /// <summary>
        /// Takes an explicit sequence number, for documents that carry more than one image.
        /// </summary>
        public DocumentsImageType(int seq, string fileType, byte[] documentImage)
        {
            this.seq = seq;
            FileType = fileType;
            DocumentImage = documentImage;
        }
        /// <summary>
        /// Tests the Length of the file type and of the bytes; null values are treated as
        /// empty here.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(FileType) && (DocumentImage == null || DocumentImage.Length == 0);
        }
    }   //DocumentsImageType
}       //namespace
