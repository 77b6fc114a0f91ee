/*
 * Persistent code-list entry for places of delivery, stored through XPO under the CodeList
 * navigation group with its own navigation image. DisplayName, the default caption, is computed
 * from Code and Description rather than stored, so references to an entry show both parts
 * together.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("PlaceOfDelivery")]
    [DefaultProperty("DisplayName")]
    [ImageName("international-delivery")]
    public class RDPlaceOfDelivery : TAXUDCodeList
    {

        public RDPlaceOfDelivery(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs once when a new entry is created, not when an existing one is loaded; no defaults
        /// are set here.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// With Code "X" and Description "Text" the alias yields "X - Text"; only lookup lists show
        /// this column.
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
