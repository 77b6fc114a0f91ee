/*
 * Persistent list of UBL customization entries, shown as Customisation under Commercial and
 * deleted physically because deferred deletion is off. Code is a manually assigned primary key,
 * and ID holds the text used as the UBL CustomizationID. UBLProfileID records point to these
 * entries through their Customization reference.
 */
using System;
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
    [XafDisplayName("Customisation"), NavigationItem("Commercial")]
    [DeferredDeletion(false)]
    public class UBLCustomization : BaseExternalMonitoredPersistentObject
    {
        public UBLCustomization(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        
        /// <summary>
        /// DisplayName appears only in lookup lists and joins Code and Description; Code "C1" with
        /// Description "Base" gives "C1 - Base".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } 
            }

        /// <summary>
        /// The key is not generated, so it must be unique and set before saving; NonCloneable stops
        /// copies from reusing it.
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
        [Size(512), ToolTip("Description of Customization."), ModelDefault("RowCount", "2")]
        [XafDisplayName("Description")]
        public string Description  
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        /// <summary>
        /// With no Size attribute, this column uses XPO's default string length.
        /// </summary>
        private string _Version;
        [ToolTip("version of list.")]
        [XafDisplayName("Version")]
        public string Version  
        {
            get { return _Version; }
            set { SetPropertyValue("Version", ref _Version, value); }
        }

        private string _ID;
        [Size(128), ToolTip("ID - value of UBL XML CustomizationID tag.")]
        [XafDisplayName("ID")]
        public string ID  
        {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }
    }
}
