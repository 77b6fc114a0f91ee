/*
 * Defines a persistent code-list record for transport modes with a one-character code, a
 * description and a note, listed under the CodeList navigation group. DisplayName joins code and
 * description for display.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using System.Linq;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects {
    [NavigationItem("CodeList")]
    [ImageName("Transport Modes")]
    [DefaultClassOptions]
    [DomainComponent]
    public class RDTransportMode2 : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://go.devexpress.com/Documentation/114145).
        public RDTransportMode2(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Place here your initialization code.
        }
        /// <summary>
        /// Size(1) sets a one-character column, and saving fails validation while Code is null or
        /// empty.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Transport mode code"), Size(1), RuleRequiredField(DefaultContexts.Save)]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        /// <summary>
        /// Size(512) sets the column length, and RowCount 2 makes the default editor show two text
        /// lines.
        /// </summary>
        [XafDisplayName("Description"), ToolTip("Description of transportmode ."), Size(512), ModelDefault("RowCount", "2")]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }

        private string _Code;

        private string _Description;

        private string _Note;

        /// <summary>
        /// Evaluated from the alias instead of stored, and hidden in list views; Code "X" with
        /// Description "Sample" yields "X - Sample".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName {
            get {
                return (string)EvaluateAlias("DisplayName");
            }
        }
    }
}
