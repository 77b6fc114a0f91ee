namespace lit.Module.Win.Controllers {
	partial class WinHRAIS2H1H5Controller {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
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
			this.viewCC429H15_CC493H15 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.addAttachedDocument = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			this.genItems = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			this.showTARICMeasures = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			this.showTARICMeasuresInvoiceitem1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			// 
			// viewCC429H15_CC493H15
			// 
			this.viewCC429H15_CC493H15.Caption = "IE429/IE493";
			this.viewCC429H15_CC493H15.Category = "G2B";
			this.viewCC429H15_CC493H15.ConfirmationMessage = null;
			this.viewCC429H15_CC493H15.Id = "viewCC429H15_CC493H15";
			this.viewCC429H15_CC493H15.ImageName = "eye";
			choiceActionItem1.Caption = "ie429";
			choiceActionItem1.Id = "IE429";
			choiceActionItem1.ImageName = null;
			choiceActionItem1.Shortcut = null;
			choiceActionItem1.ToolTip = null;
			choiceActionItem2.Caption = "ie493";
			choiceActionItem2.Id = "IE493";
			choiceActionItem2.ImageName = null;
			choiceActionItem2.Shortcut = null;
			choiceActionItem2.ToolTip = null;
			this.viewCC429H15_CC493H15.Items.Add(choiceActionItem1);
			this.viewCC429H15_CC493H15.Items.Add(choiceActionItem2);
			this.viewCC429H15_CC493H15.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.viewCC429H15_CC493H15.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
			this.viewCC429H15_CC493H15.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.viewCC429H15_CC493H15.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
			this.viewCC429H15_CC493H15.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.viewCC429H15_CC493H15.ToolTip = null;
			this.viewCC429H15_CC493H15.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.viewCC429H15_CC493H15.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.viewCC429H15_CC493H15_Execute);
			// 
			// send
			// 
			this.send.Caption = "Pošalji";
			this.send.Category = "G2B";
			this.send.ConfirmationMessage = "Da li ste sigurni ?";
			this.send.Id = "send";
			this.send.ImageName = "G2B_send-mail_plane";
			choiceActionItem3.Caption = "IE415 - Customs Declaration ";
			choiceActionItem3.Id = "IE415";
			choiceActionItem3.ImageName = "G2B_IE415_send-mail_plane";
			choiceActionItem3.Shortcut = null;
			choiceActionItem3.ToolTip = null;
			choiceActionItem4.Caption = "IE413 - Customs Declaration Amendment Request ";
			choiceActionItem4.Id = "IE413";
			choiceActionItem4.ImageName = "G2B_IE413_send-mail_plane";
			choiceActionItem4.Shortcut = null;
			choiceActionItem4.ToolTip = null;
			choiceActionItem5.BeginGroup = true;
			choiceActionItem5.Caption = "IE414 - Invalidation Request";
			choiceActionItem5.Id = "IE414";
			choiceActionItem5.ImageName = "G2B_IE414_send-mail_plane";
			choiceActionItem5.Shortcut = null;
			choiceActionItem5.ToolTip = null;
			choiceActionItem6.Caption = "IE423 - Change of financial information";
			choiceActionItem6.Id = "IE423";
			choiceActionItem6.ImageName = null;
			choiceActionItem6.Shortcut = null;
			choiceActionItem6.ToolTip = null;
			choiceActionItem7.Caption = "IE432 - Presentation Notification";
			choiceActionItem7.Id = "IE432";
			choiceActionItem7.ImageName = null;
			choiceActionItem7.Shortcut = null;
			choiceActionItem7.ToolTip = null;
			choiceActionItem8.Caption = "IE446 - Attached documents";
			choiceActionItem8.Id = "IE446";
			choiceActionItem8.ImageName = null;
			choiceActionItem8.Shortcut = null;
			choiceActionItem8.ToolTip = null;
			this.send.Items.Add(choiceActionItem3);
			this.send.Items.Add(choiceActionItem4);
			this.send.Items.Add(choiceActionItem5);
			this.send.Items.Add(choiceActionItem6);
			this.send.Items.Add(choiceActionItem7);
			this.send.Items.Add(choiceActionItem8);
			this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.send.ShowItemsOnClick = true;
			this.send.Tag = "!IsNullOrEmpty(Declarant)";
			this.send.TargetObjectsCriteria = "!IsNullOrEmpty(Declarant)";
			this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
			this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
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
			this.recv.Id = "recv";
			this.recv.ImageName = "G2B_receive-mail";
			choiceActionItem9.Caption = "for Selected";
			choiceActionItem9.Id = "RECV_SEL";
			choiceActionItem9.ImageName = null;
			choiceActionItem9.Shortcut = null;
			choiceActionItem9.ToolTip = null;
			choiceActionItem10.Caption = "for All";
			choiceActionItem10.Id = "RECV_ALL";
			choiceActionItem10.ImageName = null;
			choiceActionItem10.Shortcut = null;
			choiceActionItem10.ToolTip = null;
			this.recv.Items.Add(choiceActionItem9);
			this.recv.Items.Add(choiceActionItem10);
			this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.recv.ShowItemsOnClick = true;
			this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
			this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.recv.ToolTip = "Preuzimanje podataka od carinske administracije";
			this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
			// 
			// addAttachedDocument
			// 
			this.addAttachedDocument.AcceptButtonCaption = "Attach";
			this.addAttachedDocument.CancelButtonCaption = null;
			this.addAttachedDocument.Caption = "Priloži dokument";
			this.addAttachedDocument.Category = "G2B";
			this.addAttachedDocument.ConfirmationMessage = null;
			this.addAttachedDocument.Id = "9183357d-f7b2-4a8f-a4de-e91273d530e9";
			this.addAttachedDocument.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
			this.addAttachedDocument.ToolTip = null;
			this.addAttachedDocument.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.addAttachedDocument_CustomizePopupWindowParams);
			this.addAttachedDocument.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.addAttachedDocument_Execute);
			// 
			// genItems
			// 
			this.genItems.Caption = "Kreiraj/Osvježi stavke";
			this.genItems.Category = "Processing";
			this.genItems.ConfirmationMessage = null;
			this.genItems.Id = "genItems";
			this.genItems.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header);
			this.genItems.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.genItems.ToolTip = "Kreiraj ili osvježi pošiljke i stavke pošiljke";
			this.genItems.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
			this.genItems.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.genItems_Execute);
			// 
			// showTARICMeasures
			// 
			this.showTARICMeasures.Caption = "Mjere";
			this.showTARICMeasures.Category = "Processing";
			this.showTARICMeasures.ConfirmationMessage = null;
			this.showTARICMeasures.Id = "showTARICMeasures";
			this.showTARICMeasures.QuickAccess = true;
			this.showTARICMeasures.Shortcut = "CtrlM";
			this.showTARICMeasures.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem);
			this.showTARICMeasures.ToolTip = "Pokaži TARIC mjere";
			this.showTARICMeasures.TypeOfView = typeof(DevExpress.ExpressApp.View);
			this.showTARICMeasures.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showTARICMeasures_Execute);
			// 
			// showTARICMeasuresInvoiceitem1
			// 
			this.showTARICMeasuresInvoiceitem1.Caption = "Mjere";
			this.showTARICMeasuresInvoiceitem1.Category = "Processing";
			this.showTARICMeasuresInvoiceitem1.ConfirmationMessage = null;
			this.showTARICMeasuresInvoiceitem1.Id = "showTARICMeasuresInvoiceitem1";
			this.showTARICMeasuresInvoiceitem1.QuickAccess = true;
			this.showTARICMeasuresInvoiceitem1.Shortcut = "CtrlM";
			this.showTARICMeasuresInvoiceitem1.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2H1H5InvoiceItem);
			this.showTARICMeasuresInvoiceitem1.ToolTip = "Pokaži TARIC mjere";
			this.showTARICMeasuresInvoiceitem1.TypeOfView = typeof(DevExpress.ExpressApp.View);
			this.showTARICMeasuresInvoiceitem1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showTARICMeasuresInvoiceitem1_Execute);
			// 
			// WinHRAIS2H1H5Controller
			// 
			this.Actions.Add(this.viewCC429H15_CC493H15);
			this.Actions.Add(this.send);
			this.Actions.Add(this.recv);
			this.Actions.Add(this.addAttachedDocument);
			this.Actions.Add(this.genItems);
			this.Actions.Add(this.showTARICMeasures);
			this.Actions.Add(this.showTARICMeasuresInvoiceitem1);
			this.Activated += new System.EventHandler(this.WinHRAIS2H1H5Controller_Activated);
		}

		private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction addAttachedDocument;
		private DevExpress.ExpressApp.Actions.SimpleAction genItems;
		private DevExpress.ExpressApp.Actions.SimpleAction showTARICMeasures;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction viewCC429H15_CC493H15;
		private DevExpress.ExpressApp.Actions.SimpleAction showTARICMeasuresInvoiceitem1;
	}
}
