using System.ComponentModel;
using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects.GSI;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp;

using lit.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Security;
using System.Xml.Schema;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.ReportsV2;

namespace lit.Module.Controllers.ICS2
{
    partial class ICS2ENSListViewControler
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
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
            this.viewG2bMessages.Id = "viewICS3F50G2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS2.ICS2ENSHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.Caption = "Rn./Ptv.";
            this.SupportingDocument.Category = "ObjectsCreation";
            this.SupportingDocument.ConfirmationMessage = null;
            this.SupportingDocument.Id = "CreateICS2F50SupportingDocument";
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
            choiceActionItem4.Caption = "I1 deklaracija";
            choiceActionItem4.Id = "I1";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            this.SupportingDocument.Items.Add(choiceActionItem1);
            this.SupportingDocument.Items.Add(choiceActionItem2);
            this.SupportingDocument.Items.Add(choiceActionItem3);
            this.SupportingDocument.Items.Add(choiceActionItem4);
            this.SupportingDocument.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.SupportingDocument.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.SupportingDocument.ToolTip = "Kreiraj novi popratni dokument.";
            this.SupportingDocument.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.SupportingDocument_Execute);
            // 
            // ICS2ENSListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.SupportingDocument);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS2.ICS2ENSHeader);
        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction SupportingDocument;
    }
}
