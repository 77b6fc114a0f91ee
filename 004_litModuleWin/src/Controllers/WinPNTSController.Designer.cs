using DevExpress.ExpressApp.Actions;

namespace lit.Module.Win.Controllers
{
	partial class WinPNTSController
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
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem6 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem7 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem8 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem9 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem10 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.addAttachedDocument = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // recv
            // 
            this.recv.Caption = "Receive";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Are you Sure ?";
            this.recv.Id = "recvPNTSmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem1.Caption = "for Selected";
            choiceActionItem1.Id = "RECV_SEL";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "for All";
            choiceActionItem2.Id = "RECV_ALL";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.recv.Items.Add(choiceActionItem1);
            this.recv.Items.Add(choiceActionItem2);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendPNTSmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem3.Caption = "IETS15 - Deklaracija za privremeni smještaj";
            choiceActionItem3.Id = "IETS15";
            choiceActionItem3.ImageName = "G2B_IETS15_send-mail_plane";
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            choiceActionItem4.Caption = "IETS13 - Zahtjev za izmjenom deklaracije";
            choiceActionItem4.Id = "IETS13";
            choiceActionItem4.ImageName = "G2B_IETS13_send-mail_plane";
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem5.Caption = "IETS07 - Podnošenje robe carini";
            choiceActionItem5.Id = "IETS07";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            choiceActionItem6.BeginGroup = true;
            choiceActionItem6.Caption = "IETS14 - Zahtjev za poništavanjem deklaracije";
            choiceActionItem6.Id = "IETS14";
            choiceActionItem6.ImageName = "G2B_IETS14_send-mail_plane";
            choiceActionItem6.Shortcut = null;
            choiceActionItem6.ToolTip = null;
            choiceActionItem7.BeginGroup = true;
            choiceActionItem7.Caption = "IETS43 - Obavijest o dodatnim informacijama";
            choiceActionItem7.Id = "IETS43";
            choiceActionItem7.ImageName = null;
            choiceActionItem7.Shortcut = null;
            choiceActionItem7.ToolTip = null;
            choiceActionItem8.Caption = "IETS44 - Obavijest o dostavi dokumenata";
            choiceActionItem8.Id = "IETS44";
            choiceActionItem8.ImageName = null;
            choiceActionItem8.Shortcut = null;
            choiceActionItem8.ToolTip = null;
            choiceActionItem9.Caption = "IETS45 - Obavijest o reguliranju situacije";
            choiceActionItem9.Id = "IETS45";
            choiceActionItem9.ImageName = null;
            choiceActionItem9.Shortcut = null;
            choiceActionItem9.ToolTip = null;
            choiceActionItem10.Caption = "IETS50 - Zahtjev za otpisom stanja robe";
            choiceActionItem10.Id = "IETS50";
            choiceActionItem10.ImageName = null;
            choiceActionItem10.Shortcut = null;
            choiceActionItem10.ToolTip = null;
            this.send.Items.Add(choiceActionItem3);
            this.send.Items.Add(choiceActionItem4);
            this.send.Items.Add(choiceActionItem5);
            this.send.Items.Add(choiceActionItem6);
            this.send.Items.Add(choiceActionItem7);
            this.send.Items.Add(choiceActionItem8);
            this.send.Items.Add(choiceActionItem9);
            this.send.Items.Add(choiceActionItem10);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader);
            this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.send.ToolTip = "Send data to  Customs Administration";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // addAttachedDocument
            // 
            this.addAttachedDocument.AcceptButtonCaption = "Attach";
            this.addAttachedDocument.CancelButtonCaption = null;
            this.addAttachedDocument.Caption = "Attach Document";
            this.addAttachedDocument.Category = "G2B";
            this.addAttachedDocument.ConfirmationMessage = null;
            this.addAttachedDocument.Id = "attachPNTSDocument";
            this.addAttachedDocument.TargetObjectType = typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader);
            this.addAttachedDocument.ToolTip = null;
            this.addAttachedDocument.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.addAttachedDocument_CustomizePopupWindowParams);
            this.addAttachedDocument.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.addAttachedDocument_Execute);
            // 
            // WinPNTSController
            // 
            this.Actions.Add(this.recv);
            this.Actions.Add(this.send);
            this.Actions.Add(this.addAttachedDocument);

        }

		#endregion

		private SingleChoiceAction recv;
		private SingleChoiceAction send;
		private PopupWindowShowAction addAttachedDocument;

	}
}
