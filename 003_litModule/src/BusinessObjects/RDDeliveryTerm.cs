/*
 * Holds a delivery-term code list entry: a key code of up to three characters, a description shown
 * two rows tall and an unlimited note, all persisted through the XPO session given to the
 * constructor. Setters route through SetPropertyValue for change tracking, and DisplayName is
 * derived from code and description.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// DefaultProperty makes DisplayName the text used when an entry is shown as a reference in
    /// other objects.
    /// </summary>
    [NavigationItem("CodeList")]
    [XafDisplayName("DeliveryTerms")]
    [DefaultProperty(nameof(DisplayName))]
    public class RDDeliveryTerm : TAXUDCodeList
    {
        private string _Code;
        private string _Description;
        private string _Note;
        public RDDeliveryTerm(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Not stored: the alias concatenates Code, a separator and Description, so Code ABC with
        /// Description Sample yields ABC - Sample.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }
        /// <summary>
        /// Key column capped at three characters and entered by the user, so each record needs its
        /// own code before it is saved; cloning does not copy it.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)] //Show on detail view
        [Size(3)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        /// <summary>
        /// Unlimited size stores the note as long text with no column length cap.
        /// </summary>
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }
}
