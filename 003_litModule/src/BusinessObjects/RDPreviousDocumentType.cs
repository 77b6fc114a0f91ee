/*
 * Persistent code-list entry for previous document types, kept through XPO under the CodeList
 * navigation group. Code is the key and Description the text; DisplayName joins them for lookup
 * lists, and no DefaultProperty is declared on this class.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("PreviousDocumentType")]
    public class RDPreviousDocumentType : TAXUDCodeList
    {

        public RDPreviousDocumentType(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Called once for a freshly created entry, not on load; it only defers to the base class.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Code "N123" with Description "Text" yields "N123 - Text"; the column is visible only in
        /// lookup lists.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]

        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Primary key of at most four characters, not generated, so each entry must be given a
        /// unique code before saving; NonCloneable keeps copies from reusing it.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(4)]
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
        /// Stored up to 512 characters and edited in a two-row box.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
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
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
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
    }

}
