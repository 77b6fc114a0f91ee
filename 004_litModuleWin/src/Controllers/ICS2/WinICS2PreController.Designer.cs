namespace lit.Module.Win.Controllers.ICS2
{
    partial class WinICS2PREController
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

        /// <summary>
        /// ICS2WinPRE - container za svu razmjenu ICS2 PRE poruka općenito
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.createI1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Pošalji";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Da li ste sigurni ?";
            this.send.Id = "sendICS2PREmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE3G301 Podnošenje robe";
            choiceActionItem1.Id = "IE3G301";
            choiceActionItem1.ImageName = "G2B_IE315_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS2.PRE.ICS2PREHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.send.ToolTip = "Pošalji podatke carinskoj administraciji";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Primi";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Da li ste sigurni ?";
            this.recv.Id = "recvICS2PREmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem2.Caption = "za odabrane";
            choiceActionItem2.Id = "RECV_SEL";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.Caption = "za sve";
            choiceActionItem3.Id = "RECV_ALL";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.recv.Items.Add(choiceActionItem2);
            this.recv.Items.Add(choiceActionItem3);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS2.PRE.ICS2PREHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Preuzimanje podataka od carinske administracije";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // createI1
            // 
            this.createI1.AcceptButtonCaption = null;
            this.createI1.CancelButtonCaption = null;
            this.createI1.Caption = "-> I1";
            this.createI1.Category = "ObjectsCreation";
            this.createI1.ConfirmationMessage = null;
            this.createI1.Id = "26de3ce1-6889-468b-a1fa-d06ad90d04eb";
            this.createI1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.createI1.TargetObjectType = typeof(lit.Module.BusinessObjects.ICS2.PRE.ICS2PREHeader);
            this.createI1.TargetViewId = "";
            this.createI1.ToolTip = null;
            this.createI1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.createI1_CustomizePopupWindowParams);
            this.createI1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.createI1_Execute);
            // 
            // WinICS2PREController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.createI1);

        }
        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction createI1;
    }
}
