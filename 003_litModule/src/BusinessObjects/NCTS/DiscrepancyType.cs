/*
 * Defines four discrepancy outcomes numbered 0 to 3; None, at 0, is the default.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Customs;

namespace lit.Module.BusinessObjects.NCTS
{
    public enum DiscrepancyType
    {
        None, 
        Missing, 
        Unexpected, 
        Different
    }
}
