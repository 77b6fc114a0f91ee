/*
 * Defines a stored code-list entry keyed by a four-character code, with a description and an
 * unlimited note. DisplayName is the default property, so it supplies captions and lookup text,
 * and it is computed from Code and Description.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("AuthorisationType")]
    [DefaultProperty("DisplayName")]
    public class RDAuthorisationType : TAXUDCodeList
    {
        /// <summary>
        /// XPO creates and loads every instance through this constructor, bound to its session.
        /// </summary>
        public RDAuthorisationType(Session session) : base(session) { }

        private string _Code;
        private string _Description;
        private string _Note;


        /// <summary>
        /// Runs only when a new record is created and assigns no defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden in list and detail views but used in lookups and as the caption, for example
        /// "ABCD - Text".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Hand-entered primary key of at most four characters; it must be unique, and a clone gets
        /// none.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(4)]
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
