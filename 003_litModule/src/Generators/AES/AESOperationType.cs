/*
 * Holds the context, LRN, MRN and document count of one AES operation, and reports through IsEmpty
 * whether none of them is set.
 */
namespace lit.Module.Generators.AES
{
    public struct AESOperationType : IStructEmpty
    {
        public string Context;
        public string LRN;
        public string MRN;
        public int DocumentsAvailable;

        public AESOperationType(string context, string lRN, string mRN, int documentsAvailable)
        {
            Context = context;
            LRN = lRN;
            MRN = mRN;
            DocumentsAvailable = documentsAvailable;
        }

        /// <summary>
        /// Whitespace-only strings count as unset, so a Context of "  " with every other field at
        /// its default still gives true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Context) && string.IsNullOrWhiteSpace(LRN) && string.IsNullOrWhiteSpace(MRN) && DocumentsAvailable == 0;
        }
    }   //AESOperationType
}       //namespace
