/*
 * After an invoice detail view commits, this records on the customs declaration the invoice refers
 * to that it has been invoiced. The declaration is found by the declaration's MRN and type.
 * SetBillingStatus is public and static, so it can run for any invoice. It finds or creates the
 * INVOICE document class, looks up the declaration header, then finds or creates the BillingStatus
 * keyed by the invoice Oid and links it to the declaration. Objects are created and changed in the
 * invoice's session, and this code does not save them.
 */
using DevExpress.ExpressApp;
using System;

namespace lit.Module.Controllers.Sales
{
    public class InvoiceSetBillingStatusCotroller : ObjectViewController<DetailView, BusinessObjects.Sales.Invoice>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // Subscribing to the view's object space runs the update after every save made from
            // this view.
            this.View.ObjectSpace.Committed += ObjectSpace_Committed;
        }
        protected override void OnDeactivated()
        {
            this.View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            // The view's current object at commit time is the invoice that gets processed.
            SetBillingStatus((BusinessObjects.Sales.Invoice)this.View.CurrentObject);
        }
        public static void SetBillingStatus(BusinessObjects.Sales.Invoice inv)
        {
            BusinessObjects.DocumentClass documentClass = (BusinessObjects.DocumentClass)inv.Session.FindObject(typeof(BusinessObjects.DocumentClass),
                  new DevExpress.Data.Filtering.BinaryOperator("Code", "INVOICE"));
            // The document class is created on demand in the invoice's session when no INVOICE row
            // exists yet.
            if (documentClass == null)
            {
                documentClass = new BusinessObjects.DocumentClass(inv.Session);
                documentClass.Code = "INVOICE";
                documentClass.Desc = "Račun";
            }

            // A missing declaration or MRN leaves mrn null, and then nothing is done beyond the
            // document class lookup.
            string mrn = inv?.GoodsDeclaration?.MRN;
            if (!String.IsNullOrWhiteSpace(mrn))
            {
                BusinessObjects.Sales.IBillingStatus dec = null;
                // A missing type code maps to "" and matches no case. "INST" is listed but looks
                // nothing up, so dec stays null.
                switch (inv.GoodsDeclaration?.DeclarationType?.Code ?? "")
                {
                    case "NCTSTRA":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.NCTS.TRA.NCTSTRAHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", mrn));
                        break;
                    case "AESEXP":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.AES.EXP.AESEXPHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", mrn));
                        break;
                    case "AESEXT":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.AES.EXT.AESEXTHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", mrn));
                        break;
                    case "HRAIS2H1H5":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.HRAIS2H1H5Header),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", mrn));
                        break;
                    case "INST":
                        break;
                }
                if (dec != null)
                {
                    // There is at most one status per document Oid, and it is reused, so repeated
                    // commits overwrite its fields rather than add rows.
                    BusinessObjects.Sales.BillingStatus status = (BusinessObjects.Sales.BillingStatus)inv.Session.FindObject(typeof(BusinessObjects.Sales.BillingStatus),
                          new DevExpress.Data.Filtering.BinaryOperator("DocumentOid", inv.Oid));
                    if (status == null)
                    {
                        status = new BusinessObjects.Sales.BillingStatus(inv.Session);
                    }
                    status.DocumentOid = inv.Oid;
                    status.DocumentReferenceNumber = inv.ReferenceNumber;
                    status.DocumentClass = documentClass;
                    // "I" marks an invoice; the receipt controller writes "R" instead.
                    status.StatusAbbreviation = "I";
                    status.StatusTime = inv.IssueDate;
                    // Any status the declaration pointed to before is replaced by this one.
                    dec.BillingStatus = status;
                }

            }
        }
    }
}
