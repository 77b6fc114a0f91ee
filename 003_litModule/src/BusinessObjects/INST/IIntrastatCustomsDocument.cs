/*
 * Extends ICustomsDocument with a settable IntrastatRegistration, so any implementer can also be
 * used wherever ICustomsDocument is expected.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp.Utils;

namespace lit.Module.BusinessObjects.INST
{

    public interface IIntrastatCustomsDocument : ICustomsDocument
    {
        IntrastatRegistration Registration { get; set; }
    }    
}
