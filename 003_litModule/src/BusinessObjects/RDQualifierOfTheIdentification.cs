/*
 * Persistent code-list entry for identification qualifiers, stored through XPO under the CodeList
 * navigation group. DefaultProperty makes DisplayName the caption; it is computed from Code and
 * Description rather than stored, so references show both parts.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("QualifierOfTheIdentification")]
    [DefaultProperty("DisplayName")]
    public class RDQualifierOfTheIdentification : TAXUDCodeList
    {

        /// <summary>
        /// XPO supplies the session that loads and saves this entry.
        /// </summary>
        public RDQualifierOfTheIdentification(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Code "Z" with Description "Text" yields "Z - Text"; list and detail views hide it,
        /// lookup lists show it.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]

        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the alias expression on current values, so the caption tracks
                // edits to either field.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Single-character primary key with no generated value, so no two entries can share a
        /// code; NonCloneable leaves it out of copies.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(1)]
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
        /// Limited to 512 characters and edited in a two-row box.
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
