/*
 * Defines shared generator types: a date/time portion selector, the HRAIS2 H1 to H5 message names,
 * and the non-generic and generic emptiness interfaces.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators
{
    /// <summary>
    /// The values combine as bits without a Flags attribute: DateAndTime 3 is DateOnly 1 | TimeOnly
    /// 2, and adding UTC 4 gives 5, 6 and 7 for the UTC forms.
    /// </summary>
    public enum DateTimePortion
    {
        DateOnly = 1,
        TimeOnly = 2,
        DateAndTime = 3,
        UTC = 4,
        UTCDateOnly = 5,
        UTCTimeOnly = 6,
        UTCDateAndTime = 7,
    }

    public enum HRAIS2H1H5MessageType
    {
        CC400H15A,
        CC413H15A,
        CC414H15A,
        CC415H15A,
        CC423H15A,
        CC432H15A,
        CC446H15A,
        CC404H15A,
        CC410H15A,
        CC420H15A,
        CC426H15A,
        CC428H15A,
        CC429H15A,
        CC431H15A,
        CC438H15A,
        CC444H15A,
        CC451H15A,
        CC456H15A,
        CC460H15A,
        CC490H15A,
        CC493H15A,
        GS001A
    }

    public interface IStructEmpty
    {
        bool IsEmpty();
    }

    public interface IStructEmpty<T>
    {
        bool IsEmpty();
    }
}
