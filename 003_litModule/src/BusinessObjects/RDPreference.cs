/*
 * Persistent code-list entry for preferences, stored through XPO under the CodeList navigation
 * group. Code is the key, Description and Note hold text, and DisplayName, the default caption, is
 * computed from Code and Description instead of being stored.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("Preference")]
    [DefaultProperty("DisplayName")]
    public class RDPreference : TAXUDCodeList
    {

        public RDPreference(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Computed by the alias: Code "100" with Description "Text" gives "100 - Text". Only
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
                // EvaluateAlias evaluates the expression on current values, so the caption changes
                // as soon as Code or Description changes.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Primary key of at most three characters with no generated value; NonCloneable keeps a
        /// copy from taking the same key.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(3)]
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
        /// Unlimited size maps to an unbounded text column, with no length check on input.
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
