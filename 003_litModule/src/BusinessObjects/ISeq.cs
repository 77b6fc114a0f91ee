namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// A child row numbered 1..n within its parent through Seq.
    /// </summary>
    public interface ISeq
    {
        int Seq { get; set; }
    }
}
