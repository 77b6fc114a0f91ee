/*
 * Gives XPO business objects a ToString that shows the value of the property named by their
 * DefaultProperty attribute. It falls back to the base text when there is no attribute, no member
 * of that name, or a null value. The attribute lookup runs once per instance, and its result is
 * cached in the two fields below.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace lit.Module.BusinessObjects
{
    [NonPersistent]
    public abstract class BaseExternalMonitoredPersistentObject : XPCustomObject
    {
        public BaseExternalMonitoredPersistentObject(Session session) : base(session) { }
        bool isDefaultPropertyAttributeInit;
        XPMemberInfo defaultPropertyMemberInfo;
        public override string ToString()
        {

            // The flag is set even when no attribute or member is found, so a failed lookup is
            // never repeated; every later call goes straight to the base text.
            if (!isDefaultPropertyAttributeInit)
            {
                var attr = XafTypesInfo.Instance.FindTypeInfo(GetType()).FindAttribute<System.ComponentModel.DefaultPropertyAttribute>();
                if (attr != null)
                {
                    defaultPropertyMemberInfo = ClassInfo.FindMember(attr.Name);
                }
                isDefaultPropertyAttributeInit = true;
            }
            if (defaultPropertyMemberInfo != null)
            {
                object result = defaultPropertyMemberInfo.GetValue(this);
                if (result != null)
                {
                    return result.ToString();
                }
            }
            return base.ToString();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
        }
    }
}
