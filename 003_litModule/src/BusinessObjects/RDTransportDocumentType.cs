/*
 * Stores one transport document type as an XPO persistent object in the CodeList navigation group.
 * A user-entered Code of up to four characters is the primary key. Description and Note hold the
 * descriptive text. DisplayName combines Code and Description through a database-side alias, and
 * each property setter passes through SetPropertyValue so changes are tracked by the owning
 * Session.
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
    [XafDisplayName("TransportDocumentType")]
    public class RDTransportDocumentType :  TAXUDCodeList
    {
        
        public RDTransportDocumentType(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// AfterConstruction runs only for newly created objects, not for loaded ones, so defaults
        /// go here after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            

        }
        /// <summary>
        /// This DisplayName is hidden only in list views, so it still appears in detail views. For
        /// example, Code "N730" and Description "Bill" gives "N730 - Bill".
        /// </summary>
        [VisibleInListView(false)]
       
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// A key is required because AutoGenerate is off. Size(4) limits the column to four
        /// characters.
        /// </summary>
        string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]

        [NonCloneable]
        [Key(AutoGenerate = false), Browsable(true), Size((4))]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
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
