/*
 * After a receipt detail view commits, this marks the matching customs declaration as billed. It
 * follows the same steps as the invoice controller, but inside the event handler. It uses the
 * RECEIPT document class, reads MRN and declaration type directly from the receipt, and writes
 * status "R". The status is found or created by the receipt's Oid and linked to the declaration
 * header whose MRN matches. Objects are created and changed in the receipt's session and are not
 * saved here.
 */
using DevExpress.ExpressApp;
using System;

namespace lit.Module.Controllers.Sales
{
    public class ReceiptSetBillingStatusCotroller : ObjectViewController<DetailView, BusinessObjects.Sales.Receipt>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            this.View.ObjectSpace.Committed += ObjectSpace_Committed;
        }
        protected override void OnDeactivated()
        {
            this.View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }

        private void ObjectSpace_Committed(object sender, EventArgs e)
        {
            // The view's current object at commit time is taken as the receipt that was saved.
            BusinessObjects.Sales.Receipt inv = (BusinessObjects.Sales.Receipt)this.View.CurrentObject;
            BusinessObjects.DocumentClass documentClass = (BusinessObjects.DocumentClass)inv.Session.FindObject(typeof(BusinessObjects.DocumentClass),
                  new DevExpress.Data.Filtering.BinaryOperator("Code", "RECEIPT"));
            if (documentClass == null)
            {
                documentClass = new BusinessObjects.DocumentClass(inv.Session);
                documentClass.Code = "RECEIPT";
                documentClass.Desc = "Potvrda";
            }

            // A blank or whitespace MRN skips the declaration lookup entirely.
            if (!String.IsNullOrWhiteSpace(inv.MRN))
            {
                // MRN none null
                BusinessObjects.Sales.IBillingStatus dec = null;
                // A null code matches no case, and types without a case, such as "INST", leave dec
                // null.
                switch (inv.DeclarationType?.Code)
                {
                    case "NCTSTRA":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.NCTS.TRA.NCTSTRAHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", inv.MRN));
                        break;
                    case "AESEXP":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.AES.EXP.AESEXPHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", inv.MRN));
                        break;
                    case "AESEXT":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.AES.EXT.AESEXTHeader),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", inv.MRN));
                        break;
                    case "HRAIS2H1H5":
                        dec = (BusinessObjects.Sales.IBillingStatus)inv.Session.FindObject(typeof(BusinessObjects.HRAIS2H1H5Header),
                      new DevExpress.Data.Filtering.BinaryOperator("MRN", inv.MRN));
                        break;
                }
                if (dec != null)
                {
                    // Reusing the status found by document Oid keeps one row per receipt across
                    // repeated commits.
                    BusinessObjects.Sales.BillingStatus status = (BusinessObjects.Sales.BillingStatus)inv.Session.FindObject(typeof(BusinessObjects.Sales.BillingStatus),
                        new DevExpress.Data.Filtering.BinaryOperator("DocumentOid", inv.Oid));
                    if (status == null)
                    {
                        status = new BusinessObjects.Sales.BillingStatus(inv.Session);
                    }
                    status.DocumentOid = inv.Oid;
                    status.DocumentReferenceNumber = inv.ReferenceNumber;
                    status.DocumentClass = documentClass;
                    // "R" marks a receipt, as "I" marks an invoice in the invoice controller.
                    status.StatusAbbreviation = "R";
                    status.StatusTime = inv.IssueDate;
                    // The declaration now points to this receipt's status, replacing any status it
                    // held before.
                    dec.BillingStatus = status;
                }

            }
        }
    }
}
