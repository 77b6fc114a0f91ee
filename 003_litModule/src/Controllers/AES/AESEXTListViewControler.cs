/*
 * Handles three actions on AESEXTHeader views: a popup of G2B messages, creating a Receipt, and a
 * choice between creating an Invoice or a Receipt. Both creation paths load the single selected
 * header into one object space and create the new document in a second object space. They copy
 * MRN, LRN and the consignment carrier as customer. They attach a DocumentClass coded "AESEXT",
 * found or created in the new document's session, and open the uncommitted object in a detail
 * view.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using lit.Module.BusinessObjects.AES.EXT;
using lit.Module.BusinessObjects.Sales;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Validation;

namespace lit.Module.Controllers.AES
{
    public partial class AESEXTListViewControler : ViewController
    {
        public AESEXTListViewControler()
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
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {

            // Popup content comes from the shared ViewG2bMessages helper; the generic argument
            // tells it which header type the selected object is.
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<AESEXTHeader>(this.Application, this.View, e);

        }
        private void Receipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var myos = Application.CreateObjectSpace(typeof(AESEXTHeader));
            var cbe = litModule.CurrentUserBusinessEnvironmentObject;
            // The action requires a single selected object, so index 0 is that selection;
            // GetObject re-fetches it into myos.
            var hdr = (AESEXTHeader)myos.GetObject(e.SelectedObjects[0]);
            var os = Application.CreateObjectSpace(typeof(Receipt));
            var rcp = os.CreateObject<Receipt>();
            rcp.MRN = hdr.MRN;
            rcp.LRN = hdr.LRN;

            // The chain skips the customer when the consignment, carrier or its Oid is null; the
            // Party is reloaded by key in the receipt's session because XPO objects cannot be
            // referenced across sessions.
            if(hdr?.Consignment?.Carrier?.Oid != null)
                rcp.Customer = rcp.Session.GetObjectByKey<lit.Module.BusinessObjects.Party>(hdr.Consignment.Carrier.Oid);

            // Find-or-create: a DocumentClass created here lives only in the receipt's session and
            // is saved with the receipt when that object space commits.
            var dt = rcp.Session.FindObject<DocumentClass>(new BinaryOperator("Code", "AESEXT"));
            if (dt == null)
            {
                dt = new DocumentClass(rcp.Session);
                dt.Code = "AESEXT";
                dt.Desc = "Izlazna sigurnosna deklaracija";
            }
            rcp.DeclarationType = dt;
            
            // The detail view is built on os, so nothing is persisted until the user saves in that
            // view.
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, rcp, true);


        }

        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DetailView dv = null;
            // Ids match the designer's choice items "INV" and "RCP"; any other Id leaves
            // CreatedView unset and no view opens.
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "INV":
                    dv = CreateInvoice(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;
                case "RCP":
                    dv = CreateReceipt(e);
                    e.ShowViewParameters.CreatedView = dv;
                    break;
            }
        }
        private DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            var myos = Application.CreateObjectSpace(typeof(AESEXTHeader));
            var cbe = litModule.CurrentUserBusinessEnvironmentObject;
            var hdr = (AESEXTHeader)myos.GetObject(e.SelectedObjects[0]);
            var os = Application.CreateObjectSpace(typeof(Receipt));
            var rcp = os.CreateObject<Receipt>();
            rcp.MRN = hdr.MRN;
            rcp.LRN = hdr.LRN;
            if (hdr?.Consignment?.Carrier?.Oid != null)
                rcp.Customer = rcp.Session.GetObjectByKey<lit.Module.BusinessObjects.Party>(hdr.Consignment.Carrier.Oid);

            // Same steps as Receipt_Execute, with the DocumentClass lookup delegated to
            // SetDocumentClass.
            rcp.DeclarationType = SetDocumentClass(rcp.Session);

            return Application.CreateDetailView(os, rcp, true);
        }
        private DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            var myos = Application.CreateObjectSpace(typeof(AESEXTHeader));
            var cbe = litModule.CurrentUserBusinessEnvironmentObject;
            var hdr = (AESEXTHeader)myos.GetObject(e.SelectedObjects[0]);
            var os = Application.CreateObjectSpace(typeof(Invoice));
            var inv = os.CreateObject<Invoice>();
            // Declaration data goes onto the invoice's GoodsDeclaration rather than the invoice
            // itself; GrossMass is copied only when the header has a consignment.
            inv.GoodsDeclaration.MRN = hdr.MRN;
            inv.GoodsDeclaration.LRN = hdr.LRN;
            if (hdr.Consignment != null)
                inv.GoodsDeclaration.GrossMass = hdr.Consignment.GrossMass;
            if (hdr?.Consignment?.Carrier?.Oid != null)
                inv.Customer = inv.Session.GetObjectByKey<lit.Module.BusinessObjects.Party>(hdr.Consignment.Carrier.Oid);

            inv.GoodsDeclaration.DeclarationType = SetDocumentClass(inv.Session);
            // The invoice's delivery date is taken from the declaration's issue date.
            inv.DeliveryDate = hdr.IssueDate;

            return Application.CreateDetailView(os, inv, true);
        }

        /// <summary>
        /// Returns the DocumentClass with Code "AESEXT" from the given session, or a new unsaved
        /// one with that code and description, so the caller's session owns whichever object it
        /// gets.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            var dt = ses.FindObject<DocumentClass>(new BinaryOperator("Code", "AESEXT"));
            if (dt == null)
            {
                dt = new DocumentClass(ses);
                dt.Code = "AESEXT";
                dt.Desc = "Izlazna sigurnosna deklaracija";
            }

            return dt;
        }
    }
}
