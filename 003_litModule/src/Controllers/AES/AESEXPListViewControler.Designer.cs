namespace lit.Module.Controllers.AES {
    partial class AESEXPListViewControler {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem6 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.SupportingDocument = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            //
            // viewG2bMessages
            //
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "Vidi G2b poruke";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewAESEXPG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateAESEXPSupportingDocument";
            choiceActionItem4.Caption = "Račun";
            choiceActionItem4.Id = "INV";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem5.Caption = "Potvrda";
            choiceActionItem5.Id = "RCP";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            choiceActionItem6.Caption = "CMR";
            choiceActionItem6.Id = "CMR";
            choiceActionItem6.ImageName = null;
            choiceActionItem6.Shortcut = null;
            choiceActionItem6.ToolTip = null;
            this.SupportingDocument.Items.Add(choiceActionItem4);
            this.SupportingDocument.Items.Add(choiceActionItem5);
            this.SupportingDocument.Items.Add(choiceActionItem6);
            this.SupportingDocument.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // AESEXPListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SupportingDocument;
    }
}
