using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Actors;
using lit.Module.BusinessObjects.Base;
using lit.Module.BusinessObjects.Generic;
using lit.Module.BusinessObjects.General;
using lit.Module.BusinessObjects.GL;
using lit.Module.BusinessObjects.Partners;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.Generatori;
using lit.Module.BusinessObjects.Documents;
using lit.Module.BusinessObjects.Purchase;
using DevExpress.ExpressApp.Utils;
using lit.Module.BusinessObjects.Wms;

namespace lit.Module.BusinessObjects.INST
{

    /// <summary>
    /// Extends ICustomsDocument with the Intrastat registration the document belongs to.
    /// </summary>
    public interface IIntrastatCustomsDocument : ICustomsDocument
    {
        IntrastatRegistration Registration { get; set; }
    }    
}
