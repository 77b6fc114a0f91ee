/*
 * Persistent list of UBL profiles, shown as Profile under Commercial and deleted physically
 * because deferred deletion is off. Each profile has a manually assigned primary key in Code, the
 * text for the UBL ProfileID in ID, and a reference to the UBLCustomization it goes with. Lookups
 * show DisplayName, built from Code and Description.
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
    [ImageName("BO_List")]
    [XafDisplayName("Profile"), NavigationItem("Commercial")]
    [DeferredDeletion(false)]
    public class UBLProfileID : BaseExternalMonitoredPersistentObject
    {
        public UBLProfileID(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } 
            }

        /// <summary>
        /// The key is assigned by hand rather than generated, so it must be unique and set before
        /// saving; NonCloneable leaves it blank on copies.
        /// </summary>
        private string _Code;
        [Browsable(true), Size(20), Key(AutoGenerate = false), NonCloneable, ToolTip("Code")]
        [XafDisplayName("Code")]
        public string Code  
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Description;
        [Size(512), ToolTip("Description of VAT exemption ."), ModelDefault("RowCount", "2")]
        [XafDisplayName("Description")]
        public string Description  
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        private string _ID;
        [Size(128), ToolTip("ID - value of UBL XML ProfileID tag.")]
        [XafDisplayName("ID")]
        public string ID  
        {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }

        /// <summary>
        /// This is stored as a foreign key to the customization's Code. With no Association
        /// attribute it is a one-way link, so a customization holds no collection of its profiles.
        /// </summary>
        private UBLCustomization _Customization;
        [ToolTip("Customization ID - value of UBL XML CustomizationID tag.")]
        [XafDisplayName("Customization ID")]
        public UBLCustomization Customization
        {
            get { return _Customization; }
            set { SetPropertyValue<UBLCustomization>("Customization", ref _Customization, value); }
        }
    }
}
