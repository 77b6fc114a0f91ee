/*
 * For views of ICS2PRE headers, adds a popup showing G2B messages and a choice action that creates
 * a supporting document: invoice, receipt, sanitary request or I1 declaration. The chosen item's
 * id selects a factory method. Each factory creates the new object in its own object space and
 * returns a root detail view, which the action then shows. Both actions require exactly one
 * selected object, which the factories read as SelectedObjects[0].
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.ICS2.PRE;
using lit.Module.BusinessObjects.HRAIS2;
using lit.Module.Actions;

namespace lit.Module.Controllers.ICS2
{
    public class ICS2PREListViewControler : ViewController
    {
        IContainer components = null;
        private PopupWindowShowAction viewG2bMessages;
        private SingleChoiceAction SupportingDocument;

        public ICS2PREListViewControler()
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
            // The popup's content is built by the shared ViewG2bMessages helper for the header
            // type.
            ViewG2bMessages.CustomizePopupWindowParams<ICS2PREHeader>(this.Application, this.View, e);
        }
        private void SupportingDocument_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DetailView dv = null;

            // Cases must match the ChoiceActionItem ids set in InitializeComponent; an unmatched
            // id leaves dv null, so no view is assigned.
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "INV":
                    dv = CreateInvoice(e);
                    break;
                case "RCP":
                    dv = CreateReceipt(e);
                    break;
                case "GSI":
                    dv = CreateGSIRequest(e);
                    break;
                case "I1":
                    dv = CreateI1Declaration(e);
                    break;
            }

            e.ShowViewParameters.CreatedView = dv;
        }

        /// <summary>
        /// The selected header is loaded into its own object space, and the receipt is created in
        /// another; its declaration type is resolved in the receipt's session. Nothing is committed
        /// here; the returned root detail view owns the object space.
        /// </summary>
        private DetailView CreateReceipt(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace osHeader = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));
            var CurrentB2BEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            ICS2PREHeader iPreH = (ICS2PREHeader)osHeader.GetObject(e.SelectedObjects[0]);
            IObjectSpace os = this.Application.CreateObjectSpace(typeof(Receipt));
            Receipt rcp = os.CreateObject<Receipt>();
            rcp.DeclarationType = SetDocumentClass(rcp.Session);

            return this.Application.CreateDetailView(os, rcp, true);
        }

        private DetailView CreateInvoice(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace osHeader = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));

            var CurrentB2BEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            ICS2PREHeader iPreH = (ICS2PREHeader)osHeader.GetObject(e.SelectedObjects[0]);

            IObjectSpace os1 = this.Application.CreateObjectSpace(typeof(Invoice));

            Invoice iva = os1.CreateObject<Invoice>();

            // The document class is resolved in the invoice's session so the reference belongs to
            // that session. The delivery date is copied as a value from the header loaded in the
            // other object space.
            iva.GoodsDeclaration.DeclarationType = SetDocumentClass(iva.Session);
            iva.DeliveryDate = iPreH.IssueDate;

            DetailView dvi = this.Application.CreateDetailView(os1, iva, true);

            return dvi;
        }

        private DetailView CreateGSIRequest(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace osHeader = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));
            ICS2PREHeader iPreH = (ICS2PREHeader)osHeader.GetObject(e.SelectedObjects[0]);

            var CurrentB2BEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            IObjectSpace os = this.Application.CreateObjectSpace(typeof(GSIRequestShipment));
            GSIRequestShipment gsi = os.CreateObject<GSIRequestShipment>();

            return this.Application.CreateDetailView(os, gsi, true);
        }

        private DetailView CreateI1Declaration(SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace osHeader = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));
            // The choice event args are passed as SimpleActionExecuteEventArgs to reach the
            // selection.
            ICS2PREHeader iPreH = (ICS2PREHeader)osHeader.GetObject(((SimpleActionExecuteEventArgs)e).SelectedObjects[0]);

            var CurrentB2BEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            IObjectSpace os = this.Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            HRAIS2I1Header h1h5 = os.CreateObject<HRAIS2I1Header>();

            return this.Application.CreateDetailView(os, h1h5, true);
        }

        /// <summary>
        /// Find-or-create by code "ICS2PRE". A newly created class lives in the caller's session
        /// and is saved only when that session's object space commits; once saved, later calls find
        /// it and reuse it.
        /// </summary>
        private static DocumentClass SetDocumentClass(Session ses)
        {
            DocumentClass dc = ses.FindObject<DocumentClass>(new BinaryOperator("Code", "ICS2PRE"));
            if (dc == null)
            {
                dc = new DocumentClass(ses);
                dc.Code = "ICS2PRE";
                dc.Desc = "Provozna deklaracija";
            }
            return dc;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// RequireSingleObject on both actions guarantees the single selection that the factory
        /// methods index. ItemIsOperation makes each choice run as a command instead of a
        /// persistent mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChoiceActionItem invoiceItem = new ChoiceActionItem();
            ChoiceActionItem receiptItem = new ChoiceActionItem();
            ChoiceActionItem gsiItem = new ChoiceActionItem();
            ChoiceActionItem i1Item = new ChoiceActionItem();
            this.viewG2bMessages = new PopupWindowShowAction(this.components);
            this.SupportingDocument = new SingleChoiceAction(this.components);
            // 
            // viewG2bMessages
            // 
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "Vidi G2b poruke";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewICS2PREG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(ICS2PREHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateICS2PRESupportingDocument";
            invoiceItem.Caption = "Račun";
            invoiceItem.Id = "INV";
            invoiceItem.ImageName = null;
            invoiceItem.Shortcut = null;
            invoiceItem.ToolTip = null;
            receiptItem.Caption = "Potvrda";
            receiptItem.Id = "RCP";
            receiptItem.ImageName = null;
            receiptItem.Shortcut = null;
            receiptItem.ToolTip = null;
            gsiItem.Caption = "Sanitarni zahtjev";
            gsiItem.Id = "GSI";
            gsiItem.ImageName = null;
            gsiItem.Shortcut = null;
            gsiItem.ToolTip = null;
            i1Item.Caption = "I1 deklaracija";
            i1Item.Id = "I1";
            i1Item.ImageName = null;
            i1Item.Shortcut = null;
            i1Item.ToolTip = null;
            this.SupportingDocument.Items.Add(invoiceItem);
            this.SupportingDocument.Items.Add(receiptItem);
            this.SupportingDocument.Items.Add(gsiItem);
            this.SupportingDocument.Items.Add(i1Item);
            this.SupportingDocument.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // ICS2PREListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(ICS2PREHeader);
        }
     }
}
