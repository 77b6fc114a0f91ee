/*
 * Defines a stored code-list entry keyed by a two-character code, with a description and a note.
 * Setters route through SetPropertyValue for XPO change tracking, and DisplayName is evaluated
 * from a criteria expression rather than saved.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList"), XafDisplayName("AmendmentReason")]
    public class RDAmendmentReason : TAXUDCodeList
    {
        /// <summary>
        /// XPO constructs each instance through this constructor and binds it to the session.
        /// </summary>
        public RDAmendmentReason(Session session)
            : base(session)
        {
        }
        private string _Code;
        private string _Description;
        private string _Note;

        /// <summary>
        /// Executed only for new records; it sets nothing itself.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Only lookups show it; Code "AB" and Description "Text" give "AB - Text".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Primary key of up to two characters, set by hand and unique; it is not copied when a
        /// record is cloned.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(2)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        [XafDisplayName("Description"), ToolTip("Description.")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        /// <summary>
        /// The note column has no length limit.
        /// </summary>
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }

    }
}
