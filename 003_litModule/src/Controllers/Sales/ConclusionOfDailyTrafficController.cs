/*
 * Links invoices to a cash-register transaction whenever its detail view's object space is
 * committed. It opens a fresh invoice object space and sets CashRegisterTransaction on each
 * invoice named by the transaction's LinkedRecord entries. Then it commits that space. These links
 * are what make the daily-traffic conclusion skip the same invoices later.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;

namespace lit.Module.Controllers.Sales
{
    public partial class ConclusionOfDailyTrafficController : ObjectViewController<DetailView, CashRegisterTransaction>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // Subscribed on activation and removed in OnDeactivated, so each activation adds
            // exactly one handler.
            View.ObjectSpace.Committed += ObjectSpace_Committed;

        }
        protected override void OnDeactivated()
        {
            View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }

        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(Invoice));

            CashRegisterTransaction csh = (CashRegisterTransaction)View.CurrentObject;

            SetBillingStatus(os, csh);

        }

        public static void SetBillingStatus(IObjectSpace os, CashRegisterTransaction csh)
        {

            // A transaction without links changes no invoice and commits nothing.
            if (csh.LinkedRecord == null)
                return;
            // LinkedRecord Ids hold invoice Oids, so one In criterion fetches every linked invoice
            // at once; ids matching no invoice are simply skipped.
            var guids = csh.LinkedRecord.Select(x => x.Id).ToArray();
            
            var os1 = os.GetObjects(typeof(Invoice), new InOperator("Oid", guids));
            // Loads the transaction into os so the reference set on each invoice belongs to the
            // same object space as the invoices.
            CashRegisterTransaction csh1 = os.GetObject(csh);
            foreach (Invoice invoice in os1)
            {
                invoice.CashRegisterTransaction = csh1;
            }


            os.CommitChanges();
        }
    }
}
