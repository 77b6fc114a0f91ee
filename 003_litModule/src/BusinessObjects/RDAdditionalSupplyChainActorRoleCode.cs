/*
 * Defines a stored code-list entry keyed by a three-character code, with a description and a note.
 * Values change through SetPropertyValue so the session saves them, and DisplayName is built from
 * Code and Description by a criteria expression.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList"), XafDisplayName("AdditionalSupplyChainActorRole")]
    public class RDAdditionalSupplyChainActorRoleCode : TAXUDCodeList
    {
        /// <summary>
        /// Every instance is constructed by XPO through this constructor and belongs to that
        /// session.
        /// </summary>
        public RDAdditionalSupplyChainActorRoleCode(Session session)
            : base(session)
        {
        }
        private string _Code;
        private string _Description;
        private string _Note;

        /// <summary>
        /// Runs only for newly created records and sets no starting values.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Shown only in lookup lists; "ABC" and "Text" produce "ABC - Text".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Primary key entered by hand, at most three characters, which must be unique; cloning
        /// does not carry it over.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(3)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        [XafDisplayName("Description"), ToolTip("Description.")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        /// <summary>
        /// Stored in a column with no length limit.
        /// </summary>
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }
    }
}
