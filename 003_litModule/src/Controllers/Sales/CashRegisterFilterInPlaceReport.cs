/*
 * Controller for CashRegisterTransaction detail views that reshapes the report action of
 * PrintSelectionBaseController. Its items-changed handler first detaches itself. It then walks the
 * report items backwards and removes those whose display name does not match the transaction kind.
 * Next it clears whatever is left and adds one combined slip item with an empty report data info.
 * OnDeactivated detaches the same handler from that action.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects;
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.Controllers.Sales
{
    public class CashRegisterFilterInPlaceReport : ObjectViewController<DetailView, CashRegisterTransaction>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetViewType = ViewType.Any;
            Frame.GetController<PrintSelectionBaseController>();

        }

        private void ShowInReportAction_Executing(object sender, CancelEventArgs e)
        {

        }

        private void ShowInReportAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {


        }

        private void ShowInReportAction_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {

            var controller = Frame.GetController<PrintSelectionBaseController>();
            if (controller != null)
            {
                // Detaching first keeps the item removals and the final Add from calling this
                // handler again.
                controller.ShowInReportAction.ItemsChanged -=
                   ShowInReportAction_ItemsChanged;
            }

            SingleChoiceAction act = (DevExpress.ExpressApp.Actions.SingleChoiceAction)sender;
            
            IObjectSpace os = Application.CreateObjectSpace(((DetailView)View).ObjectTypeInfo.Type);

            CashRegisterTransaction po = (((DetailView)View).CurrentObject as CashRegisterTransaction);
            
            
            // Walking from the last index down means RemoveAt never shifts an item that has yet to
            // be visited.
            for (int i = act.Items.Count - 1; i >= 0; i--)
            {
                var caps = (ReportDataInfo)act.Items[i].Data;
                var rd = ((DetailView)View).ObjectSpace.FindObject<ReportDataV2>(CriteriaOperator.Parse("DisplayName=?", caps.DisplayName));



                // Payments keep items whose name contains Uplatnica, and withdrawals keep those
                // with Isplatnica. Any other transaction type leaves the list unchanged in this
                // pass.
                switch (po.Transaction)
                {
                    case TransactionType.Payment:
                        if (!caps.DisplayName.Contains("Uplatnica"))
                            act.Items.RemoveAt(i);
                        else continue;
                        break;
                    case TransactionType.Withdrawal:
                        if (!caps.DisplayName.Contains("Isplatnica"))
                            act.Items.RemoveAt(i);
                        break;
                    default:
                        continue;
                }



            }
            // Every remaining item is removed, so the action ends with exactly the one item added
            // below.
            for (int i = act.Items.Count-1; i >=0 ; i--)
            {
                act.Items.RemoveAt(i);
            }

            act.Items.Add(new ChoiceActionItem("Uplatnice/Isplatnica", new ReportDataInfo("", "", typeof(CashRegisterTransaction))));
        }

        protected override void OnDeactivated()
        {
            // Removing a delegate that is not attached does nothing, so this is fine after the
            // handler has already detached itself.
            var controller = Frame.GetController<PrintSelectionBaseController>();
            if (controller != null)
            {
                controller.ShowInReportAction.ItemsChanged -=
                   ShowInReportAction_ItemsChanged;
            }
            base.OnDeactivated();
        }
    }
}
