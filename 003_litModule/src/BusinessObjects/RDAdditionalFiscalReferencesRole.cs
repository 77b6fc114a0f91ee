/*
 * Defines a stored code-list entry keyed by a hand-entered three-character code, with a
 * description and a note of unlimited length. Changes go through SetPropertyValue so XPO saves
 * them, and DisplayName is computed by a criteria expression rather than stored.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("AdditionalReference")]
    public class RDAdditionalFiscalReferencesRole : TAXUDCodeList
    {
        /// <summary>
        /// XPO creates and loads every instance through this constructor, bound to its session.
        /// </summary>
        public RDAdditionalFiscalReferencesRole(Session session) : base(session) { }

        private string _Code;
        private string _Description;
        private string _Note;
        

        /// <summary>
        /// Called only for new objects; nothing is set here, so Code starts null and must be filled
        /// before saving.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Joins Code and Description, so "ABC" and "Text" give "ABC - Text". Only list views hide
        /// it.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Primary key of at most three characters; it is not copied when a record is cloned, so
        /// each copy needs its own code.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(3)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }
    }
}
