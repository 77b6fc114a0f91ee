/*
 * Defines a stored declaration-type code list entry. Each entry is keyed by a user-entered code of
 * up to five characters and carries a description, a free-form note and eight on/off flags. XPO
 * creates and loads instances through the session passed to the constructor, and every setter goes
 * through SetPropertyValue so the change is tracked for the session's next commit. A computed
 * DisplayName joins code and description for lookup lists, and the flags are laid out together in
 * one detail-view group.
 */
using System.ComponentModel;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Places the class in the CodeList navigation group under the caption Declaration;
    /// DefaultClassOptions also exposes it to XAF's default navigation and creation features.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("CodeList")]
    [XafDisplayName("Declaration")]
    public class RDDeclarationType : BaseExternalMonitoredPersistentObject
    {
		private string _Code;
        private string _Description;
        private string _Note;
		/// <summary>
		/// Flag backing fields start as false on a new object until a user sets them.
		/// </summary>
		private bool _HRAIS;
        private bool _HRAIS2;
        private bool _AES;
        private bool _ECSP2;
        private bool _ICSP1;
        private bool _ICS2;
        private bool _NCTSP4;
        private bool _NCTSP5;

		/// <summary>
		/// XPO needs this session constructor both to create new records and to materialise stored
		/// ones.
		/// </summary>
		public RDDeclarationType(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs when a new object is first created, not when a stored one is loaded; it adds
        /// nothing beyond the base initialisation.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Read-only and not stored: the alias is evaluated from Code and Description, so Code AB
        /// with Description Sample reads AB - Sample. It is shown in lookup lists but hidden from
        /// list and detail views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }
        /// <summary>
        /// Code is the primary key and is not generated, so it must be filled in before the first
        /// save and identifies the record uniquely. NonCloneable keeps it out of cloned copies, so
        /// a clone does not start with the same key.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)] //Show on detail view
        [Size(5)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        [XafDisplayName("Description")]
        [ToolTip("Description of declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }


        /// <summary>
        /// This flag and the seven below share the Application layout group, so the detail view
        /// shows them together in one simple editors group.
        /// </summary>
        [XafDisplayName("HRAIS")]
        [ToolTip("HRAIS")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS
        {
            get { return _HRAIS; }
            set { SetPropertyValue(nameof(HRAIS), ref _HRAIS, value); }
        }

        [XafDisplayName("HRAIS2")]
        [ToolTip("HRAIS2")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2
        {
            get { return _HRAIS2; }
            set { SetPropertyValue(nameof(HRAIS2), ref _HRAIS2, value); }
        }

        [XafDisplayName("AES")]
        [ToolTip("AES")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES {
            get { return _AES; }
            set { SetPropertyValue(nameof(AES), ref _AES, value); }
        }

        [XafDisplayName("ECS-P2")]
        [ToolTip("ECS-P2")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ECSP2
        {
            get { return _ECSP2; }
            set { SetPropertyValue(nameof(ECSP2), ref _ECSP2, value); }
        }

        [XafDisplayName("ICS-P1")]
        [ToolTip("ICSP1")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICSP1
        {
            get { return _ICSP1; }
            set { SetPropertyValue(nameof(ICSP1), ref _ICSP1, value); }
        }

        [XafDisplayName("ICS2")]
        [ToolTip("ICS2")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICS2
        {
            get { return _ICS2; }
            set { SetPropertyValue(nameof(ICS2), ref _ICS2, value); }
        }

        [XafDisplayName("NCTS-P4")]
        [ToolTip("NCTSP4")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP4
        {
            get { return _NCTSP4; }
            set { SetPropertyValue(nameof(NCTSP4), ref _NCTSP4, value); }
        }

        [XafDisplayName("NCTS-P5")]
        [ToolTip("NCTSP5")]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5
        {
            get { return _NCTSP5; }
            set { SetPropertyValue(nameof(NCTSP5), ref _NCTSP5, value); }
        }
    }
}
