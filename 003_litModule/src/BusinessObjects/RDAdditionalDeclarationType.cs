/*
 * Defines a stored code-list entry keyed by a one-character code, with a description, a free-text
 * note and eight flags that mark the applications the entry belongs to. Every setter goes through
 * SetPropertyValue, so XPO records each change and writes it when the session commits. DisplayName
 * is not a column; it is computed from Code and Description by a criteria expression. Attributes
 * put the class under the CodeList navigation group and gather the flags into one group in the
 * detail view.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DefaultProperty("DisplayName")]
    [NavigationItem("CodeList")]
    [XafDisplayName("AdditionalDeclaration")]
    public class RDAdditionalDeclarationType : BaseExternalMonitoredPersistentObject
    {
        /// <summary>
        /// XPO builds both new and loaded instances through this constructor, binding each to the
        /// session that will persist it.
        /// </summary>
        public RDAdditionalDeclarationType(Session session) : base(session) { }

        /// <summary>
        /// Backing fields should only be written through the property setters, or XPO will not
        /// notice the change and will not save it.
        /// </summary>
        private string _Code;
        private string _Description;
        private string _Note;
        private bool _HRAIS;
        private bool _HRAIS2;
        private bool _AES;
        private bool _ECSP2;
        private bool _ICSP1;
        private bool _ICS2;
        private bool _NCTSP4;
        private bool _NCTSP5;


        /// <summary>
        /// Runs only when a new object is created, not when one is loaded; it adds nothing to the
        /// base, so a new record starts with null strings and every flag false.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Shown only in lookups and, as DefaultProperty, used as the caption: Code "A" with
        /// Description "Standard" gives "A - Standard". Being an expression, it can also be
        /// filtered and sorted on the database side.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// The code is the primary key and is typed in by hand, so it must be set and unique before
        /// saving. Size(1) limits the column to one character, and NonCloneable leaves the key out
        /// of a cloned copy.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(1)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        /// <summary>
        /// Size(-1) gives the note a column with no length limit.
        /// </summary>
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(-1)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }

        /// <summary>
        /// Each flag appears in the Application group of the detail view.
        /// </summary>
        [XafDisplayName("HRAIS"), ToolTip("HRAIS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS { get => _HRAIS; set => SetPropertyValue(nameof(HRAIS), ref _HRAIS, value); }
        [XafDisplayName("HRAIS2"), ToolTip("HRAIS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2 { get => _HRAIS2; set => SetPropertyValue(nameof(HRAIS2), ref _HRAIS2, value); }
        [XafDisplayName("AES"), ToolTip("AES")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES { get => _AES; set => SetPropertyValue(nameof(AES), ref _AES, value); }

        [XafDisplayName("ECS-P2"), ToolTip("ECS-P2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ECSP2 { get => _ECSP2; set => SetPropertyValue(nameof(ECSP2), ref _ECSP2, value); }

        [XafDisplayName("ICS-P1"), ToolTip("ICSP1")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICSP1 { get => _ICSP1; set => SetPropertyValue(nameof(ICSP1), ref _ICSP1, value); }
        [XafDisplayName("ICS2"), ToolTip("ICS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICS2 { get => _ICS2; set => SetPropertyValue(nameof(ICS2), ref _ICS2, value); }

        [XafDisplayName("NCTS-P4"), ToolTip("NCTSP4")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP4 { get => _NCTSP4; set => SetPropertyValue(nameof(NCTSP4), ref _NCTSP4, value); }

        [XafDisplayName("NCTS-P5"), ToolTip("NCTSP5")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5 { get => _NCTSP5; set => SetPropertyValue(nameof(NCTSP5), ref _NCTSP5, value); }
    }
}
