/*
 * Defines the PNTS message names and this namespace's IStructEmpty<T>. PR100A and GS001A also
 * appear in AESMessageType, but in swapped order: PR100A is 34 here and 35 there.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;

namespace lit.Module.Generators.PNTS
{
    internal interface IStructEmpty<T>
    {
        bool IsEmpty();
    }

    public enum PNTSMessageType
    {
        IETS04,
        IETS05,
        IETS07D,
        IETS09,
        IETS10,
        IETS11,
        IETS12,
        IETS13,
        IETS14,
        IETS15D,
        IETS15P,
        IETS16D,
        IETS16P,
        IETS16PN,
        IETS17,
        IETS18,
        IETS19,
        IETS20,
        IETS28D,
        IETS28E,
        IETS28P,
        IETS28PN,
        IETS42,
        IETS43,
        IETS46,
        IETS47,
        IETS50,
        IETS60,
        IETS928A,
        IETS928D,
        IETS928I,
        IETS928O,
        IETS928P,
        IETS928PN,
        PR100A,
        GS001A
    }
}
