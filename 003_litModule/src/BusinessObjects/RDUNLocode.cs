/*
 * Holds one location code entry as an XPO persistent object under CodeList. Its five-character
 * Code is the user-entered primary key. It carries a Country reference, a three-character
 * UnLocodeId, a location name of up to 80 characters exposed as Description, and a Note.
 * DisplayName concatenates Code with that Description, so the location name appears in lookups.
 * Setters go through SetPropertyValue for change tracking.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("UNLocode")]
    public class RDUNLocode : TAXUDCodeList
    {
        
        public RDUNLocode(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Invoked only when a new record is created, not on load.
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
            // Because Description returns the location name, a Code such as "ABCDE" with name
            // "Port" evaluates to "ABCDE - Port".
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// Primary key entered by hand and limited to five characters. NonCloneable means a cloned
        /// record starts without it.
        /// </summary>
        string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(AutoGenerate = false), Browsable(true), Size((5))]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        /// <summary>
        /// Reference to a Country object. Like the other setters, it notifies the Session when it
        /// changes.
        /// </summary>
        Country _Country;
        [XafDisplayName("Country")]
        [ToolTip("Country")]

        
        
        public Country Country
        {
            get { return _Country; }
            set { SetPropertyValue("Country", ref _Country, value); }
        }
        /// <summary>
        /// A separate three-character identifier, stored independently of Code.
        /// </summary>
        string _UnLocodeId;
        [XafDisplayName("UnLocodeId")]
        [ToolTip("Id of UN encoded location")]
        [Size((3))]
        public string UnLocodeId
        {
            get { return _UnLocodeId; }
            set { SetPropertyValue("UnLocodeId", ref _UnLocodeId, value); }
        }
        /// <summary>
        /// Backing field for Description, with its column limited to 80 characters by the Size
        /// attribute on the property.
        /// </summary>
        string _UnLocodeName;
        [XafDisplayName("UnLocodeName")]
        [ToolTip("name of location")]
        [Size((80))]
        public string Description
        {
            get { return _UnLocodeName; }
            set { SetPropertyValue("UnLocodeName", ref _UnLocodeName, value); }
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
