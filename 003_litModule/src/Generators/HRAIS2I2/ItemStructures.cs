/*
 * Defines the I2 message types, listed in the same order as HRAIS2I1MessageType so that equal
 * codes share values; CC404I2A, for example, is also 7. Also declares this namespace's own
 * IStructEmpty<T>.
 */
using lit.Module.BusinessObjects.Customs;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.Generators;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.Generators.HRAIS2I2
{
    public enum HRAIS2I2MessageType
    {
        CC400I2A,
        CC413I2A,
        CC414I2A,
        CC415I2A,
        CC423I2A,
        CC432I2A,
        CC446I2A,
        CC404I2A,
        CC410I2A,
        CC420I2A,
        CC426I2A,
        CC428I2A,
        CC429I2A,
        CC431I2A,
        CC438I2A,
        CC444I2A,
        CC451I2A,
        CC456I2A,
        CC460I2A,
        CC490I2A,
        CC493I2A
    }

    internal interface IStructEmpty<T>
    {
        bool IsEmpty();
    }
}
