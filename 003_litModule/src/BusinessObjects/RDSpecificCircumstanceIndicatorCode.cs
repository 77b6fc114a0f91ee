/*
 * Persistent code-list entry for specific-circumstance indicators, stored through XPO under the
 * CodeList navigation group. DisplayName is still the default caption through DefaultProperty, yet
 * it is hidden in every view, lookup lists included, and Description is the column lookup lists
 * show instead.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("SpecificCircumstanceIndicatorCode")]
    [DefaultProperty("DisplayName")]
    public class RDSpecificCircumstanceIndicatorCode : TAXUDCodeList
    {

        public RDSpecificCircumstanceIndicatorCode(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs once for a new entry, not on load; no values are set beyond the base class.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden in list, detail and lookup views alike; it remains the DefaultProperty, so an
        /// entry with Code "A10" and Description "Text" is still captioned "A10 - Text".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]

        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the alias expression against current values each time it is
                // read.
                return (string)(EvaluateAlias("DisplayName"));

            }
        }
        private string _Code;
        /// <summary>
        /// Primary key of at most three characters with no generated value; NonCloneable keeps
        /// copies from reusing it.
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
        /// <summary>
        /// Lookup lists show this column in place of the hidden DisplayName; storage is capped at
        /// 512 characters.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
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
