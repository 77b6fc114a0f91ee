using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.Linq;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Templates;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Controllers.Sales
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public partial class ReceiptController : ViewController
    {
        /// <summary>
        /// The Show in Report action and its single entry are built in InitializeComponent, which
        /// must run before the controller is activated.
        /// </summary>
        public ReceiptController()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        /// <summary>
        /// Nothing extra is done here; the action is limited to Receipt objects by its
        /// TargetObjectType.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        /// <summary>
        /// Shows the selected receipts in the receipt report.
        /// </summary>
        private void ShowInReport_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            var report = new lit.Module.Reports.Sales.Receipt();
            report.DataSource = e.SelectedObjects;
            new DevExpress.XtraReports.UI.ReportPrintTool(report).ShowPreview();
        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }
 

    }
}
