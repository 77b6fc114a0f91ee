/*
 * Persistent code-list entry for transaction natures, stored through XPO under the CodeList
 * navigation group. DefaultProperty makes DisplayName the caption, and DisplayName is computed
 * from Code and Description instead of stored, so an entry with Code "12" and Description "Text"
 * reads "12 - Text" wherever it is referenced.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("NatureOfTransaction")]
    [DefaultProperty("DisplayName")]
    public class RDNatureOfTransaction : TAXUDCodeList
    {

        /// <summary>
        /// XPO passes in the session that owns the object; every load and save of this entry goes
        /// through it.
        /// </summary>
        public RDNatureOfTransaction(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden from list and detail views and shown only in lookup lists; its value comes from
        /// the alias expression on each read.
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
        /// Primary key with no generated value, at most two characters long; NonCloneable leaves it
        /// out of copies so a clone cannot collide with its source.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(false)]
        [System.ComponentModel.Browsable(true)]
        [Size(2)]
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
        /// Unlimited size maps to an unbounded text column, unlike the 512-character limit on
        /// Description.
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
