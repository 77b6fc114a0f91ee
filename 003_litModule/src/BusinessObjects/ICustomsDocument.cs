namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// A customs declaration whose state is tracked by a CustomsStatus; status changes come in
    /// through WriteCustomsStatus.
    /// </summary>
    public interface ICustomsDocument
    {
        CustomsStatus CustomsStatus { get; set; }
        void WriteCustomsStatus(CustomsStatus CustomsStatus);
    }
}
