namespace lit.Module.Win.Controllers.NCTS {
    partial class WinNCTSUNLController {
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
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem IE_044 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendNCTSUNLmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE044 - Unloading remarks ";
            choiceActionItem1.Id = "IE044";
            choiceActionItem1.ImageName = "G2B_IE044_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(TraderAtDestination)";
            this.send.TargetObjectsCriteria = "!IsNullOrEmpty(TraderAtDestination)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.UNL.NCTSUNLHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.Any;
            this.send.ToolTip = "Send data to  Customs Administration";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Receive";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Are you Sure ?";
            this.recv.Id = "recvNCTSUNLmsg";
            this.recv.ImageName = "G2B_receive-mail";
            IE_044.Caption = "for Selected";
            IE_044.Id = "RECV_SEL";
            IE_044.ImageName = null;
            IE_044.Shortcut = null;
            IE_044.ToolTip = null;
            choiceActionItem3.Caption = "for All";
            choiceActionItem3.Id = "RECV_ALL";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.recv.Items.Add(IE_044);
            this.recv.Items.Add(choiceActionItem3);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.UNL.NCTSUNLHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.Any;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // WinNCTSUNLController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
    }
}
