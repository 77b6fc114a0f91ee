/*
 * Declares the emptiness and Seq interfaces for this namespace; they are separate types from the
 * like-named ones in other generator namespaces.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.Generators.HRAIS2I1
{
    internal interface IStructEmpty<T>
    {
        bool IsEmpty();
    }

    internal interface IStructSeq
    {
        int Seq { get; set; }
    }
}
