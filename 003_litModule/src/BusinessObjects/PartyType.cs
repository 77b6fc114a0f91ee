/*
 * Defines a simple persistent lookup of party types with a required Code and a description that
 * serves as the object's caption.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using System.Linq;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects {
    /// <summary>
    /// DefaultProperty makes Desc the text shown for a party type in lookups, including Party's
    /// PartyType editor.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty(nameof(PartyType.Desc))]
    [ImageName("BO_Contact")]
    [NavigationItem("Other")]
    public class PartyType : BaseObject {
        public PartyType(Session session) : base(session) {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here. 
        }
        /// <summary>
        /// The required-field rule rejects saving while Code is null or empty; nothing here
        /// enforces uniqueness.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code {
            get {
                return _Code;
            }
            set {
                SetPropertyValue(nameof(Code), ref _Code, value);

            }
        }
        public string Desc {
            get {
                return _Desc;
            }
            set {
                SetPropertyValue(nameof(Desc), ref _Desc, value);

            }
        }
        private string _Code;

        private string _Desc;
    }
}
