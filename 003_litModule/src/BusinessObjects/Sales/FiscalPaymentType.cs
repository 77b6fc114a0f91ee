/*
 * Persistent lookup record for a fiscal payment type, which XPO stores in its own table and lists
 * under the Commercial navigation group. A one-character Code is its primary key. Lookups and
 * captions show the computed DisplayName, which joins Code and Description.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects.Sales
{
    [DefaultProperty("DisplayName")]
    [XafDisplayName("FiscalPaymentType"), NavigationItem("Commercial")]
    
    public class FiscalPaymentType : BaseExternalMonitoredPersistentObject
    {
        public FiscalPaymentType(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        
        /// <summary>
        /// DisplayName is computed by the persistent alias, so filters and sorting can use it too;
        /// Code "A" with Description "Cash" gives "A - Cash".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// The key is entered by hand, not generated, so it must be set and unique before saving;
        /// Size(1) allows one character, and NonCloneable leaves it empty on copies.
        /// </summary>
        private string _Code;
        [Browsable(true), Size(1), Key(AutoGenerate = false), NonCloneable, ToolTip("Code")]
        [XafDisplayName("Code")]
        public string Code  
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Description;
        [Size(512), ToolTip("Description of payment type ."), ModelDefault("RowCount", "2")]
        [XafDisplayName("Description")]
        public string Description  
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        private string _Note;
        [ToolTip("Additional notes."), Size(-1)]
        [XafDisplayName("Note")]
        public string Note  
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
    }
}
