namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Why the customs G2B service refused a request: the member names are the Code values of the
    /// faultType in its answer (see CustomsG2BMessages.RepairRejected). None for an answer that
    /// was not refused.
    /// </summary>
    public enum RejectionReason
    {
        None, InvalidSignature, DocumentNotFound, UnknownOperation
    }
}
