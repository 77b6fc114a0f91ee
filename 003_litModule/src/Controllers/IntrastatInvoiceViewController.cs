/*
 * Adds three Processing actions to IntrastatInvoice detail views. Each action calls one
 * distribution method on the current invoice, for expenses, allowances/charges or net weight. It
 * then marks the invoice modified and refreshes the view. The handlers do not commit; saving is
 * left to the view's own save command.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using lit.Module.BusinessObjects.Sales;
using System.Xml.XPath;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace lit.Module.Controllers
{
    public partial class IntrastatInvoiceViewController : ViewController
    {
        public IntrastatInvoiceViewController()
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


        private void divideExpenses_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ((IntrastatInvoice)View.CurrentObject).DivideExpenses();
            // Flags the invoice as changed in the view's object space, so the distributed values
            // count as unsaved edits that can be saved or rolled back with the rest of the view.
            ObjectSpace.SetModified(View.CurrentObject);
            // Redraws the editors so values changed by the distribution show without reopening the
            // view.
            View.Refresh();
        }

        private void DivideAllowancesCharges_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ((IntrastatInvoice)View.CurrentObject).DivideAllowancesCharges();
            ObjectSpace.SetModified(View.CurrentObject);
            View.Refresh();
        }

        private void divideNetWeight_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ((IntrastatInvoice)View.CurrentObject).DivideNetWeight();
            ObjectSpace.SetModified(View.CurrentObject);
            View.Refresh();
        }
    }
}
