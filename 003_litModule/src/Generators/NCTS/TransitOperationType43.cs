/*
 * Wraps a single MRN and counts as empty when it is null, empty or whitespace.
 */
namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType43 : IStructEmpty
    {
        public string MRN;
        
        public TransitOperationType43(string MRN)
        {
            this.MRN = MRN;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MRN);
        }
    }
}
