/*
 * Represents a guarantee access code list entry stored by XPO. It has a key code of up to four
 * characters, a description and an unlimited note. Property setters call SetPropertyValue so edits
 * are tracked until the session commits, and DisplayName is derived from code and description
 * rather than stored.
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
    [NavigationItem("CodeList")]
    [XafDisplayName("GuaranteeAccessCode")]
    public class RDGuaranteeAccessCode : TAXUDCodeList
    {
        private string _Code;
        private string _Description;
        private string _Note;
        public RDGuaranteeAccessCode(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Called only for newly created objects, not on load; it simply defers to the base
        /// initialisation.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// The alias joins Code and Description with a dash, so Code 1234 with Description Sample
        /// reads 1234 - Sample; it is visible in lookup lists only.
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
        /// Primary key supplied by the user rather than generated, limited to four characters; each
        /// record needs a distinct code before saving, and clones do not copy it.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)] //Show on detail view
        [Size(4)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        [XafDisplayName("Description")]
        [ToolTip("Description of additional reference type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        /// <summary>
        /// Unlimited size means the note column has no length cap.
        /// </summary>
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }
}
