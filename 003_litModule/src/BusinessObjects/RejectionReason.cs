namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Why the customs G2B service refused a request: the fault code of its answer (faultType/Code).
    /// </summary>
    public enum RejectionReason
    {
        None,
        InvalidSignature,
        DocumentNotFound,
        UnknownOperation
    }
}
