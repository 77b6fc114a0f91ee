/*
 * Subclass of PrintSelectionBaseController that subscribes to its report action's ItemsChanged on
 * activation. The handler detaches itself on the first change, so it reacts to only one change per
 * subscription. ShowInReportAction_ChangeItems clears the action's items from the last index down
 * and adds a single item targeting CashRegisterTransaction.
 */
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects;
using System;

namespace lit.Module.Controllers.Sales
{
    public class CashRegisterPrintSelectionBaseController : PrintSelectionBaseController
    {
        public CashRegisterPrintSelectionBaseController()
        {
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            ((PrintSelectionBaseController)(this)).ShowInReportAction.ItemsChanged += new System.EventHandler<ItemsChangedEventArgs>(this.ShowInReportAction_ItemsChanged);
        }

        private void ShowInReportAction_ChangeItems()
        {

            var archiveAction = ShowInReportAction;
            for (int i = archiveAction.Items.Count - 1; i >= 0; i--)
            {
                archiveAction.Items.RemoveAt(i);
            }


            archiveAction.Items.Add(new ChoiceActionItem("Uplatnice/Isplatnica", new ReportDataInfo("", "", typeof(CashRegisterTransaction))));


        }

        private void ShowInReportAction_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {
            // A new delegate for the same instance and method still removes the earlier
            // subscription, because delegates compare by target and method.
            this.ShowInReportAction.ItemsChanged -= new System.EventHandler<ItemsChangedEventArgs>(this.ShowInReportAction_ItemsChanged);


        }
    }
}
