/*
 * Defines ICS message type names numbered 0 to 19 by declaration order, and a Seq interface local
 * to this namespace.
 */
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.ICS
{
    public enum ICSMessageType
    {
        CC304A,
        CC305A,
        CC313A,
        CC315A,
        CC316A,
        CC322A,
        CC323A,
        CC324A,
        CC325A,
        CC328A,
        CC330A,
        CC344A,
        CC345A,
        CC346A,
        CC347A,
        CC348A,
        CC349A,
        CC351A,
        CC906B,
        CC917A
    }

    internal interface IStructSeq
    {
        int Seq { get; set; }
    }
}
