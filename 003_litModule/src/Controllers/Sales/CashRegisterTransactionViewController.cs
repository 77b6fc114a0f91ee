/*
 * Handles the designer-built Show in Report single-choice action on CashRegisterTransaction views.
 * The designer adds one placeholder item, and the handler ignores which item was picked. It
 * previews a withdrawal or a payment slip report bound to the selected transactions.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.Controllers.Sales
{
    public partial class CashRegisterTransactionViewController : ViewController
    {
        public CashRegisterTransactionViewController()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// Shows the selected transactions as a payment slip (Uplatnica) or, for withdrawals, a
        /// withdrawal slip (Isplatnica), chosen by the first selected transaction.
        /// </summary>
        private void ShowInReport_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // With nothing selected, or a first selection that is not a CashRegisterTransaction,
            // first is null and the payment report is used.
            var first = e.SelectedObjects.Count > 0 ? e.SelectedObjects[0] as CashRegisterTransaction : null;
            // Only the first object decides. A withdrawal selected ahead of payments prints every
            // selected transaction on the withdrawal layout.
            XtraReport report = first != null && first.Transaction == TransactionType.Withdrawal
                ? (XtraReport)new lit.Module.Reports.Sales.CashRegisterWithdrawal()
                : new lit.Module.Reports.Sales.CashRegisterPayment();
            // The report's rows come from the whole selection, not just the first object.
            report.DataSource = e.SelectedObjects;
            new ReportPrintTool(report).ShowPreview();
        }

        private void popupWindowShowAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {

        }


    }
}
