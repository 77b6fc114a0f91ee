/*
 * Stores one valuation method code as an XPO persistent object in the CodeList navigation group. A
 * single-character Code entered by the user is the primary key, with a Description and a Note
 * alongside. DisplayName is a persistent alias that concatenates Code and Description and is
 * visible only in lookup lists. Each setter calls SetPropertyValue for change tracking.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("ValuationMethod")]
    public class RDValuationMethod : TAXUDCodeList
    {
        
        public RDValuationMethod(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs once, when a new valuation method is created.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            

        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            // For example, Code "1" and Description "Transaction" yield "1 - Transaction".
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// A one-character primary key with AutoGenerate off, so it must be entered. NonCloneable
        /// keeps clones from repeating it.
        /// </summary>
        string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(AutoGenerate = false), Browsable(true), Size((1))]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description of valuation method.")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        /// <summary>
        /// Unlimited size, stored as long text.
        /// </summary>
        string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
    }

}
