/*
 * Stores one DeferredPayment reference as a child row of an HRAIS2H1H5Header. The reference is
 * required on save. The list view edits rows inline, with the new-item row at the bottom.
 */
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects {
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("DeferredPayment")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ExportPathTest", "XAF0024:Every persistent class must be exported and included in the export path", Justification = "<Pending>")]
    public class HRAIS2H1H5DeferredPayment : BaseObject { 
        public HRAIS2H1H5DeferredPayment(Session session) : base(session) { }

        /// <summary>
        /// XPO evaluates the alias expression, so DisplayName is read-only and not stored. It joins
        /// the DeferredPayment reference with ' - ', and DefaultProperty makes it the object's
        /// caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeferredPayment,' - ')")]
        public string DisplayName { get => (string)EvaluateAlias(nameof(DisplayName)); }
        private DeferredPayment _DeferredPayment;
        private HRAIS2H1H5Header _HRAIS2H1H5;

        [XafDisplayName("DeferredPayment")]
        [ToolTip("Deferred Payment")]
        [RuleRequiredField(DefaultContexts.Save)]

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
        [Size(35)]
        public DeferredPayment DeferredPayment { get => _DeferredPayment; set => SetPropertyValue(nameof(DeferredPayment), ref _DeferredPayment, value); }

        /// <summary>
        /// Links the row to its header through the named XPO association, which pairs it with the
        /// header side that uses the same association name.
        /// </summary>
        [Association("HRAIS2H1H5Header - HRAIS2H1H5DeferredPayment")]
        public HRAIS2H1H5Header HRAIS2H1H5Header { get => _HRAIS2H1H5; set => SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5, value); }
    }
}
