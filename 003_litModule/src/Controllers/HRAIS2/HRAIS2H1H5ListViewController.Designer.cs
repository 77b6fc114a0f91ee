namespace lit.Module.Controllers.HRAIS2
{
    public partial class HRAIS2H1H5ListViewController
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SupportingDocument;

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
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.SupportingDocument = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // viewG2bMessages
            // 
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "H1H5viewG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            this.viewG2bMessages.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.viewG2bMessages_Execute);
            //
            // SupportingDocument
            //
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateHRAIS2H1H5SupportingDocument";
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
            choiceActionItem3.Caption = "Sanitarni zahtjev";
            choiceActionItem3.Id = "GSI";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.SupportingDocument.Items.Add(choiceActionItem1);
            this.SupportingDocument.Items.Add(choiceActionItem2);
            this.SupportingDocument.Items.Add(choiceActionItem3);
            this.SupportingDocument.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // HRAIS2H1H5ListViewController
            // 
            Actions.Add(this.viewG2bMessages);
            Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);

        }

        #endregion
    }
}
