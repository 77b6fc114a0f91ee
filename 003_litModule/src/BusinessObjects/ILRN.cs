namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Marks the documents that draw their LRN from a sequence (AssignLRN, LRNGenerator).
    /// </summary>
    public interface ILRN
    {
    }
}
