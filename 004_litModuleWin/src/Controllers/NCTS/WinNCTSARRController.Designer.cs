namespace lit.Module.Win.Controllers.NCTS
{
    partial class WinNCTSARRController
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
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.viewCC043C = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendNCTSARRmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE007 - Arrival notification ";
            choiceActionItem1.Id = "IE007";
            choiceActionItem1.ImageName = "G2B_IE007_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(TraderAtDestination)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.ARR.NCTSARRHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.send.ToolTip = "Send data to  Customs Administration";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Receive";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Are you Sure ?";
            this.recv.Id = "recvNCTSARRmsg";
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
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.ARR.NCTSARRHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // viewCC043C
            // 
            this.viewCC043C.Caption = "IE043";
            this.viewCC043C.Category = "G2B";
            this.viewCC043C.ConfirmationMessage = null;
            this.viewCC043C.Id = "viewCC043C";
            this.viewCC043C.ImageName = "eye";
            choiceActionItem4.Caption = "ie043";
            choiceActionItem4.Id = "IE043";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            this.viewCC043C.Items.Add(choiceActionItem4);
            this.viewCC043C.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.viewCC043C.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.viewCC043C.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewCC043C.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.ARR.NCTSARRHeader);
            this.viewCC043C.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.viewCC043C.ToolTip = null;
            this.viewCC043C.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.viewCC043C.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.viewCC043C_Execute);
            // 
            // WinNCTSARRController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.viewCC043C);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction viewCC043C;
    }
}
