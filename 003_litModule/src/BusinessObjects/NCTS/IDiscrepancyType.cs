/*
 * Declares an internal contract for objects that expose a read/write DiscrepancyType value.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Customs;

namespace lit.Module.BusinessObjects.NCTS
{
    internal interface IDiscrepancyType
    {
        DiscrepancyType DiscrepancyType { get; set; }
    }
}
