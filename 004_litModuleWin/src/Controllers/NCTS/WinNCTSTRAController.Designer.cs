using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.BusinessObjects.NCTS.TRA;
using lit.Module.Controllers;
using lit.Module.Generators.NCTS;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;
using System.Linq;
using System.Xml.Serialization;

namespace lit.Module.Win.Controllers.NCTS
{
    public partial class WinNCTSTRAController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction viewCC029C;
        private DevExpress.ExpressApp.Actions.SimpleAction showTARICMeasures;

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
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem6 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem7 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem8 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem9 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem10 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.viewCC029C = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.showTARICMeasures = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);

            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are You sure ?";
            this.send.Id = "sendNCTSTRAmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem3.Caption = "IE015 - Declaration data";
            choiceActionItem3.Id = "IE015";
            choiceActionItem3.ImageName = "G2B_IE015_send-mail_plane";
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            choiceActionItem4.Caption = "IE013 - Data amendment request";
            choiceActionItem4.Id = "IE013";
            choiceActionItem4.ImageName = "G2B_IE013_send-mail_plane";
            choiceActionItem5.Caption = "Guarantee amendment only";
            choiceActionItem5.Id = "IE013_1";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            choiceActionItem6.Caption = "Declaration amendment";
            choiceActionItem6.Id = "IE013_0";
            choiceActionItem6.ImageName = null;
            choiceActionItem6.Shortcut = null;
            choiceActionItem6.ToolTip = null;
            choiceActionItem4.Items.Add(choiceActionItem5);
            choiceActionItem4.Items.Add(choiceActionItem6);
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem1.BeginGroup = true;
            choiceActionItem1.Caption = "IE014 - Declaration invalidation request.";
            choiceActionItem1.Id = "IE014";
            choiceActionItem1.ImageName = "G2B_IE014_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.BeginGroup = true;
            choiceActionItem2.Caption = "IE141 - Information about non-arrived movement";
            choiceActionItem2.Id = "IE141";
            choiceActionItem2.ImageName = "G2B_IE141_send-mail_plane";
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.send.Items.Add(choiceActionItem3);
            this.send.Items.Add(choiceActionItem4);
            this.send.Items.Add(choiceActionItem1);
            this.send.Items.Add(choiceActionItem2);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(HolderOfTheTransitProcedure)";
            this.send.TargetObjectsCriteria = "!IsNullOrEmpty(HolderOfTheTransitProcedure)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(NCTSTRAHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.send.ToolTip = "Send data to customs administration.";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += send_Execute;
            // 
            // recv
            // 
            this.recv.Caption = "Receive";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Are You sure ?";
            this.recv.Id = "recvNCTSTRAmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem7.Caption = "for Selected";
            choiceActionItem7.Id = "RECV_SEL";
            choiceActionItem7.ImageName = null;
            choiceActionItem7.Shortcut = null;
            choiceActionItem7.ToolTip = null;
            choiceActionItem8.Caption = "for All";
            choiceActionItem8.Id = "RECV_ALL";
            choiceActionItem8.ImageName = null;
            choiceActionItem8.Shortcut = null;
            choiceActionItem8.ToolTip = null;
            this.recv.Items.Add(choiceActionItem7);
            this.recv.Items.Add(choiceActionItem8);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(NCTSTRAHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from customs administration.";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += recv_Execute;
            // 
            // viewCC029C
            // 
            this.viewCC029C.Caption = "IE029/DM101";
            this.viewCC029C.Category = "G2B";
            this.viewCC029C.ConfirmationMessage = null;
            this.viewCC029C.Id = "viewCC029C";
            this.viewCC029C.ImageName = "eye";
            choiceActionItem9.Caption = "ie029";
            choiceActionItem9.Id = "IE029";
            choiceActionItem9.ImageName = null;
            choiceActionItem9.Shortcut = null;
            choiceActionItem9.ToolTip = null;
            choiceActionItem10.Caption = "dm101";
            choiceActionItem10.Id = "DM101";
            choiceActionItem10.ImageName = null;
            choiceActionItem10.Shortcut = null;
            choiceActionItem10.ToolTip = null;
            this.viewCC029C.Items.Add(choiceActionItem9);
            this.viewCC029C.Items.Add(choiceActionItem10);
            this.viewCC029C.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.viewCC029C.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.viewCC029C.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewCC029C.TargetObjectType = typeof(NCTSTRAHeader);
            this.viewCC029C.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.viewCC029C.ToolTip = null;
            this.viewCC029C.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.viewCC029C.Execute += viewCC029C_Execute;
            // 
            // showTARICMeasures
            // 
            this.showTARICMeasures.Caption = "Mjere";
            this.showTARICMeasures.Category = "Processing";
            this.showTARICMeasures.ConfirmationMessage = null;
            this.showTARICMeasures.Id = "NCTSTRAshowTARICMeasures";
            this.showTARICMeasures.QuickAccess = true;
            this.showTARICMeasures.Shortcut = "CtrlM";
            this.showTARICMeasures.TargetObjectType = typeof(NCTSTRAConsignmentItem);
            this.showTARICMeasures.ToolTip = "Pokaži TARIC mjere";
            this.showTARICMeasures.TypeOfView = typeof(DevExpress.ExpressApp.View);
            this.showTARICMeasures.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(showTARICMeasures_Execute);
            // 
            // WinNCTSTRAController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.viewCC029C);
            this.Actions.Add(this.showTARICMeasures);
        }

        #endregion
    }
}
