/*
 * Holds one entry of the transport-charges method of payment code list as an XPO persistent
 * object, shown under the CodeList navigation group. The user supplies each record's one-character
 * Code, which is its primary key, along with a Description and a free-text Note. DisplayName joins
 * Code and Description so lookup editors can show both. All three stored properties are written
 * through SetPropertyValue, so every edit raises a change notification and marks the object as
 * modified in its Session.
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
    [XafDisplayName("TransportChargesMethodOfPayment")]
    public class RDTransportChargesMethodOfPayment :  TAXUDCodeList
    {
        
        /// <summary>
        /// XPO calls this Session constructor both when it loads existing rows and when it creates
        /// new records.
        /// </summary>
        public RDTransportChargesMethodOfPayment(Session session)
            : base(session)
        {
        }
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
            // Evaluates the alias expression. For example, Code "A" with Description "Cash" yields
            // "A - Cash". Because the alias is persistent, XPO can also use it in database filters
            // and sorting.
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// Primary key with AutoGenerate off, so a unique Code must be entered before a save.
        /// NonCloneable keeps the key from being copied into clones.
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
        [ToolTip("Description.")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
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
