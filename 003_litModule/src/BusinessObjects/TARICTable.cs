/*
 * Abstract base giving TARIC tables a list image and immediate physical deletion.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NonPersistent on a base class makes XPO store these members in each derived class's own
    /// table.
    /// </summary>
    [NonPersistent]
    [ImageName("BO_List")]
    [DeferredDeletion(false)]
    public abstract class TARICTable : BaseExternalMonitoredPersistentObject
    {
        public TARICTable(Session session) : base(session) { }
    }
}
