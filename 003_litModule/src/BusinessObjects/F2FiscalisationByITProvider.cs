namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Which e-invoices the e-delivery IT provider fiscalises for the company (a company setting
    /// in OurCompanyG2BData); None when the company fiscalises them itself.
    /// </summary>
    public enum F2FiscalisationByITProvider
    {
        None = 0,
        Outgoing = 1,
        Incoming = 2,
        IncomingAndOutgoing = 3
    }
}
