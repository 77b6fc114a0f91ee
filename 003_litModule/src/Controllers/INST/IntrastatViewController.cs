/*
 * Adds two actions to Intrastat views: a popup of the Intrastat's G2B messages, built by the
 * shared ViewG2bMessages helper, and a choice that opens a new invoice or receipt prefilled from
 * the single selected Intrastat. Each new document gets its own object space, which is handed to
 * the returned detail view. Nothing is committed here; the document is saved only if the user
 * saves that view. Both document kinds get the document class that SetDocumentClass looks up or
 * creates in the document's session.
 */
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using System.ComponentModel;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.INST;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.Controllers.INST
{
    public partial class IntrastatViewController : ViewController
    {
        BindingList<CustomsG2BMessages> duplicateList;
        public IntrastatViewController()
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

        private void viewG2bMessages_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {

        }

        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ViewG2bMessages.CustomizePopupWindowParams<Intrastat>(Application, View, e);
        }

        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DetailView createdView = null;
            // The Id matches one of the two choice items set in InitializeComponent, "INV" or
            // "RCP"; any other Id opens no view.
            string docType = e.SelectedChoiceActionItem.Id;
            switch (docType)
            {
                case "INV":
                    createdView = CreateInvoice(e);
                    // Assigning CreatedView has the framework show the new document once the
                    // action finishes.
                    e.ShowViewParameters.CreatedView = createdView;
                    break;
                case "RCP":
                    createdView = CreateReceipt(e);
                    e.ShowViewParameters.CreatedView = createdView;
                    break;
                default:
                    break;
            }
        }
        private DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {

            // The Intrastat is read through its own object space, separate from the new
            // document's.
            IObjectSpace os1 = Application.CreateObjectSpace(typeof(Intrastat));
            _ = litModule.CurrentUserBusinessEnvironmentObject;
            // The action requires a single selected object, so index 0 is the chosen Intrastat.
            Intrastat artikli = (Intrastat)os1.GetObject(e.SelectedObjects[0]);

            IObjectSpace invoiceOs = Application.CreateObjectSpace(typeof(Receipt));
            Receipt newInvoice = invoiceOs.CreateObject<Receipt>();
            newInvoice.MRN = artikli.Registration?.RegistrationNumber;
            newInvoice.LRN = artikli.LRN;
            // The customer comes from PSI and is re-fetched by Oid into the receipt's session;
            // without PSI it stays unset.
            if (artikli != null && artikli.PSI?.Oid != null) newInvoice.Customer = newInvoice.Session.GetObjectByKey<Party>(artikli.PSI.Oid);
            newInvoice.DeclarationType = SetDocumentClass(newInvoice.Session);

            return Application.CreateDetailView(invoiceOs, newInvoice, true);
        }

        private DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os1 = Application.CreateObjectSpace(typeof(Intrastat));
            _ = litModule.CurrentUserBusinessEnvironmentObject;
            Intrastat artikli = (Intrastat)os1.GetObject(e.SelectedObjects[0]);

            IObjectSpace invoiceOs = Application.CreateObjectSpace(typeof(Invoice));
            Invoice newInvoice = invoiceOs.CreateObject<Invoice>();
            // Declaration values go into the invoice's GoodsDeclaration, whereas a receipt takes
            // MRN and LRN directly.
            newInvoice.GoodsDeclaration.MRN = artikli.Registration?.RegistrationNumber;
            newInvoice.GoodsDeclaration.LRN = artikli.LRN;
            // Null totals become zero; the net mass is also cast to decimal.
            newInvoice.GoodsDeclaration.GoodsValue = artikli.TotalInvoicedAmount.GetValueOrDefault();
            newInvoice.GoodsDeclaration.NetMass = (decimal)artikli.TotalNettoMass.GetValueOrDefault();
            newInvoice.GoodsDeclaration.DutyAmount = decimal.Zero;
            if (artikli != null && artikli.PSI?.Oid != null) newInvoice.Customer = newInvoice.Session.GetObjectByKey<Party>(artikli.PSI.Oid);
            newInvoice.GoodsDeclaration.DeclarationType = SetDocumentClass(newInvoice.Session);

            return Application.CreateDetailView(invoiceOs, newInvoice, true);
        }

        /// <summary>
        /// Returns the document class with Code "INST" from the given session, creating one there
        /// if none is found. A created class is stored only when that session's object space
        /// commits, so a session without a committed class gets its own new instance.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            DocumentClass docClass = ses.FindObject<DocumentClass>(
             new BinaryOperator("Code", "INST"));
            if (docClass == null)
            {
                docClass = new DocumentClass(ses) { Code = "INST", Desc = "Intrastat obrazac" };
            }
            return docClass;

        }
    }
}
