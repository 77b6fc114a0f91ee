/*
 * Extends the customs document contract with a readable and writable Intrastat registration, so
 * each implementer carries a link to an IntrastatRegistration.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Reflection;
using System.Xml.Serialization;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    public interface IIntrastatCustomsDocument : ICustomsDocument
    {
        IntrastatRegistration Registration { get; set; }
    }
}
