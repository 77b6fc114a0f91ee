using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;
using lit.Module;
using lit.Module.Actions;
using System.Data.SqlClient;


namespace lit.Module.Controllers.ICS
{
    partial class ICSENSListViewControler
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PopupWindowShowAction viewG2bMessages;
        private SingleChoiceAction SupportingDocument;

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
            this.viewG2bMessages.Id = "viewICSENSG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS.ICSENSHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateICSENSSupportingDocument";
            ChoiceActionItem item1 = new ChoiceActionItem();
            item1.Caption = "Račun";
            item1.Id = "INV";
            item1.ImageName = null;
            item1.Shortcut = null;
            item1.ToolTip = null;
            ChoiceActionItem item2 = new ChoiceActionItem();
            item2.Caption = "Potvrda";
            item2.Id = "RCP";
            item2.ImageName = null;
            item2.Shortcut = null;
            item2.ToolTip = null;
            ChoiceActionItem item3 = new ChoiceActionItem();
            item3.Caption = "Sanitarni zahtjev";
            item3.Id = "GSI";
            item3.ImageName = null;
            item3.Shortcut = null;
            item3.ToolTip = null;
            ChoiceActionItem item4 = new ChoiceActionItem();
            item4.Caption = "I1 deklaracija";
            item4.Id = "I1";
            item4.ImageName = null;
            item4.Shortcut = null;
            item4.ToolTip = null;
            this.SupportingDocument.Items.Add(item1);
            this.SupportingDocument.Items.Add(item2);
            this.SupportingDocument.Items.Add(item3);
            this.SupportingDocument.Items.Add(item4);
            this.SupportingDocument.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // ICSENSListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS.ICSENSHeader);
        }

        #endregion
    }
}
