namespace lit.Module.Controllers.AES
{
    partial class AESEXTListViewControler
    {
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;
        private DevExpress.ExpressApp.Actions.SimpleAction Receipt;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SupportingDocument;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.Receipt = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.SupportingDocument = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            //
            // viewG2bMessages
            //
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewAESEXTG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(BusinessObjects.AES.EXT.AESEXTHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += viewG2bMessages_CustomizePopupWindowParams;
            // 
            // Receipt
            // 
            this.Receipt.Caption = "Potvrda";
            this.Receipt.Category = "ObjectsCreation";
            this.Receipt.ConfirmationMessage = null;
            this.Receipt.Id = "CreateAESEXTReceipt";
            this.Receipt.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.Receipt.ToolTip = null;
            this.Receipt.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.Receipt_Execute);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateAESEXTSupportingDocument";
            choiceActionItem1.Caption = "Račun";
            choiceActionItem1.Id = "INV";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "Potvrda";
            choiceActionItem2.Id = "RCP";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.SupportingDocument.Items.Add(choiceActionItem1);
            this.SupportingDocument.Items.Add(choiceActionItem2);
            this.SupportingDocument.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            //
            // AESEXTListViewControler
            //
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.Receipt);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(BusinessObjects.AES.EXT.AESEXTHeader);

        }

        #endregion
    }
}
