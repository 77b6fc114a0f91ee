namespace lit.Module.Controllers.Sales {
    partial class eDeliveryController {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.sendOutgoingDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.getIncomingDocuments = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.acceptIncomingDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.declineIncomingDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.getOutgoingDocumentStatus = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.reportDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.Export = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // sendOutgoingDocument
            // 
            this.sendOutgoingDocument.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.sendOutgoingDocument.Caption = "Pošalji";
            this.sendOutgoingDocument.ConfirmationMessage = "Da li ste sigurni ?";
            this.sendOutgoingDocument.Id = "946ab3e0-5b08-4cfc-a43d-80fa2f6f5818";
            this.sendOutgoingDocument.ImageName = "send-mail_plane";
            this.sendOutgoingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.sendOutgoingDocument.TargetObjectsCriteria = "Not (eDeliveryChannel = 2)";
            this.sendOutgoingDocument.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.sendOutgoingDocument.ToolTip = "Pošalji izlazni dokument";
            this.sendOutgoingDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.sendOutgoingDocument_Execute);
            // 
            // getIncomingDocuments
            // 
            this.getIncomingDocuments.AcceptButtonCaption = null;
            this.getIncomingDocuments.CancelButtonCaption = null;
            this.getIncomingDocuments.Caption = "Preuzmi";
            this.getIncomingDocuments.ConfirmationMessage = null;
            this.getIncomingDocuments.Id = "d2f9f4bd-e8cc-4e30-b573-3b45e9c13d1e";
            this.getIncomingDocuments.ImageName = "receive-document";
            this.getIncomingDocuments.ToolTip = "Preuzmi ulazne dokumente.";
            this.getIncomingDocuments.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.getIncomingDocuments_CustomizePopupWindowParams);
            this.getIncomingDocuments.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.getIncomingDocuments_Execute);
            // 
            // acceptIncomingDocument
            // 
            this.acceptIncomingDocument.Caption = "Prihvati";
            this.acceptIncomingDocument.ConfirmationMessage = null;
            this.acceptIncomingDocument.Id = "909b82da-a4c0-4a25-ac6c-380b889a599e";
            this.acceptIncomingDocument.ImageName = "approve-invoice";
            this.acceptIncomingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.acceptIncomingDocument.ToolTip = "Prihvati ulazni dokument";
            this.acceptIncomingDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.acceptIncomingDocument_Execute);
            // 
            // declineIncomingDocument
            // 
            this.declineIncomingDocument.Caption = "Odbij";
            this.declineIncomingDocument.ConfirmationMessage = null;
            this.declineIncomingDocument.Id = "cfb339a1-f3d7-4dbe-979b-b0f5eb4bce78";
            this.declineIncomingDocument.ImageName = "reject-invoice";
            this.declineIncomingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.declineIncomingDocument.ToolTip = "Odbij ulazni dokument.";
            this.declineIncomingDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.declineIncomingDocument_Execute);
            // 
            // getOutgoingDocumentStatus
            // 
            this.getOutgoingDocumentStatus.Caption = "Status";
            this.getOutgoingDocumentStatus.ConfirmationMessage = null;
            this.getOutgoingDocumentStatus.Id = "b47feabb-8bd6-477b-8e94-b6822f9cd377";
            this.getOutgoingDocumentStatus.ImageName = "check-invoice-status";
            choiceActionItem1.Caption = "za odabrane";
            choiceActionItem1.Id = "SEL";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "za period";
            choiceActionItem2.Id = "PER";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.getOutgoingDocumentStatus.Items.Add(choiceActionItem1);
            this.getOutgoingDocumentStatus.Items.Add(choiceActionItem2);
            this.getOutgoingDocumentStatus.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.getOutgoingDocumentStatus.ShowItemsOnClick = true;
            this.getOutgoingDocumentStatus.ToolTip = "Preuzmi status izlaznog dokumenta";
            this.getOutgoingDocumentStatus.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.getOutgoingDocumentStatus_Execute);
            // 
            // reportDocument
            // 
            this.reportDocument.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.reportDocument.Caption = "IzvjestiDokument";
            this.reportDocument.ConfirmationMessage = "This document will be sent to eReporting. Are You Sure ?";
            this.reportDocument.Id = "29de1a5b-88f8-4f6c-bff4-dbdcadd2a07d";
            this.reportDocument.ImageName = "send-mail_plane";
            this.reportDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.reportDocument.TargetObjectsCriteria = "eDeliveryChannel = 2";
            this.reportDocument.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.reportDocument.ToolTip = "Pošalji dokument u eIzvještavanje";
            this.reportDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.reportDocument_Execute);
            // 
            // Export
            // 
            this.Export.Caption = "Export";
            this.Export.ConfirmationMessage = null;
            this.Export.Id = "85823b61-3b31-462d-a07c-de413b1bd013";
            this.Export.ImageName = "exporttoxml";
            this.Export.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.Export.ToolTip = null;
            this.Export.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.Export_Execute);
            // 
            // eDeliveryController
            // 
            this.Actions.Add(this.sendOutgoingDocument);
            this.Actions.Add(this.getIncomingDocuments);
            this.Actions.Add(this.acceptIncomingDocument);
            this.Actions.Add(this.declineIncomingDocument);
            this.Actions.Add(this.getOutgoingDocumentStatus);
            this.Actions.Add(this.reportDocument);
            this.Actions.Add(this.Export);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.eDelivery);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction sendOutgoingDocument;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction getIncomingDocuments;
        private DevExpress.ExpressApp.Actions.SimpleAction acceptIncomingDocument;
        private DevExpress.ExpressApp.Actions.SimpleAction declineIncomingDocument;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction getOutgoingDocumentStatus;
        private DevExpress.ExpressApp.Actions.SimpleAction reportDocument;
        private DevExpress.ExpressApp.Actions.SimpleAction Export;
    }

    [DevExpress.ExpressApp.DC.DomainComponentAttribute]
    public class getOutgoingDocumentStatusParameters : DevExpress.ExpressApp.IObjectSpaceLink {

        public System.DateTime StartDate { get; set; }

        public System.DateTime EndDate { get; set; }

        [System.ComponentModel.Browsable(false)]
        public DevExpress.ExpressApp.IObjectSpace ObjectSpace { get; set; }
    }

}
