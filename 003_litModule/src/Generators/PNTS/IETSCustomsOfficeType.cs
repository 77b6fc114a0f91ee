namespace lit.Module.Generators.PNTS
{
    /// <summary>
    /// A customs office by its reference number (e.g. the offices of discharge).
    /// </summary>
    internal struct IETSCustomsOfficeType : IStructEmpty
    {
        public string ReferenceNumber;

        public IETSCustomsOfficeType(string referenceNumber)
        {
            ReferenceNumber = referenceNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }
}
