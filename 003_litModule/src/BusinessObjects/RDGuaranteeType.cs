/*
 * Keeps a guarantee-type code list entry in XPO storage: a one-character key code, a description
 * and an unlimited note. Setters use SetPropertyValue so the session tracks changes for commit,
 * and DisplayName is evaluated from the persistent alias over code and description.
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
    [XafDisplayName("GuaranteeType")]
    public class RDGuaranteeType : TAXUDCodeList
    {
        private string _Code;
        private string _Description;
        private string _Note;
        /// <summary>
        /// The session constructor lets XPO both create new entries and load stored ones.
        /// </summary>
        public RDGuaranteeType(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Not stored; for Code 1 and Description Sample the alias evaluates to 1 - Sample, and the
        /// value appears in lookup lists but not in list or detail views.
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
        /// The key is a single character entered by the user, so this list can hold at most as many
        /// entries as there are distinct one-character codes; it must be set before saving, and
        /// cloning skips it.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)] //Show on detail view
        [Size(1)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        [XafDisplayName("Description")]
        [ToolTip("Description.")]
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
    }
}
