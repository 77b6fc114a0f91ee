/*
 * Defines the AES message type names and the small interfaces that generator structures implement:
 * an emptiness check, and integer Seq or SequenceNumber properties.
 */
using lit.Module.BusinessObjects.AES;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.AES
{
    /// <summary>
    /// Values follow declaration order from 0, so inserting a member renumbers every later one.
    /// </summary>
    public enum AESMessageType
    {
        CC504C,
        CC507C,
        CC509C,
        CC511C,
        CC513C,
        CC514C,
        CC515C,
        CC521C,
        CC522C,
        CC525C,
        CC528C,
        CC529C,
        CC531C,
        CC547C,
        CC548C,
        CC551C,
        CC556C,
        CC557C,
        CC560C,
        CC561C,
        CC570C,
        CC571C,
        CC573C,
        CC574C,
        CC582C,
        CC583C,
        CC590C,
        CC599C,
        CC604C,
        CC609C,
        CC613C,
        CC614C,
        CC615C,
        CC628C,
        GS001A,
        PR100A
    }

    /// <summary>
    /// T appears in no member; the type argument only tells implementations apart.
    /// </summary>
    internal interface IStructEmpty<T>
    {
        bool IsEmpty();
    }

    internal interface IStructSeq
    {
        int Seq { get; set; }
    }

    internal interface IStructSequenceNumber
    {
        int SequenceNumber { get; set; }
    }
}
