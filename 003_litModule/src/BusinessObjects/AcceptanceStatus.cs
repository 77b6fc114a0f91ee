namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Customs answer to a sent G2B message; Unknown until an answer is read.
    /// </summary>
    public enum AcceptanceStatus
    {
        Unknown, Accepted, InProcess, Rejected
    }
}
