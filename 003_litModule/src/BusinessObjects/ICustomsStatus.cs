namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Marks the status objects of customs documents (CustomsStatus, IntrastatCustomsStatus).
    /// </summary>
    public interface ICustomsStatus
    {
    }
}
