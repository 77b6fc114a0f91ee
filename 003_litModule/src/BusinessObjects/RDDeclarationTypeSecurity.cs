/*
 * Stores one entry of the declaration-security code list: a key code of at most five characters, a
 * description and an unlimited note. Setters write through SetPropertyValue so XPO records each
 * change for the session's next commit, and DisplayName is computed from code and description.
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
    /// DefaultProperty makes the composed DisplayName the caption shown wherever another object
    /// refers to an entry.
    /// </summary>
    [NavigationItem("CodeList")]
    [XafDisplayName("Declaration-Security")]
    [DefaultProperty(nameof(DisplayName))]
    public class RDDeclarationTypeSecurity : TAXUDCodeList
    {
        private string _Code;
        private string _Description;
        private string _Note;
        public RDDeclarationTypeSecurity(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Evaluated from the persistent alias rather than stored, so Code S1 with Description
        /// Standard reads S1 - Standard; it appears in lookup lists only.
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
        /// As a non-generated key, Code must be assigned before saving and must differ between
        /// records; NonCloneable leaves it out of clones.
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
        [ToolTip("Description of declaration security type .")]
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
