/*
 * Defines one dangerous-goods code as an XPO persistent object in the CodeList navigation group. A
 * four-character Code, supplied by the user, is the primary key. Description and Note hold the
 * text. DisplayName is a persistent alias that joins Code and Description and appears only in
 * lookup lists. All stored properties are assigned through SetPropertyValue so that the Session
 * tracks modifications.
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
    [XafDisplayName("UnitOfMeasure")]
    [DefaultProperty("UnDangerousGoods")]
    public class RDUnDangerousGoodsCode : TAXUDCodeList
    {
        
        /// <summary>
        /// XPO requires this Session constructor to load existing rows and create new objects.
        /// </summary>
        public RDUnDangerousGoodsCode(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            // Runs once, for new objects only; keep the base call in place.
            base.AfterConstruction();
            

        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            // For example, Code "1203" and Description "Fuel" evaluate to "1203 - Fuel".
            get { return (string)EvaluateAlias("DisplayName"); }
        }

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
        /// <summary>
        /// Note is unlimited in size and stored as long text.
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
