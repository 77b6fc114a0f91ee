/*
 * Persistent classification list entry, shown as KPD under Commercial. Its rows are deleted
 * physically rather than marked, because deferred deletion is turned off. Each entry has a hidden,
 * manually assigned primary key in Code, plus ShortCode, FullCode, Description and Version text
 * fields. Lookup lists show DisplayName, which joins FullCode, not Code, with Description, so the
 * key itself stays out of view.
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
    [XafDisplayName("KPD"), NavigationItem("Commercial")]
    [DeferredDeletion(false)]
    public class HRClassOfProdByAct : BaseExternalMonitoredPersistentObject
    {
        public HRClassOfProdByAct(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        
        /// <summary>
        /// DisplayName appears only in lookup lists; FullCode "01.11" with Description "Growing
        /// cereals" evaluates to "01.11 - Growing cereals".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(FullCode,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } 
            }

        /// <summary>
        /// The key is assigned, not generated, and Browsable(false) hides it from views, so it must
        /// be filled in before saving without the user editing it there; NonCloneable stops copies
        /// from carrying a duplicate key.
        /// </summary>
        private string _Code;
        [Browsable(false), Size(20), Key(AutoGenerate = false), NonCloneable, ToolTip("Code")]
        [XafDisplayName("Code")]
        public string Code  
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _ShortCode;
        [Size(20), NonCloneable, ToolTip("Code")]
        [XafDisplayName("Code")]
        public string ShortCode  
        {
            get { return _ShortCode; }
            set { SetPropertyValue("ShortCode", ref _ShortCode, value); }
        }

        private string _Description;
        [Size(512), ToolTip("Description of VAT exemption ."), ModelDefault("RowCount", "2")]
        [XafDisplayName("Description")]
        public string Description  
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        private string _Version;
        [Size(20), ToolTip("version of list."), ModelDefault("RowCount", "1")]
        [XafDisplayName("Version")]
        public string Version  
        {
            get { return _Version; }
            set { SetPropertyValue("Version", ref _Version, value); }
        }

        private string _FullCode;
        [Size(20), ToolTip("Full code of classification entry"), ModelDefault("RowCount", "1")]
        [XafDisplayName("FullCode")]
        public string FullCode  
        {
            get { return _FullCode; }
            set { SetPropertyValue("FullCode", ref _FullCode, value); }
        }
    }
}
