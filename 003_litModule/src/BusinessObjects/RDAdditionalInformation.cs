/*
 * Defines a stored code-list entry keyed by a five-character code, with a description and a note.
 * DisplayName is the default property but is hidden in every view, while Description is the value
 * shown in lookup lists.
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
    [XafDisplayName("AdditionalInformation")]
    [DefaultProperty("DisplayName")]
    public class RDAdditionalInformation : TAXUDCodeList
    {
        /// <summary>
        /// XPO constructs every instance through this constructor, tied to its session.
        /// </summary>
        public RDAdditionalInformation(Session session) : base(session) { }

        private string _Code;
        private string _Description;
        private string _Note;


        /// <summary>
        /// Called only when a new record is created; it sets no defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden in list, detail and lookup views, but as DefaultProperty it still supplies the
        /// object caption, for example "12345 - Text".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Hand-entered primary key of up to five characters that must be unique; cloning leaves it
        /// empty.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(5)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        /// <summary>
        /// Marked for lookup lists, so this column is what users see when picking an entry.
        /// </summary>
        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }
    }
}
