/*
 * Holds a transit operation's LRN and MRN; IsEmpty is true only when both are null, empty or
 * whitespace.
 */
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType05 : IStructEmpty
    {
        public string LRN;
        public string MRN;

        public TransitOperationType05(string LRN, string MRN)
        {
            this.LRN = LRN;
            this.MRN = MRN;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(LRN) && string.IsNullOrWhiteSpace(MRN);
        }
    }
}
