/*
 * Persists a code list of document types with the same layout as the payment means list. Each
 * record has a key code of up to five characters that the user must supply, a description, an
 * unlimited note and a computed "code - description" label.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using System.Drawing;
//Additional filters
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using System.Windows.Forms;

namespace lit.Module.BusinessObjects.Sales
{
    public class TypeOfDocument : BaseExternalMonitoredPersistentObject
    {
        public TypeOfDocument(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Evaluated from the alias on each read and not stored as its own column. Because it is a
        /// persistent alias, the same concatenation can also be used in XPO criteria and sorting.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        private string _Code;

        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable()]
        [Key(AutoGenerate = false)]
        [Browsable(true)]
        [Size(5)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        private string _Description;

        /// <summary>
        /// Limited to 512 characters in the database. The model default of two rows makes the
        /// detail-view editor a multi-line box.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        private string _Note;

        /// <summary>
        /// Unlimited size maps to a large text column, so notes have no length cap.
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
