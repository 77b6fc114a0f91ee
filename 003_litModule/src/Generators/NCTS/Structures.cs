/*
 * Declares Seq and SequenceNumber interfaces for NCTS structures, and NCTS message names that
 * cover part of Common.MessageTypes with different numbers. CC019C is 6 here but 7 there because
 * CC017C is absent, so converting between the two enums has to go by name.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.Generators.NCTS
{
    internal interface IStructSeq
    {
        int Seq { get; set; }
    }

    internal interface IStructSequenceNumber
    {
        int SequenceNumber { get; set; }
    }
    public enum NCTSMessageType
    {
        CC004C,
        CC007C,
        CC009C,
        CC013C,
        CC014C,
        CC015C,
        CC019C,
        CC022C,
        CC025C,
        CC028C,
        CC029C,
        CC034C,
        CC035C,
        CC037C,
        CC043C,
        CC044C,
        CC045C,
        CC051C,
        CC054C,
        CC055C,
        CC056C,
        CC057C,
        CC060C,
        CC140C,
        CC141C,
        CC170C,
        CC182C,
        CC906C,
        CC917C,
        CC928C
    }

}
