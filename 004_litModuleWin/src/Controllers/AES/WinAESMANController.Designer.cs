namespace lit.Module.Win.Controllers.AES {
    partial class WinAESMANController {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Pošalji";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Da li ste sigurni ?";
            this.send.Id = "sendAESMANmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE547 - Manifest ";
            choiceActionItem1.Id = "IE547";
            choiceActionItem1.ImageName = "G2B_IE547_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(ExitCarrier)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForSingleAndFalseForMultiple;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.MAN.AESMANHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.send.ToolTip = "Pošalji podatke carinskoj administraciji";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Preuzmi";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Da li ste sigurni ?";
            this.recv.Id = "recvAESMANmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem2.Caption = "for Selected";
            choiceActionItem2.Id = "RECV_SEL";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.Caption = "for All";
            choiceActionItem3.Id = "RECV_ALL";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.recv.Items.Add(choiceActionItem2);
            this.recv.Items.Add(choiceActionItem3);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.MAN.AESMANHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Preuzimanje podataka od carinske administracije";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // WinAESMANController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
        }

        #endregion
        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
    }
}
