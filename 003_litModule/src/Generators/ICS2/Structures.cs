/*
 * Defines the ICS2 message type names and the Seq, SequenceNumber and emptiness interfaces that
 * structures in this namespace implement.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.Generators.ICS2
{
    /// <summary>
    /// Values follow declaration order, not code order: IE3N03 is 11, while IE3N01 is 20.
    /// </summary>
    public enum ICS2MessageType
    {
        IE3A50,
        IE3A51,
        IE3F50,
        IE3F51,
        IE3CN01,
        IE3CN02,
        IE3G301,
        IE3G302,
        IE3G303,
        IE3RN01,
        IE3RN02,
        IE3N03,
        IE3N06,
        IE3Q04,
        IE3Q01,
        IE3Q02,
        IE3R01,
        IE3R02,
        IE3R04,
        IE3R07,
        IE3N01,
        IE3N02,
        IE3N04,
        IE3N05,
        IE3N08,
        IE3N07,
        IE3N09,
        IE3N11,
        IE3N99
    }

    /// <summary>
    /// Non-generic emptiness check for structures in this namespace; the shared generator helpers
    /// take it as the one of lit.Module.Generators.
    /// </summary>
    internal interface IStructEmpty : lit.Module.Generators.IStructEmpty
    {
        /// <summary>
        /// Redeclaring IsEmpty hides the inherited member; a single public IsEmpty in an
        /// implementing class satisfies both declarations.
        /// </summary>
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
