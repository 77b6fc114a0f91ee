/*
 * Defines the message type names for this HRAIS2 variant, numbered by declaration order rather
 * than by code. CC404I1A follows CC446I1A and so has the value 7.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Customs;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.Generators;

namespace lit.Module.Generators.HRAIS2I1
{
    public enum HRAIS2I1MessageType
    {
        CC400I1A,
        CC413I1A,
        CC414I1A,
        CC415I1A,
        CC423I1A,
        CC432I1A,
        CC446I1A,
        CC404I1A,
        CC410I1A,
        CC420I1A,
        CC426I1A,
        CC428I1A,
        CC429I1A,
        CC431I1A,
        CC438I1A,
        CC444I1A,
        CC451I1A,
        CC456I1A,
        CC460I1A,
        CC490I1A,
        CC493I1A
    }
}
