/*
 * Defines a persisted price list with an identifier and a validity period from StartDate to
 * EndDate. Only StartDate is validated on save, and the class adds no behaviour beyond storing
 * these values.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.Windows.Forms;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraEditors.Controls;
using DevExpress.ExpressApp.Scheduler;


namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Without an access modifier the class is internal, so it can be used only inside this
    /// assembly.
    /// </summary>
    class PriceList : BaseObject
    {
        string _ID;
        DateTime _StartDate;

        DateTime _EndDate;
        public PriceList(DevExpress.Xpo.Session session) : base(session) { }
        // XPO calls the next method every time a new instance of the class is created.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            
        }

        [ToolTip("")]
        [XafDisplayName("ID")]
        [NonCloneable]
        public string ID 
        {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }

        [VisibleInLookupListView(true)]
        [XafDisplayName("Start Date")]
        [ToolTip("Date when this Invoice was created.")]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { SetPropertyValue("StartDate", ref _StartDate, value); }
        }

        [VisibleInLookupListView(true)]
        [XafDisplayName("End Date")]
        [ToolTip("Date when this Invoice was created.")]
        [DetailViewLayout("Invoice", 1)]
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { SetPropertyValue("EndDate", ref _EndDate, value); }
        }
    }

}
