/*
 * Persistent code list of representative statuses, derived from
 * BaseExternalMonitoredPersistentObject rather than the TAXUDCodeList base used by the
 * neighbouring code lists, and marked with DefaultClassOptions so it is a regular navigable class.
 * Alongside Code, Description and Note it stores eight independent boolean flags, one per named
 * system, all placed in the Application group of the detail view. DisplayName is computed from
 * Code and Description for lookup lists.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Persistent.Base;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.Controllers;
using lit.Module.BusinessObjects;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DefaultClassOptions]
    [NavigationItem("CodeList")]
    [XafDisplayName("RepresentativeStatus")]
    public class RDRepresentativeStatus : BaseExternalMonitoredPersistentObject
    {
        /// <summary>
        /// XPO supplies the session; the object is loaded and saved through it.
        /// </summary>
        public RDRepresentativeStatus(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Computed by the alias, never stored: Code "2" with Description "Text" gives "2 - Text".
        /// Only lookup lists show it.
        /// </summary>
        [PersistentAlias("concat(Code,' - ',Description)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias evaluates the expression on current values, so the caption follows
                // edits without its own setter.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }

        private string _Code;
        /// <summary>
        /// Primary key of at most one character with no generated value, so the list holds at most
        /// one entry per character; NonCloneable keeps a copied entry from taking the same key.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(1)]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }

        private string _Description;
        /// <summary>
        /// Visibility is set explicitly here: list, detail and lookup views all show the
        /// description.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue(nameof(Description), ref _Description, value);
            }
        }

        private string _Note;
        /// <summary>
        /// Long free text, shown only in the detail view and kept out of list and lookup grids.
        /// </summary>
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue(nameof(Note), ref _Note, value);
            }
        }

        private bool _HRAIS;
        /// <summary>
        /// Each flag is a plain stored bool that starts false; SetPropertyValue raises a change
        /// notification only when the new value differs from the old one.
        /// </summary>
        [XafDisplayName("HRAIS")]
        [ToolTip("HRAIS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS
        {
            get { return _HRAIS; }
            set { SetPropertyValue(nameof(HRAIS), ref _HRAIS, value); }
        }

        private bool _HRAIS2;
        /// <summary>
        /// The flags are independent of one another: setting HRAIS leaves HRAIS2 unchanged, and
        /// this class imposes no rule on which combinations may be saved.
        /// </summary>
        [XafDisplayName("HRAIS2")]
        [ToolTip("HRAIS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2
        {
            get { return _HRAIS2; }
            set { SetPropertyValue(nameof(HRAIS2), ref _HRAIS2, value); }
        }

        private bool _AES;
        [XafDisplayName("AES")]
        [ToolTip("AES")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES
        {
            get { return _AES; }
            set { SetPropertyValue(nameof(AES), ref _AES, value); }
        }

        private bool _ECSP2;
        /// <summary>
        /// The display name carries a hyphen, as in ECS-P2, while the property name drops it, so
        /// criteria and code must refer to ECSP2.
        /// </summary>
        [XafDisplayName("ECS-P2")]
        [ToolTip("ECS-P2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ECSP2
        {
            get { return _ECSP2; }
            set { SetPropertyValue(nameof(ECSP2), ref _ECSP2, value); }
        }

        private bool _ICSP1;
        [XafDisplayName("ICS-P1")]
        [ToolTip("ICSP1")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICSP1
        {
            get { return _ICSP1; }
            set { SetPropertyValue(nameof(ICSP1), ref _ICSP1, value); }
        }

        private bool _ICS2;
        [XafDisplayName("ICS2")]
        [ToolTip("ICS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICS2
        {
            get { return _ICS2; }
            set { SetPropertyValue(nameof(ICS2), ref _ICS2, value); }
        }

        private bool _NCTSP4;
        /// <summary>
        /// NCTS-P4 and NCTS-P5 are separate columns, so one entry can carry both.
        /// </summary>
        [XafDisplayName("NCTS-P4")]
        [ToolTip("NCTSP4")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP4
        {
            get { return _NCTSP4; }
            set { SetPropertyValue(nameof(NCTSP4), ref _NCTSP4, value); }
        }

        private bool _NCTSP5;
        [XafDisplayName("NCTS-P5")]
        [ToolTip("NCTSP5")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5
        {
            get { return _NCTSP5; }
            set { SetPropertyValue(nameof(NCTSP5), ref _NCTSP5, value); }
        }
    }
}
