/*
 * Persistent code-list entry for supporting document types, kept through XPO under the CodeList
 * navigation group. Code is the key and Description the text; DisplayName joins them and is never
 * stored, and this class declares no DefaultProperty.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("SupportingDocumentType")]
    public class RDSupportingDocumentType : TAXUDCodeList
    {

        public RDSupportingDocumentType(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Only the list view hides it; detail and lookup visibility are not set, so those views
        /// follow the application model's defaults.
        /// </summary>
        [VisibleInListView(false)]

        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // Code "N935" with Description "Text" evaluates to "N935 - Text"; the value is
                // recomputed on each read.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Primary key of at most four characters with no generated value; NonCloneable keeps a
        /// copied entry from taking the same key.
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
        /// <summary>
        /// Unlimited size gives an unbounded text column, unlike Description's 512 characters.
        /// </summary>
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
