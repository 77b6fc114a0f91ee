/*
 * Abstract persistent base for demo objects whose Name defaults to the concrete type name.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    public abstract class ValidationDemoBaseObject : BaseObject {
        string name;
        public ValidationDemoBaseObject(Session session) : base(session) { }
        public string Name {
            get {
                // An empty name is replaced on first read, e.g. with "CustomRuleObject", and
                // stored without SetPropertyValue.
                if(string.IsNullOrEmpty(name))
                    name = this.GetType().Name;
                return name;
            }
            set { SetPropertyValue("Name", ref name, value); }
        }
    }
}
