using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects.AES.EXP;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using DevExpress.XtraBars;
using System.Drawing;
using DevExpress.ExpressApp.SystemModule;
using CC529AVisualiser;
using lit.Module.Win.Utils;
using lit.Module.Generators.AES;
using lit.Module.Processors;
using System.Xml;
using System.IO;
using DevExpress.XtraReports.UI;
using lit.Module.Win.Forms;
using CC493H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A;

namespace lit.Module.Win.Controllers.AES
{
	/// <summary>
	/// View controller whose actions are all declared in InitializeComponent; each action is bound
	/// to the export header, goods shipment item or invoice item type, so XAF shows it only in
	/// matching views.
	/// </summary>
	public class WinAESEXPController : ViewController
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Single-choice action whose item Id (IE515, IE513, IE514, IE583) selects the message
		/// branch in send_Execute; its Enabled list also carries the "ObjectSpaceIsModified" key
		/// set by UpdateActionState.
		/// </summary>
		private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;
		private DevExpress.ExpressApp.Actions.SimpleAction genItems;
		private DevExpress.ExpressApp.Actions.SimpleAction showTARICMeasures;
		private DevExpress.ExpressApp.Actions.SingleChoiceAction viewCC529C;
		private DevExpress.ExpressApp.Actions.SimpleAction showTARICMeasuresInvoiceitem;
		private DevExpress.ExpressApp.Actions.PopupWindowShowAction addAttachedDocument;

		/// <summary>
		/// All action wiring happens in InitializeComponent, so the actions exist before XAF
		/// activates the controller.
		/// </summary>
		public WinAESEXPController()
		{

			InitializeComponent();
		}


		protected override void OnActivated()
		{
			base.OnActivated();
			// Subscribing here and unsubscribing in OnDeactivated keeps the handler from outliving
			// the view's object space when the controller is reused for another view.
			this.ObjectSpace.ModifiedChanged += ObjectSpace_ModifiedChanged;
			// Runs once at activation so the send state is correct before any modification event
			// fires.
			UpdateActionState();
			// In a detail view the standard Delete action is switched off under its own key; list
			// views keep Delete, so records can only be deleted from a list.
			if (this.View is DetailView)
			{
				DeleteObjectsViewController deleteObjectsViewController = this.Frame.GetController<DeleteObjectsViewController>();
				if (deleteObjectsViewController != null)
				{

					deleteObjectsViewController.DeleteAction.Active.SetItemValue("DeleteOnlyFromListView", false);
				}
			}
		}

		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
		}

		protected override void OnDeactivated()
		{
			base.OnDeactivated();
			this.ObjectSpace.ModifiedChanged -= ObjectSpace_ModifiedChanged;
		}
		private void ObjectSpace_ModifiedChanged(object sender, EventArgs e)
		{
			UpdateActionState();
		}
		/// <summary>
		/// Disables sending while edits are pending, so the message is always built from committed
		/// data; for example, typing into a field flips IsModified to true and greys out the send
		/// action until the user saves.
		/// </summary>
		protected virtual void UpdateActionState()
		{
			send.Enabled["ObjectSpaceIsModified"] = !ObjectSpace.IsModified;
		}
		/// <summary>
		/// Builds the tooltip from the action caption plus " enabled" or " disabled", based on the
		/// action's current Enabled value.
		/// </summary>
		private void sendtog2b_CustomGetTotalTooltip(object sender, DevExpress.ExpressApp.Actions.CustomGetTotalTooltipEventArgs e)
		{
			e.Tooltip = ((bool)(((DevExpress.ExpressApp.Actions.ActionBase)(sender)).Enabled)) ? ((DevExpress.ExpressApp.Actions.ActionBase)(sender)).Caption + " enabled" : ((DevExpress.ExpressApp.Actions.ActionBase)(sender)).Caption + " disabled";
		}

		/// <summary>
		/// Only BarButtonItem controls are restyled (red foreground text); single-choice actions,
		/// bar edit items, gallery items and bar managers are left as they are.
		/// </summary>
		private void g2b_CustomizeControl(object sender, DevExpress.ExpressApp.Actions.CustomizeControlEventArgs e)
		{
			if (!(e.Control is DevExpress.ExpressApp.Actions.SingleChoiceAction || e.Control is BarEditItem))
			{
				if (e.Control is BarButtonItem)
				{
					((BarButtonItem)(e.Control)).ItemAppearance.Normal.ForeColor = Color.Red;
				}
				else if (e.Control is DevExpress.XtraBars.RibbonGalleryBarItem)
				{

				}
				else if (e.Control is DevExpress.XtraBars.BarManager)
				{

				}
			}
		}

		/// <summary>
		/// Commits the popup's own object space first, so the user's edits to the message data are
		/// stored before the object is serialized and sent.
		/// </summary>
		private void ie513dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
		{
			((DevExpress.ExpressApp.Controller)(sender)).Frame.View.ObjectSpace.CommitChanges();
			lit.Module.BusinessObjects.AES.AESIE513_515Data data = ((lit.Module.BusinessObjects.AES.AESIE513_515Data)(e.AcceptActionArgs.CurrentObject));
			iedlg_Accepting_func<lit.Module.BusinessObjects.AES.AESIE513_515Data>(data, "CC513C", lit.Module.Generators.AES.AESMessageGenerator.SerializeToCC515_513);
		}
		/// <summary>
		/// Each check stops the action and shows a localized message: no declarant, declarant
		/// without EORI, or no MRN yet. The message object is then created and committed in a
		/// separate object space before the modal dialog opens.
		/// </summary>
		private void send_ie513dlg(DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.AES.EXP.AESEXPHeader data)
		{
			lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			if (data.Declarant == null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(data.Declarant.EORI))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return;
			}

			if (String.IsNullOrWhiteSpace(data.MRN))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}

			IObjectSpace omsg = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.AES.AESIE513_515Data));
			var msgd = omsg.CreateObject<lit.Module.BusinessObjects.AES.AESIE513_515Data>();
			// GetObject brings the declaration into the message's object space; assigning the
			// instance from the caller's space would mix sessions.
			msgd.declaration = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)omsg.GetObject((lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)(data));
			msgd.MessageSender = cube.Company.BasicData.NatId;
			// Committing before the view is shown means the message object already exists in
			// storage when the popup opens, and Accepting later only commits the user's edits.
			omsg.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(omsg, msgd);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			// The DialogController supplies the popup's OK button; its Accepting event is the
			// point where the message is actually validated, previewed and sent.
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie513dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);

		}
		/// <summary>
		/// Same flow as the IE513 dialog: save the popup edits, then run the IE514-specific
		/// pipeline with its own serializer.
		/// </summary>
		private void ie514dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
		{
			((DevExpress.ExpressApp.Controller)(sender)).Frame.View.ObjectSpace.CommitChanges();
			lit.Module.BusinessObjects.AES.AESIE514Data data = ((lit.Module.BusinessObjects.AES.AESIE514Data)(e.AcceptActionArgs.CurrentObject));
			iedlg_Accepting_func514(data, "CC514C", lit.Module.Generators.AES.AESMessageGenerator.SerializeToCC514);
		}
		/// <summary>
		/// Invalidation needs an existing MRN, so a declaration that was never accepted by customs
		/// is stopped here with "MRNNotAssigned".
		/// </summary>
		private void send_ie514dlg(DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.AES.EXP.AESEXPHeader declaration)
		{
			if (declaration.Declarant == null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(declaration.Declarant.EORI))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return;
			}

			if (String.IsNullOrWhiteSpace(declaration.MRN))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}
			IObjectSpace omsg = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.AES.AESIE514Data));
			var msgd = omsg.CreateObject<lit.Module.BusinessObjects.AES.AESIE514Data>();
			// Request time defaults to the moment the dialog is opened, and the reason starts
			// empty for the user to fill in.
			msgd.InvalidationRequestDateAndTime = System.DateTime.Now;
			msgd.InvalidationReason = "";
			msgd.declaration = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)omsg.GetObject((lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)(declaration));
			omsg.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(omsg, msgd);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie514dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}


		/// <summary>
		/// Saves the IE583 popup edits before handing the data object to the 583 pipeline.
		/// </summary>
		private void ie583dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
		{
			((DevExpress.ExpressApp.Controller)(sender)).Frame.View.ObjectSpace.CommitChanges();
			lit.Module.BusinessObjects.AES.AESIE583Data data = ((lit.Module.BusinessObjects.AES.AESIE583Data)(e.AcceptActionArgs.CurrentObject));
			iedlg_Accepting_func583(data, "CC583C", lit.Module.Generators.AES.AESMessageGenerator.SerializeToCC583);
		}
		/// <summary>
		/// Builds an IE583 message prefilled from the declaration: offices, declarant,
		/// representative and MRN are copied into the new object space, so the user only fills in
		/// what differs.
		/// </summary>
		private void send_ie583dlg(DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.AES.EXP.AESEXPHeader declaration)
		{
			if (declaration.Declarant == null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(declaration.Declarant.EORI))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return;
			}

			if (String.IsNullOrWhiteSpace(declaration.MRN))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}
			IObjectSpace omsg = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.AES.AESIE583Data));
			var msgd = omsg.CreateObject<lit.Module.BusinessObjects.AES.AESIE583Data>();
			// Loads the transport document type choices into the new object space before the
			// detail view is created, so its lookup has values to offer.
			lit.Module.BusinessObjects.AES.DC_RDTransportDocumentType.SetAvailableValues(omsg);
			msgd.declaration = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)omsg.GetObject((lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)(declaration));
			// Refreshes the enquiry choices for this declaration; then the entry whose Code is "3"
			// is preselected, or null if the list has no such entry.
			msgd.RefreshAvailableEnquiryInformation();
			msgd.EnquiryInformationCode = lit.Module.BusinessObjects.AES.DC_RDEnquiryInformation.GetAvailableValues()
				.Where(x => x.Code == "3").FirstOrDefault();
			msgd.CustomsOfficeOfExport = (lit.Module.BusinessObjects.CustomsOffice)omsg.GetObject(declaration.CustomsOfficeOfExport);
			// The actual exit office starts equal to the declared one and can be changed in the
			// dialog.
			msgd.CustomsOfficeOfExitActual = (lit.Module.BusinessObjects.CustomsOffice)omsg.GetObject(declaration.CustomsOfficeOfExitDeclared);
			msgd.Declarant = (lit.Module.BusinessObjects.Party)omsg.GetObject(declaration.Declarant);
			msgd.Representative = (lit.Module.BusinessObjects.Party)omsg.GetObject(declaration.Representative);
			// Reads MRN through msgd.declaration, the copy in the message's object space, which
			// carries the same MRN as the declaration that passed the check above.
			msgd.MRN = msgd.declaration.MRN;
			omsg.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(omsg, msgd);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie583dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}



		/// <summary>
		/// Sends the initial export declaration, then immediately fetches the reply for the sent
		/// document. Returns true only when the client returns a message with a non-empty DocUuid;
		/// every early exit returns false.
		/// </summary>
		private bool send_IE515(lit.Module.BusinessObjects.AES.AESIE513_515Data data)
		{

			if (data.declaration.Declarant == null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return false;
			}
			// IE515 is only for declarations that have no MRN yet; once customs has assigned one,
			// changes must go through IE513 instead.
			if (!String.IsNullOrWhiteSpace(data.declaration.MRN))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
				return false;
			}
			CustomsG2BMessages ret = null;
			// A missing LRN is generated on the declaration itself. If generation still leaves it
			// blank, the method returns false with no message shown.
			if (String.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				data.declaration.AssignLRN();
			}
			if (String.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				return false;
			}

			lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			var delegatorId = GetDelegatorId(data.declaration.Exporter, data.declaration.Declarant, data.declaration.Representative, cube.Company);
			// The message is serialized twice, into two streams: this first stream is only for
			// schema validation and is disposed right after, so the preview below reads a fresh
			// stream from position zero.
			using (MemoryStream validation = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg("CC515C", delegatorId,
							  data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC515_513))
			{
				string validationResult = new AESMessageShemaValidator().check("CC515C", validation);
				// Any non-blank validator output means the XML failed the schema. The results are
				// shown in a dialog and nothing is sent.
				if (!String.IsNullOrWhiteSpace(validationResult))
				{
					var sf = new ShowXmlValidationResults(validationResult);
					sf.ShowDialog();
					return false; //cist izlaz bez slanja
				}
			}
			using (MemoryStream log = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg("CC515C", delegatorId,
							  data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC515_513))
			{

				SendG2bPreviewForm sgf = new SendG2bPreviewForm();
				treeView_Load(sgf.treeView1, log);
				sgf.treeView1.ExpandAll();
				sgf.ShowDialog();
				// Only Send triggers transmission and None aborts. Any other form action leaves
				// ret null, which falls through to the "MessageIsNotAccepted" message below.
				switch (sgf.Action)
				{
					case SendG2bPreviewFormActions.Send:
						ret = lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg("CC515C",
										  "NECA", cube.Company.BasicData.EORI, delegatorId, "", data.declaration.Oid,
										   View, Application, data, AESMessageGenerator.SerializeToCC515_513);
						break;
					case SendG2bPreviewFormActions.None:
						return false; //cist izlaz bez slanja	
				};
			};

			// A null result or an empty DocUuid counts as rejection. Otherwise recv_sel is called
			// with the new DocUuid to pull the customs reply for that document.
			if (ret != null && ret.DocUuid != Guid.Empty)
			{
				lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_sel<AESEXPHeader>("NECA", ret.DocUuid, View, Application);
			}
			else
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MessageIsNotAccepted"));
				return false;
			}

			return true; //poslano
		}

		/// <summary>
		/// Sends an amendment for a declaration that already has an MRN. Unlike IE515 it never
		/// generates an LRN: a blank LRN skips validation and sending, and the method ends in the
		/// "MessageIsNotAccepted" branch.
		/// </summary>
		private bool send_IE513(lit.Module.BusinessObjects.AES.AESIE513_515Data data)
		{


			if (data.declaration.Declarant == null)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return false;
			}
			if (string.IsNullOrWhiteSpace(data.declaration.MRN))
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNIsNotAssigned"));
				return false;
			}

			CustomsG2BMessages ret = null;
			// Everything from validation to the send call runs only with an LRN present; without
			// one, ret stays null.
			if (!String.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
				var delegatorId = GetDelegatorId(data.declaration.Exporter, data.declaration.Declarant, data.declaration.Representative, cube.Company);
				using (MemoryStream validation = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg("CC513C", delegatorId,
												   data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC515_513))
				{
					string validationResult = new AESMessageShemaValidator().check("CC513C", validation);
					if (!String.IsNullOrWhiteSpace(validationResult))
					{
						var sf = new ShowXmlValidationResults(validationResult);
						sf.ShowDialog();
						return false; //cist izlaz bez slanja
					}
				}
				using (MemoryStream log = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg("CC513C", delegatorId,
												   data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC515_513))
				{
					SendG2bPreviewForm sgf = new SendG2bPreviewForm();
					treeView_Load(sgf.treeView1, log);
					sgf.treeView1.ExpandAll();
					sgf.ShowDialog();
					switch (sgf.Action)
					{
						case SendG2bPreviewFormActions.Send:
							ret = lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg("CC513C",
											  "NECA", cube.Company.BasicData.EORI, delegatorId, "", data.declaration.Oid,
												View, Application, data, AESMessageGenerator.SerializeToCC515_513);
							break;
						// Here cancelling the preview only breaks out of the switch, so ret stays
						// null and the "not accepted" message is still shown before false is
						// returned.
						case SendG2bPreviewFormActions.None:
							//cist izlaz bez slanja	
							break;
					};
				};
			}
			// As with IE515, a successful send pulls the reply for the returned DocUuid at once.
			if (ret != null && ret.DocUuid != Guid.Empty)
			{
				lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_sel<AESEXPHeader>("NECA", ret.DocUuid, View, Application);
			}
			else
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MessageIsNotAccepted"));
				return false; //cist izlaz bez slanja
			}

			return true; //poslano
		}

		/// <summary>
		/// Shared pipeline for dialog-driven messages whose data type derives from AESEXPData:
		/// stamp the sender, serialize, validate, preview, and send on the user's choice. The
		/// serializer delegate decides the XML layout, and messtype names both the schema and the
		/// message type.
		/// </summary>
		private void iedlg_Accepting_func<T>(T data, string messtype, Func<string, T, string, string, MemoryStream> serializator) where T : lit.Module.BusinessObjects.AES.AESEXPData
		{
			lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			var declaration = data.declaration;
			var delegatorId = GetDelegatorId(data.declaration.Exporter, data.declaration.Declarant, data.declaration.Representative, cube.Company);
			// This generic path stamps the company EORI as the sender, while the 514 and 583
			// variants stamp the company NatId.
			data.MessageSender = cube.Company.BasicData.EORI;
			using (MemoryStream log = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg(messtype, delegatorId,
											 data.declaration.Oid.ToString(), data, serializator))
			{
				// Validation and preview share one stream here instead of serializing twice, so
				// the stream position has to be reset between the two readers.
				string validationResult = new AESMessageShemaValidator().check(messtype, log);
				if (!String.IsNullOrWhiteSpace(validationResult))
				{
					var sf = new ShowXmlValidationResults(validationResult);
					sf.ShowDialog();
					return; //prekid
				}

				// Rewinds the stream so XmlDocument.Load in treeView_Load reads from the first
				// byte, whatever position validation left behind.
				log.Seek(0, SeekOrigin.Begin);
				SendG2bPreviewForm sgf = new SendG2bPreviewForm();
				treeView_Load(sgf.treeView1, log);
				sgf.treeView1.ExpandAll();
				sgf.ShowDialog();
				switch (sgf.Action)
				{
					case SendG2bPreviewFormActions.Send:
						//	sendmessage
						lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg(messtype,
												  "NECA", cube.Company.BasicData.EORI,
												   data.declaration.Oid, View, Application,
												   data, serializator);
						break;

					default:
						break;
				}
			};
		}
		/// <summary>
		/// IE514 copy of the shared pipeline, typed to AESIE514Data so the matching serializer
		/// signature applies.
		/// </summary>
		private void iedlg_Accepting_func514(lit.Module.BusinessObjects.AES.AESIE514Data data, string messtype, Func<string, lit.Module.BusinessObjects.AES.AESIE514Data, string, string, MemoryStream> serializator)
		{
			lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			var declaration = data.declaration;
			var delegatorId = GetDelegatorId(data.declaration.Exporter, data.declaration.Declarant, data.declaration.Representative, cube.Company);
			// The sender is stamped with the company NatId, unlike the generic path's EORI.
			data.MessageSender = cube.Company.BasicData.NatId;
			using (MemoryStream log = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg(messtype, delegatorId,
											 data.declaration.Oid.ToString(), data, serializator))
			{
				string validationResult = new AESMessageShemaValidator().check(messtype, log);
				if (!String.IsNullOrWhiteSpace(validationResult))
				{
					var sf = new ShowXmlValidationResults(validationResult);
					sf.ShowDialog();
					return; //prekid
				}

				// Same rewind as in the generic pipeline, needed because the validator and the
				// tree loader read the same stream.
				log.Seek(0, SeekOrigin.Begin);
				SendG2bPreviewForm sgf = new SendG2bPreviewForm();
				treeView_Load(sgf.treeView1, log);
				sgf.treeView1.ExpandAll();
				sgf.ShowDialog();
				switch (sgf.Action)
				{
					case SendG2bPreviewFormActions.Send:
						//	sendmessage
						lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg(messtype,
												  "NECA", cube.Company.BasicData.EORI,
												   data.declaration.Oid, View, Application,
												   data, serializator);
						break;

					default:
						break;
				}
			};
		}
		/// <summary>
		/// IE583 copy of the shared pipeline, typed to AESIE583Data; the steps and exit points
		/// match the IE514 version.
		/// </summary>
		private void iedlg_Accepting_func583(lit.Module.BusinessObjects.AES.AESIE583Data data, string messtype, Func<string, lit.Module.BusinessObjects.AES.AESIE583Data, string, string, MemoryStream> serializator)
		{
			lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			var declaration = data.declaration;
			var delegatorId = GetDelegatorId(data.declaration.Exporter, data.declaration.Declarant, data.declaration.Representative, cube.Company);
			data.MessageSender = cube.Company.BasicData.NatId;
			using (MemoryStream log = lit.Module.Controllers.InteractiveXafCustomsG2BClient.serialize_msg(messtype, delegatorId,
											 data.declaration.Oid.ToString(), data, serializator))
			{
				string validationResult = new AESMessageShemaValidator().check(messtype, log);
				if (!String.IsNullOrWhiteSpace(validationResult))
				{
					var sf = new ShowXmlValidationResults(validationResult);
					sf.ShowDialog();
					return; //prekid
				}

				// Rewinds after validation so the preview tree gets the whole document.
				log.Seek(0, SeekOrigin.Begin);
				SendG2bPreviewForm sgf = new SendG2bPreviewForm();
				treeView_Load(sgf.treeView1, log);
				sgf.treeView1.ExpandAll();
				sgf.ShowDialog();
				switch (sgf.Action)
				{
					case SendG2bPreviewFormActions.Send:
						//	sendmessage
						lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg(messtype,
												  "NECA", cube.Company.BasicData.EORI,
												   data.declaration.Oid, View, Application,
												   data, serializator);
						break;

					default:
						break;
				}
			};
		}




		/// <summary>
		/// Turns serialized message XML into a preview tree. ChildNodes[1] is used as the root
		/// source because the serializer output starts with an XML declaration node at index 0. The
		/// top tree node takes the document element's name, and the recursion adds that element's
		/// children under it.
		/// </summary>
		private void treeView_Load(System.Windows.Forms.TreeView tv, MemoryStream memoryStream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(memoryStream);
			XmlNode rootXmlNode = doc.ChildNodes[1];
			// Clearing first matters because the code below reads Nodes[0] as the root it just
			// added.
			tv.Nodes.Clear();
			tv.Nodes.Add(new System.Windows.Forms.TreeNode(doc.DocumentElement.Name));
			System.Windows.Forms.TreeNode rootTreeNode = tv.Nodes[0];
			AddNode(rootXmlNode, rootTreeNode);

		}
		/// <summary>
		/// Depth-first copy of the XML into TreeNodes. Every node first gets a tree node labelled
		/// with its Name, and a node without children then replaces its label with its InnerText.
		/// For example, &lt;LRN&gt;ABC&lt;/LRN&gt; becomes a node "LRN" with one child whose
		/// "#text" label is replaced by "ABC".
		/// </summary>
		private void AddNode(XmlNode inXmlNode, System.Windows.Forms.TreeNode inTreeNode)
		{
			if (inXmlNode.HasChildNodes)
			{

				XmlNodeList nodeList = inXmlNode.ChildNodes;
				for (int i = 0; i <= nodeList.Count - 1; i++)
				{
					XmlNode xNode = inXmlNode.ChildNodes[i];
					inTreeNode.Nodes.Add(new System.Windows.Forms.TreeNode(xNode.Name));
					// Nodes[i] is the node just added, because each tree node starts empty and
					// receives children in the same order as the XML child list.
					System.Windows.Forms.TreeNode tNode = inTreeNode.Nodes[i];
					AddNode(xNode, tNode);
				}
			}
			else
			{

				inTreeNode.Text = inXmlNode.InnerText;
			}
		}

		/// <summary>
		/// Entry point of the send action. It needs exactly one selected declaration, loads it into
		/// a new object space, and dispatches on the chosen item Id. IE515 and IE513 run
		/// synchronously, while IE514 and IE583 fill e.ShowViewParameters so XAF opens their dialog
		/// after this handler returns.
		/// </summary>
		private void send_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
		{
			bool cont = true;
			// A count other than one, including zero, shows "ActionIsAlowedOnlyForOneObject" and
			// sets cont to false, so the switch below is skipped.
			if (e.SelectedObjects.Count != 1)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
				cont = false;
			}
			else if (e.SelectedObjects.Count == 0)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
				cont = false;
			}

			// The declaration is fetched into this separate space so the message objects built
			// below do not change objects in the list view's space.
			IObjectSpace decspace = Application.CreateObjectSpace(typeof(AESEXPHeader));
			if (cont)
			{
				switch (e.SelectedChoiceActionItem.Id)
				{
					case "IE515":
						// The IE515/IE513 data object is created with new rather than through an
						// object space, so it only carries values for serialization; the
						// declaration it points to lives in decspace.
						lit.Module.BusinessObjects.AES.AESIE513_515Data ie515data = new lit.Module.BusinessObjects.AES.AESIE513_515Data();
						lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
						ie515data.MessageSender = cube.Company.BasicData.NatId;
						ie515data.declaration = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)decspace.GetObject((e.SelectedObjects[0]));
						// The boolean result is stored in cont but not read afterwards; user
						// feedback already happened inside send_IE515.
						cont = send_IE515(ie515data);
						break;
					case "IE513":
						lit.Module.BusinessObjects.AES.AESIE513_515Data ie513data = new lit.Module.BusinessObjects.AES.AESIE513_515Data();
						lit.Module.BusinessObjects.CurrentUserBusinessEnvironment cubea = litModule.CurrentUserBusinessEnvironmentObject;
						ie513data.MessageSender = cubea.Company.BasicData.NatId;
						ie513data.declaration = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)decspace.GetObject((e.SelectedObjects[0]));
						cont = send_IE513(ie513data);
						break;
					case "IE514":
						var ie514decl = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)decspace.GetObject((e.SelectedObjects[0]));
						// Passing e lets the dialog method set ShowViewParameters on this same
						// execution, which is how the modal popup gets shown.
						send_ie514dlg(e, ie514decl);
						break;

					case "IE583":
						var ie583decl = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)decspace.GetObject((e.SelectedObjects[0]));
						send_ie583dlg(e, ie583decl);
						break;


					default:
						// Any unknown item Id just shows its caption and Id in a message box.
						DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
						break;
				}//end switch
			}//end cont
		}
		/// <summary>
		/// Receive action: pulls customs replies either for the selected declarations or for all,
		/// applies each one to its declaration, then refreshes the list. The refresh is needed
		/// because ApplyMessage commits in separate object spaces that this view does not track.
		/// </summary>
		private void recv_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
		{
			ProgressNotifier prn;
			switch (e.SelectedChoiceActionItem.Id)
			{
				case "RECV_SEL":
					Tracing.Tracer.LogText(String.Format("Starting to receive messages"));
					if (e.SelectedObjects.Count == 0)
					{
						DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
						return;
					}
					// Declaration Oids, not LRNs, are collected as lookup keys, because sent
					// messages carry the declaration Oid as their correlation id; the LRN is only
					// written to the trace log.
					List<System.Guid> lrns = new List<Guid>();
					foreach (object ob in e.SelectedObjects)
					{
						var ha = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)base.ObjectSpace.GetObject(ob);
						lrns.Add(ha.Oid);
						Tracing.Tracer.LogText(String.Format("LRN: {0}", ha.LRN));
					}
					// Replies are applied oldest first by PreparedOn. With the >= rank rule in
					// ApplyMessage, the later of two equal-rank messages ends up as the status.
					foreach (lit.Module.BusinessObjects.CustomsG2BMessages rcvdmsg in lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_sel("NECA.HR", lrns.ToArray(), View, Application).OrderBy(x => x.PreparedOn))
					{
						ApplyMessage(rcvdmsg);
					}
					this.View.RefreshDataSource();

					break;

				case "RECV_ALL":
					// The notifier goes to recv_all, which reports progress while it fetches every
					// pending message.
					prn = new ProgressNotifier();
					foreach (lit.Module.BusinessObjects.CustomsG2BMessages rcvdmsg in lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_all("NECA.HR", View, Application, prn))
					{
						ApplyMessage(rcvdmsg);
					}
					this.View.RefreshDataSource();
					break;


				default:
					DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
					break;
			}

		}
		/// <summary>
		/// Commits the view's object space and refreshes the popup view after the user accepts the
		/// attachment dialog.
		/// </summary>
		private void addAttachedDocument_Execute(object sender, DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventArgs e)
		{

			this.ObjectSpace.CommitChanges();
			e.PopupWindowView.Refresh();
		}

		/// <summary>
		/// Builds the attachment popup in its own object space: the current header is reloaded
		/// there and a new attached document is linked to it. When the current object is not an
		/// export header, no view is assigned to the popup.
		/// </summary>
		private void addAttachedDocument_CustomizePopupWindowParams(object sender, DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventArgs e)
		{
			IObjectSpace newObjectSpace = Application.CreateObjectSpace(View.ObjectTypeInfo.Type);
			var headerObject = newObjectSpace.GetObject(View.CurrentObject) as lit.Module.BusinessObjects.AES.EXP.AESEXPHeader;
			lit.Module.BusinessObjects.AES.EXP.AESEXPAttachedDocument adc = null;
			if (headerObject != null)
			{
				adc = newObjectSpace.CreateObject<lit.Module.BusinessObjects.AES.EXP.AESEXPAttachedDocument>();
				adc.Header = headerObject;
			}
			if (adc != null)
			{
				var adoks = Application.CreateDetailView(newObjectSpace, adc);
				adoks.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
				e.View = adoks;
			};
		}

		/// <summary>
		/// Applies the item generation to the header shown in the detail view; the changes stay in
		/// that view's session until the user saves.
		/// </summary>
		private void genItems_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			lit.Module.BusinessObjects.AES.EXP.AESEXPHeader itemdata = (lit.Module.BusinessObjects.AES.EXP.AESEXPHeader)e.CurrentObject;
			genItems_Single(itemdata);
		}
		/// <summary>
		/// Rebuilds the goods shipment items from all invoice lines. Each invoice line is mapped to
		/// a goods shipment item, unreferenced items are removed, and amounts, masses, supporting
		/// documents and descriptions are then recomputed from the mapped lines before the items
		/// are numbered and the header totals are recalculated.
		/// </summary>
		private void genItems_Single(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader itemdata)
		{
			// Totals recalculation is suspended during the bulk edit and turned back on with an
			// explicit UpdateTotals at the end, so the totals are computed once from the final
			// state.
			itemdata.SkipUpdateTotals = true;
			if (itemdata.GoodsShipment.Header == null)
			{
				itemdata.GoodsShipment.Header = itemdata;
			};
			// avgsis is the live collection, so items added later in the loop are also candidates
			// for matching by later invoice lines.
			XPCollection<lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem> avgsis = itemdata.GoodsShipment.GoodsShipmentItem;
			var reldict = new Dictionary<lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem, lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem>();
			List<AESEXPGoodsShipmentItem> usedgsi = new List<AESEXPGoodsShipmentItem>();
			// Obsolete header-level documents and references are deleted before the items are
			// rebuilt; the Write*_Single calls near the end put current ones back.
			itemdata.DeleteObsoleteTransportDocument_Single();
			itemdata.DeleteObsoletePreviousDocument_Single();
			itemdata.DeleteObsoleteSupportingDocument_Single();
			itemdata.DeleteObsoleteAdditionalReference_Single();
			itemdata.DeleteObsoleteAdditionalInformation_Single();
			// usedgsi reserves the items already linked to OwnItem lines, so shared matching for
			// other lines never picks an item that belongs to one line.
			foreach (lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem usng in itemdata.Invoice.SelectMany(x => x.InvoiceLine).Where(x => x.OwnItem == true))
			{
				usedgsi.Add(usng.GoodsShipmentItem);
			};
			foreach (lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem invitem in itemdata.Invoice.SelectMany(x => x.InvoiceLine))
			{
				lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem q;
				// The key holds the line's classification: origin, preference flag, commodity
				// code, two TARIC and two national additional codes, quota and Meursing code.
				// IsEqual compares only origin, preference and commodity; FillAndReturnGsi copies
				// the key, adding any additional codes the item lacks.
				var src = new gsicomp(invitem.CountryOfOrigin, invitem.HasPreferentialOrigin, invitem.CommodityCode,
					invitem.TARICAddCode1, invitem.TARICAddCode2, invitem.NatAddCode1, invitem.NatAddCode2,
					invitem.QuotaOrderNumber, invitem.MeursingCode);

				// A line keeps its current item when that item still matches its key. Otherwise an
				// OwnItem line refills its own reserved item, and other lines look for the first
				// matching unreserved item.
				if (invitem.GoodsShipmentItem == null || !src.IsEqual(invitem.GoodsShipmentItem))
				{
					if (invitem.OwnItem)
					{
						if (invitem.GoodsShipmentItem != null && usedgsi.Contains(invitem.GoodsShipmentItem))
						{
							q = src.FillAndReturnGsi(invitem.GoodsShipmentItem);
						}
						else
						{
							q = null;
						}
					}
					else
					{
						q = avgsis.Where(x => src.IsEqual(x) && !usedgsi.Contains(x)).FirstOrDefault();
					};
					// No usable item was found, so a new one is created in the header's session,
					// filled from the key and attached to the shipment. An OwnItem line also
					// reserves the new item so no other line can share it.
					if (q == null)
					{
						q = src.FillAndReturnGsi(new lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem(itemdata.Session));
						itemdata.GoodsShipment.GoodsShipmentItem.Add(q);
						if (q.GoodsShipment == null) { q.GoodsShipment = itemdata.GoodsShipment; };
						if (q.GoodsShipment.Header == null) { q.GoodsShipment.Header = itemdata; };
						if (invitem.OwnItem) { usedgsi.Add(q); };
					}

					// reldict ends up with exactly one entry for every invoice line, pointing to
					// the item that line will feed.
					reldict.Add(invitem, q);
				}
				else
				{
					reldict.Add(invitem, invitem.GoodsShipmentItem);
				}
			}
			//ukloni sve gsi koje se ne referenciraju u stavkama
			if (itemdata.Invoice.Count > 0)
			{
				// Items no line points to are removed, but only when the header has invoices; with
				// no invoices, the existing items are left untouched.
				var referencedgsi = reldict.Select(x => x.Value).Distinct().ToList();
				foreach (AESEXPGoodsShipmentItem ddif in itemdata.GoodsShipment.GoodsShipmentItem.Where(x => !referencedgsi.Contains(x)).ToList())
				{
					itemdata.GoodsShipment.GoodsShipmentItem.Remove(ddif);
				}

			}
			foreach (KeyValuePair<lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem, lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem> relitem in reldict)
			{
				// The invoice line's link is written back to the chosen item, and the item takes
				// its supplementary unit from the line; with several lines per item, the last line
				// processed sets the unit.
				relitem.Key.GoodsShipmentItem = relitem.Value;
				relitem.Value.SupplementaryUnitsMeasurementUnit = relitem.Key.suc;
			};
			Array glz = reldict.Select(x => x.Value).Distinct().ToArray();
			// Totals are zeroed for every referenced item before summing, so running generation
			// twice does not double the values.
			foreach (AESEXPGoodsShipmentItem ze in glz) { ze.GrossMass = 0; ze.NetMass = 0; ze.ItemAmountInvoiced = 0; ze.SupplementaryUnits = 0; };

			foreach (KeyValuePair<lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem, lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem> relitem in reldict)
			{
				// Items shared by several lines sum them: two lines with gross mass 10 and 5 give
				// an item gross mass of 15, and amounts invoiced and supplementary units add up
				// the same way.
				relitem.Value.GrossMass += relitem.Key.GrossMass;
				relitem.Value.NetMass += relitem.Key.NetMass;
				relitem.Value.ItemAmountInvoiced += relitem.Key.TaxExclusiveAmount;
				relitem.Value.SupplementaryUnits += relitem.Key.QuantityInSU;
			};
			itemdata.InvoicedAmount = itemdata.GoodsShipment.GoodsShipmentItem.Sum(v => v.ItemAmountInvoiced);
			// The shipment's gross mass comes from the invoice headers, not from the items summed
			// above, so it can differ from the item totals.
			itemdata.GoodsShipment.GrossMass = (decimal)(itemdata.Invoice.Sum(v => v.GrossMass));
			foreach (KeyValuePair<lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem, lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem> relitem in reldict)
			{
				var inv = relitem.Key.Invoice;
				if (!String.IsNullOrEmpty((inv.DocumentType?.Code)))
				{

					// The reference number is the invoice ID, a slash, and the issue date as
					// zero-padded day.month.year with dots; the item gets such a document only
					// once for each type and reference.
					var refnum = inv.ID + "/" + inv.IssueDate.ToString("dd.MM.yyyy");
					if (relitem.Value.SupportingDocument.Where(x => x.Type.Code == inv.DocumentType.Code && x.ReferenceNumber == refnum).Count() == 0)
					{
						var addit = new AESEXPGoodsShipmentItemSupportingDocument(relitem.Value.Session);

						// The document type is looked up by code; if no reference-data row has
						// that code, the new document is never added to the item.
						var rd = addit.Session.FindObject<RDSupportingDocumentType>(CriteriaOperator.Parse("Code=?", inv.DocumentType.Code));
						if (rd != null)
						{
							relitem.Value.SupportingDocument.Add(addit);
							addit.Type = rd;
							addit.ReferenceNumber = refnum;

						};
					}
				}
				// Proof-of-origin documents go on items whose line claims preferential origin, or
				// on every line when the invoice says the proof covers all items.
				if (relitem.Key.HasPreferentialOrigin || inv.ProofOfOriginOnAllItems)
				{
					if (!String.IsNullOrEmpty(inv.ProofOfOriginDocumentType?.Code))
					{

						if (relitem.Value.SupportingDocument.Where(x => x.Type.Code == inv.ProofOfOriginDocumentType.Code && x.ReferenceNumber == inv.ProofOfOriginID).Count() == 0)
						{
							var addit = new AESEXPGoodsShipmentItemSupportingDocument(relitem.Value.Session);

							var rd = addit.Session.FindObject<RDSupportingDocumentType>(CriteriaOperator.Parse("Code=?", inv.ProofOfOriginDocumentType.Code));
							if (rd != null)
							{
								relitem.Value.SupportingDocument.Add(addit);
								addit.Type = rd;
								addit.ReferenceNumber = inv.ProofOfOriginID;
							}
						}
					}
				}
			}
			// Collects each item's distinct trimmed line descriptions in first-seen order; for
			// example, lines "Shirts", " Shirts " and "Socks" give "Shirts, Socks".
			var gddo = new Dictionary<AESEXPGoodsShipmentItem, List<string>>();
			foreach (KeyValuePair<lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem, lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem> relitem in reldict)
			{
				if (!gddo.ContainsKey(relitem.Value))
				{
					gddo.Add(relitem.Value, new List<string>());
				};
				string desc = relitem.Key.Description.Trim();
				if (!gddo[relitem.Value].Contains(desc))
				{ gddo[relitem.Value].Add(desc); };
			};
			foreach (KeyValuePair<AESEXPGoodsShipmentItem, List<string>> d9107 in gddo)
			{
				d9107.Key.DescriptionOfGoods = string.Join(", ", d9107.Value);
			};
			// Items are renumbered 1, 2, 3… in collection order, so removed items leave no gaps.
			int sateby = 1;
			foreach (AESEXPGoodsShipmentItem gsci in itemdata.GoodsShipment.GoodsShipmentItem)
			{
				gsci.DeclarationGoodsItemNumber = sateby;
				sateby++;
			}
			itemdata.DivideAddictionsAndDeductions();
			// The header-level packages and documents are written out again, and obsolete packages
			// are deleted after packages are written.
			foreach (AESEXPPackaging package in itemdata.Packaging) { itemdata.WritePackage_Single(package); };
			itemdata.DeleteObsoletePackages_Single();
			foreach (AESEXPTransportDocument packdoc in itemdata.TransportDocument) { itemdata.WriteTransportDocument_Single(packdoc); };
			foreach (AESEXPPreviousDocument packdoc in itemdata.PreviousDocument) { itemdata.WritePreviousDocument_Single(packdoc); };
			foreach (AESEXPSupportingDocument packdoc in itemdata.SupportingDocument) { itemdata.WriteSupportingDocument_Single(packdoc); };
			foreach (AESEXPAdditionalReference packdoc in itemdata.AdditionalReference) { itemdata.WriteAdditionalReference_Single(packdoc); };
			foreach (AESEXPAdditionalInformation packdoc in itemdata.AdditionalInformation) { itemdata.WriteAdditionalInformation_Single(packdoc); };
			// Each item is saved into the session explicitly before totals are recalculated.
			foreach (AESEXPGoodsShipmentItem g in itemdata.GoodsShipment.GoodsShipmentItem) { g.Save(); }
			itemdata.SkipUpdateTotals = false;
			itemdata.UpdateTotals();
		}

		/// <summary>
		/// Opens the TARIC measures dialog for the current goods shipment item, prefilled with its
		/// commodity code, destination country and current codes. If the user confirms, the item's
		/// TARIC codes, national codes, additional references and certificate documents are synced
		/// to the dialog's selection.
		/// </summary>
		private void showTARICMeasures_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			var item = (lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem)View.CurrentObject;
			string gnc;
			string cty;
			string pref;
			string quota;
			List<string> tarAddCod;
			List<string> natAddCod;
			List<string> cert;
			// Certificates with these codes are kept as supporting documents, while every
			// other code is kept as an additional reference. Each sync removes those no longer
			// chosen and adds the newly chosen by that split.
			string[] certinsuppdoc = { "2010", "9001", "9010", "9100" };
			if (item != null)
			{
				gnc = item.CommodityCode?.CommodityCode ?? "";
				// The item's destination country wins; the shipment's destination country is the
				// fallback, then an empty string.
				cty = item.CountryOfDestination?.a2Code ?? item.GoodsShipment.CountryOfDestination?.a2Code ?? "";
				pref = "";
				tarAddCod = item.TARICAdditionalCode.Where(x => x?.Code != null).Select(x => x.Code.Code).ToList();
				natAddCod = item.NationalAdditionalCode.Where(x => x?.Code != null).Select(x => x.Code.Code).ToList();
				// The certificate list merges additional reference codes with the codes of
				// supporting documents in the certinsuppdoc set, without duplicates, so the dialog
				// sees one combined list.
				cert = item.AdditionalReference.Where(x => x?.Code != null).Select(x => x.Code.Code)
					.Concat(item.SupportingDocument.Where(x => x?.Type != null && certinsuppdoc.Contains(x.Type.Code)).Select(x => x.Type.Code)).Distinct().ToList();
				quota = "";
			}
			else
			{
				gnc = "";
				cty = "";
				pref = "";
				quota = "";
				tarAddCod = new List<string>();
				natAddCod = new List<string>();
				cert = new List<string>();
			}
			// With no current item the dialog still opens with empty filters, but nothing is
			// written back afterwards.
			TARICMeasureForm tmf = new TARICMeasureForm(this.ObjectSpace);
			tmf.Text = $"{gnc} / {cty} / {pref}";
			tmf.gnc = gnc; tmf.cty = cty; tmf.pref = pref; tmf.taraddcod = tarAddCod; tmf.nataddcod = natAddCod;
			// The measure query is dated now and set to outbound trade.
			tmf.quota = quota; tmf.cert = cert; tmf.vsd = DateTime.Now; tmf.tmc = lit.Module.BusinessObjects.TradeDirection.Outbound;
			tmf.FillData();
			tmf.ShowDialog();
			if (tmf.isSelected && item != null)
			{
				tarAddCod = tmf.taraddcod;
				// Codes the user deselected are deleted as objects first; the next pass also drops
				// entries with a null code from the collection.
				foreach (lit.Module.BusinessObjects.AES.EXP.AESEXPTARICAdditionalCode ta in item.TARICAdditionalCode.Where(x => x.Code != null && !tarAddCod.Contains(x.Code.Code)).ToList())
				{
					ta.Delete();
				}
				foreach (lit.Module.BusinessObjects.AES.EXP.AESEXPTARICAdditionalCode ta in item.TARICAdditionalCode.Where(x => x.Code == null || !tarAddCod.Contains(x.Code.Code)).ToList())
				{
					item.TARICAdditionalCode.Remove(ta);
				}
				// Every remaining entry has a non-null code here, because the pass above removed
				// the null ones.
				var itaraddcod = item.TARICAdditionalCode.Select(x => x.Code.Code).ToList();
				foreach (string code in tarAddCod.Where(x => !itaraddcod.Contains(x)))
				{
					var ta = new lit.Module.BusinessObjects.AES.EXP.AESEXPTARICAdditionalCode(item.Session);
					// Reference codes are fetched by the code string as key; a code with no
					// matching row is skipped instead of adding an empty entry.
					ta.Code = (TARICAdditionalCode)(item.Session.GetObjectByKey(typeof(TARICAdditionalCode), code));
					if (ta.Code != null) { item.TARICAdditionalCode.Add(ta); }
				}

				natAddCod = tmf.nataddcod;
				// National codes are only removed from the collection here, not deleted as objects
				// the way deselected TARIC codes are.
				foreach (lit.Module.BusinessObjects.AES.EXP.AESEXPNationalAdditionalCode na in item.NationalAdditionalCode.Where(x => x.Code == null || !natAddCod.Contains(x.Code.Code)).ToList())
				{
					item.NationalAdditionalCode.Remove(na);
				}
				var inataddcod = item.NationalAdditionalCode.Select(x => x.Code.Code).ToList();
				foreach (string code in natAddCod.Where(x => !inataddcod.Contains(x)))
				{
					var na = new lit.Module.BusinessObjects.AES.EXP.AESEXPNationalAdditionalCode(item.Session);
					na.Code = (lit.Module.BusinessObjects.RDNationalAdditionalCode)(item.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDNationalAdditionalCode), code));
					if (na.Code != null) { item.NationalAdditionalCode.Add(na); }
				}

				cert = tmf.cert;
				// Additional references are removed if they have no code, were deselected, or use
				// a code from the certinsuppdoc set; the last case sends those codes to the
				// supporting-document side.
				foreach (AESEXPAdditionalReference ar in item.AdditionalReference.Where(x => x.Code == null || !cert.Contains(x.Code.Code) || certinsuppdoc.Contains(x.Code.Code)).ToList())
				{
					item.AdditionalReference.Remove(ar);
				}
				var icert = item.AdditionalReference.Select(x => x.Code.Code).ToList();
				foreach (string code in cert.Where(x => !icert.Contains(x) && !certinsuppdoc.Contains(x)))
				{
					var ar = new AESEXPAdditionalReference(item.Session);
					ar.Code = (lit.Module.BusinessObjects.RDAdditionalReference)(item.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDAdditionalReference), code));
					// New references created by this sync get the fixed reference number "BB".
					ar.ReferenceNumber = "BB";
					if (ar.Code != null) { item.AdditionalReference.Add(ar); }
				}
				// Because && binds tighter than ||, this removes documents with no type, plus
				// certinsuppdoc-type documents the user deselected; other document types are left
				// alone.
				foreach (AESEXPGoodsShipmentItemSupportingDocument sd in item.SupportingDocument.Where(x => x.Type == null || certinsuppdoc.Contains(x.Type.Code) && !cert.Contains(x.Type.Code)).ToList())
				{
					item.SupportingDocument.Remove(sd);
				}
				var idoccert = item.SupportingDocument.Select(x => x.Type.Code).ToList();
				// Only chosen codes from the certinsuppdoc set that the item does not already have
				// become new supporting documents, also with reference "BB".
				foreach (string code in cert.Where(x => !idoccert.Contains(x) && certinsuppdoc.Contains(x)))
				{
					var sd = new AESEXPGoodsShipmentItemSupportingDocument(item.Session);
					sd.Type = (RDSupportingDocumentType)(item.Session.GetObjectByKey(typeof(RDSupportingDocumentType), code));
					sd.ReferenceNumber = "BB";
					if (sd.Type != null) { item.SupportingDocument.Add(sd); }
				}
			}
		}

		/// <summary>
		/// Value key describing an invoice line's classification, used to find or fill a goods
		/// shipment item that can take that line.
		/// </summary>
		private struct gsicomp
		{
			lit.Module.BusinessObjects.Country ctyorig;
			bool haspreforig;
			TARICGoodsNomenclature gdnomecode;
			TARICAdditionalCode TARICAddCode1;
			TARICAdditionalCode TARICAddCode2;
			RDNationalAdditionalCode NatAddCode1;
			RDNationalAdditionalCode NatAddCode2;
			string QuotaOrderNumber;
			string MeursingCode;
			/// <summary>
			/// Short form with just origin, preference and commodity; all additional codes, quota
			/// and Meursing code are left null.
			/// </summary>
			public gsicomp(Country ctyorig, bool haspreforig, TARICGoodsNomenclature gdnomecode)
			{
				this.ctyorig = ctyorig; this.haspreforig = haspreforig; this.gdnomecode = gdnomecode;
				this.TARICAddCode1 = null; this.TARICAddCode2 = null; this.NatAddCode1 = null; this.NatAddCode2 = null;
				this.QuotaOrderNumber = null; this.MeursingCode = null;
			}
			public gsicomp(Country ctyorig, bool haspreforig, TARICGoodsNomenclature gdnomecode,
				TARICAdditionalCode TARICAddCode1, TARICAdditionalCode TARICAddCode2,
				RDNationalAdditionalCode NatAddCode1, RDNationalAdditionalCode NatAddCode2, string QuotaOrderNumber, string MeursingCode)
				: this(ctyorig, haspreforig, gdnomecode)
			{
				this.ctyorig = ctyorig;
				this.haspreforig = haspreforig;
				this.gdnomecode = gdnomecode;
				this.TARICAddCode1 = TARICAddCode1;
				this.TARICAddCode2 = TARICAddCode2;
				this.NatAddCode1 = NatAddCode1;
				this.NatAddCode2 = NatAddCode2;
				this.QuotaOrderNumber = QuotaOrderNumber;
				this.MeursingCode = MeursingCode;
			}
			/// <summary>
			/// Null country or commodity in the key matches any item; a non-null key value needs
			/// the item's value to be set and equal. The preference flag must always match; for
			/// example, a key with country X, no preference and commodity C matches an item with X,
			/// false and C whatever its additional codes are.
			/// </summary>
			public bool IsEqual(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem gsi)
			{
				var vNatAddCode1 = (gsi.NationalAdditionalCode.Count > 0) ? (gsi.NationalAdditionalCode[0].Code) : (null);
				var vNatAddCode2 = (gsi.NationalAdditionalCode.Count > 1) ? (gsi.NationalAdditionalCode[1].Code) : (null);
				var vTAddCode1 = (gsi.TARICAdditionalCode.Count > 0) ? (gsi.TARICAdditionalCode[0].Code) : (null);
				var vTAddCode2 = (gsi.TARICAdditionalCode.Count > 1) ? (gsi.TARICAdditionalCode[1].Code) : (null);
				return (ctyorig == null || ((gsi.CountryOfOrigin == null) ? (false) : (ctyorig == gsi.CountryOfOrigin)))
					&& (haspreforig == gsi.HasPreferentialOrigin)
					&& (gdnomecode == null || ((gsi.CommodityCode == null) ? (false) : (gdnomecode == gsi.CommodityCode)));
			}
			/// <summary>
			/// Copies the key into an item, leaving its country and commodity as they are where the
			/// key has null. Each non-null additional code is added only if the item lacks an entry
			/// with that code, so refilling the same item does not duplicate codes.
			/// </summary>
			public lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem FillAndReturnGsi(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem gsi)
			{
				// Copying the fields into locals lets the LINQ lambdas below use them; lambdas in
				// a struct instance method cannot capture this.
				var _NatAddCode1 = NatAddCode1; var _NatAddCode2 = NatAddCode2; var _TARICAddCode1 = TARICAddCode1; var _TARICAddCode2 = TARICAddCode2;
				if (ctyorig != null) { gsi.CountryOfOrigin = ctyorig; }
				gsi.HasPreferentialOrigin = haspreforig;
				if (gdnomecode != null) { gsi.CommodityCode = gdnomecode; }
				if (_TARICAddCode1 != null)
				{
					if (gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode1).Count() == 0) { var ta = new lit.Module.BusinessObjects.AES.EXP.AESEXPTARICAdditionalCode(gsi.Session); ta.Code = _TARICAddCode1; gsi.TARICAdditionalCode.Add(ta); }
				};
				if (_TARICAddCode2 != null)
				{
					if (gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode2).Count() == 0) { var ta = new lit.Module.BusinessObjects.AES.EXP.AESEXPTARICAdditionalCode(gsi.Session); ta.Code = _TARICAddCode2; gsi.TARICAdditionalCode.Add(ta); }
				};
				if (_NatAddCode1 != null)
				{
					if (gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode1).Count() == 0) { var ta = new lit.Module.BusinessObjects.AES.EXP.AESEXPNationalAdditionalCode(gsi.Session); ta.Code = _NatAddCode1; gsi.NationalAdditionalCode.Add(ta); }
				};
				if (_NatAddCode2 != null)
				{
					if (gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode2).Count() == 0) { var ta = new lit.Module.BusinessObjects.AES.EXP.AESEXPNationalAdditionalCode(gsi.Session); ta.Code = _NatAddCode2; gsi.NationalAdditionalCode.Add(ta); }
				};

				return gsi;
			}
		}

		/// <summary>
		/// Applies one received message to its declaration: always records it as LastMessage, and
		/// moves the status only if the new message type ranks at least as high as the current
		/// status. A CC528C reply also fills in a missing MRN. Declarations it cannot trace through
		/// the correlation chain are left unchanged.
		/// </summary>
		private void ApplyMessage(CustomsG2BMessages rcvdmsg)
		{
			//redoslijed poruka po tijeku
			Dictionary<string, int> evorder = new Dictionary<string, int> {
					{"IE599", 8},
					{"IE551", 7},
					{"IE583", 6},{"IE582", 6},{"IE531", 6},{"IE529", 6},
					{"IE561", 4},{"IE556", 4},{"IE560", 4},{"IE509", 4},{"IE504", 4},
					{"IE528", 3},
					{"IE515", 1},{"IE513", 1},{"IE514", 1},{"IE511", 1},{"PR100", 1}
			};
			// Two object spaces are used; only declspace is committed, so every change must go
			// through objects loaded in it.
			IObjectSpace cmsgspace = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
			IObjectSpace declspace = Application.CreateObjectSpace(typeof(AESEXPHeader));
			CustomsG2BMessages docmsg = null;
			AESEXPHeader decl = null;
			String statcd = "";
			String newevent = "";
			// Step one of the chain: the reply's CorId is the DocUuid of the message that was
			// sent; step two turns that message's CorId into the declaration Oid.
			docmsg = (CustomsG2BMessages)cmsgspace.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
			if (docmsg != null)
			{
				decl = (AESEXPHeader)declspace.FindObject(typeof(AESEXPHeader), CriteriaOperator.Parse("Oid=?", docmsg.CorId));

			}
			if (decl != null)
			{
				// A declaration without a status gets a new one in its own session, so the status
				// is committed with the declaration.
				if (decl.CustomsStatus == null) { decl.CustomsStatus = new lit.Module.BusinessObjects.CustomsStatus(decl.Session); };
				statcd = decl.CustomsStatus.StatusCode ?? "";
				var newstatcd = (CustomsG2BMessages)declspace.GetObject(rcvdmsg);
				newevent = (newstatcd.Type == null) ? "" : newstatcd.Type.Name;
				decl.CustomsStatus.LastMessage = newstatcd;
				// Unknown status codes and message types rank 0. For example, status IE528 (3)
				// with an incoming IE529 (6) moves to IE529; an incoming IE515 (1) only updates
				// LastMessage.
				int fnd = (evorder.ContainsKey(statcd)) ? evorder[statcd] : 0;
				int found = (evorder.ContainsKey(newevent)) ? evorder[newevent] : 0;
				// Status IE599 is never replaced by this rank rule, even by another IE599.
				if (!((statcd == "IE599")) && (found >= fnd))
				{
					decl.CustomsStatus.StatusCode = newevent;
					decl.CustomsStatus.ActiveMessage = newstatcd;
					decl.CustomsStatus.StatusTime = newstatcd.PreparedOn;
				};
				// The CC528C body is parsed for MRN and LRN; the MRN is taken only when the LRN
				// matches and no MRN is set, and then the status is also set to this message,
				// whatever its rank.
				if (newstatcd.Type != null && newstatcd.Type.DocType == "CC528C-MSG.ECS")
				{
					var cc528data = (lit.Module.BusinessObjects.AES.AESIE528Data)AESMessageProcessor.processG2BMessage("CC528C-MSG.ECS", newstatcd.MessageXml);
					if (decl.LRN == cc528data.LRN && String.IsNullOrWhiteSpace(decl.MRN))
					{
						decl.MRN = cc528data.MRN;
						decl.CustomsStatus.StatusCode = newevent;
						decl.CustomsStatus.ActiveMessage = newstatcd;
						decl.CustomsStatus.StatusTime = newstatcd.PreparedOn;
					}
				};
				declspace.CommitChanges();
			}
		}

		/// <summary>
		/// Shows the CC529C reply for the selected declaration as a report preview. It follows both
		/// correlation steps: messages sent for the declaration, then replies to each of them. The
		/// first CC529C found is used; if there is none, nothing is shown.
		/// </summary>
		private void ShowCC529C(DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			IObjectSpace dsp = Application.CreateObjectSpace(typeof(AESEXPHeader));
			AESEXPHeader decl = (AESEXPHeader)dsp.GetObject(e.SelectedObjects[0]);
			// The declaration was loaded in the first space and stays usable after the variable is
			// pointed at a new space for the message queries.
			dsp = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
			byte[] ccstatus519 = null;
			foreach (lit.Module.BusinessObjects.CustomsG2BMessages newstatcd in
							dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
								decl.Oid)))
			{
				foreach (lit.Module.BusinessObjects.CustomsG2BMessages corr_newstatcd in
						dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
							newstatcd.DocUuid)))
				{
					// Once a message is found, the check at the start of each inner loop stops
					// scanning replies for the remaining sent messages.
					if (ccstatus519 != null) { break; }
					if (corr_newstatcd.Type != null && corr_newstatcd.Type.DocType == "CC529C-MSG.ECS")
					{
						ccstatus519 = corr_newstatcd.Message;
						break;
					}
				}
			}
			if (ccstatus519 != null)
			{
				CC529AAVisualisation mElementFull1 = new CC529AAVisualisation();
				mElementFull1.DataSource = CreateData529(ccstatus519);
				ReportPrintTool tool = new ReportPrintTool(mElementFull1);
				tool.ShowPreview();
			};

		}

		/// <summary>
		/// Same two-step lookup and preview as ShowCC529C, but for the first CC599C reply.
		/// </summary>
		private void ShowCC599C(DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			IObjectSpace dsp = Application.CreateObjectSpace(typeof(AESEXPHeader));
			AESEXPHeader decl = (AESEXPHeader)dsp.GetObject(e.SelectedObjects[0]);
			dsp = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
			byte[] ccstatus519 = null;
			foreach (lit.Module.BusinessObjects.CustomsG2BMessages newstatcd in
							dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
								decl.Oid)))
			{
				foreach (lit.Module.BusinessObjects.CustomsG2BMessages corr_newstatcd in
						dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
							newstatcd.DocUuid)))
				{
					if (ccstatus519 != null) { break; }
					if (corr_newstatcd.Type != null && corr_newstatcd.Type.DocType == "CC599C-MSG.ECS")
					{
						ccstatus519 = corr_newstatcd.Message;
						break;
					}
				}
			}
			if (ccstatus519 != null)
			{
				CC599CVisualiser.CC599CVisualisation mElementFull1 = new CC599CVisualiser.CC599CVisualisation();
				mElementFull1.DataSource = CreateData599(ccstatus519);
				ReportPrintTool tool = new ReportPrintTool(mElementFull1);
				tool.ShowPreview();
			};

		}
		/// <summary>
		/// Unlike the single-message viewers, this collects every CC493H15A reply to every sent
		/// message for the declaration and passes them all to one report.
		/// </summary>
		private void ShowIE493(DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			IObjectSpace dsp = Application.CreateObjectSpace(typeof(AESEXPHeader));
			AESEXPHeader decl = (AESEXPHeader)dsp.GetObject(e.SelectedObjects[0]);
			dsp = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
			List<byte[]> ccstatus493 = new List<byte[]>();

			foreach (lit.Module.BusinessObjects.CustomsG2BMessages newstatcd in
							dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
								decl.Oid)))
			{
				foreach (lit.Module.BusinessObjects.CustomsG2BMessages corr_newstatcd in
						dsp.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?",
							newstatcd.DocUuid)))
				{
					if (corr_newstatcd.Type != null && corr_newstatcd.Type.DocType == "CC493H15A-MSG.HRAIS2")
					{
						ccstatus493.Add(corr_newstatcd.Message);
					}
				}
			}
			if (ccstatus493.Count > 0)
			{
				cc493Visualiser.CC493H15AVisualisation mElementFull1 = new cc493Visualiser.CC493H15AVisualisation();
				mElementFull1.DataSource = CreateData493(ccstatus493);
				ReportPrintTool tool = new ReportPrintTool(mElementFull1);
				tool.ShowPreview();
			};

		}



		/// <summary>
		/// Decodes the stored bytes as UTF-8 and wraps the single parsed message in a list, the
		/// form the report's DataSource is given.
		/// </summary>
		private List<CC529CType> CreateData529(byte[] data)
		{
			List<CC529CType> ret = new List<CC529CType>();
			UTF8Encoding xenco = new UTF8Encoding(false);
			var mess = xenco.GetString(data);
			ret.Add(dser529(mess));
			return ret;
		}

		private List<lit.Module.BusinessObjects.G2B.AES.CC599CType> CreateData599(byte[] data)
		{
			List<lit.Module.BusinessObjects.G2B.AES.CC599CType> ret = new List<lit.Module.BusinessObjects.G2B.AES.CC599CType>();
			UTF8Encoding xenco = new UTF8Encoding(false);
			var mess = xenco.GetString(data);
			ret.Add(dser599(mess));
			return ret;
		}


		/// <summary>
		/// Builds one parsed record for each stored message, in the order the lookup found them.
		/// </summary>
		private List<CC493H15A> CreateData493(List<byte[]> data)
		{
			List<CC493H15A> ret = new List<CC493H15A>();
			UTF8Encoding xenco = new UTF8Encoding(false);
			foreach (var rec in data)
			{
				var mess = xenco.GetString(rec);
				ret.Add(dser493(mess));
			}
			return ret;
		}

		/// <summary>
		/// Parses CC529C XML with XmlSerializer; malformed XML makes Deserialize throw, and the
		/// exception reaches the caller unchanged.
		/// </summary>
		private static CC529CType dser529(string xml)
		{
			try
			{
				var seria = new System.Xml.Serialization.XmlSerializer(typeof(CC529CType));

				using (var s = GenerateStreamFromString(xml))
				{
					var statusmsg = (CC529CType)seria.Deserialize(s);
					var q = statusmsg.correlationIdentifier;
					return statusmsg;
				}


			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Same XmlSerializer parse for CC599C; any deserialization failure propagates to the
		/// viewer action.
		/// </summary>
		private static lit.Module.BusinessObjects.G2B.AES.CC599CType dser599(string xml)
		{
			try
			{
				var seria = new System.Xml.Serialization.XmlSerializer(typeof(lit.Module.BusinessObjects.G2B.AES.CC599CType));

				using (var s = GenerateStreamFromString(xml))
				{
					var statusmsg = (lit.Module.BusinessObjects.G2B.AES.CC599CType)seria.Deserialize(s);
					var q = statusmsg.correlationIdentifier;
					return statusmsg;
				}


			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Parses one CC493H15A message; a failure stops the whole report build, because
		/// CreateData493 does not catch it.
		/// </summary>
		private static CC493H15A dser493(string xml)
		{
			try
			{
				var seria = new System.Xml.Serialization.XmlSerializer(typeof(CC493H15A));

				using (var s = GenerateStreamFromString(xml))
				{
					var pregl = (CC493H15A)seria.Deserialize(s);
					var q = pregl.TechnicalHeader.CorrelationIdentifier;
					return pregl;
				}


			}
			catch (Exception)
			{
				throw;
			}

		}

		/// <summary>
		/// Writes the string into a MemoryStream through a StreamWriter's default UTF-8 encoding,
		/// flushes it, and rewinds to position 0 so the deserializer reads from the start. The
		/// writer is not disposed, because disposing it would close the stream being returned.
		/// </summary>
		private static System.IO.Stream GenerateStreamFromString(string s)
		{
			MemoryStream stream = new MemoryStream();
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(s);
			writer.Flush();
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Routes the IE529 and IE599 items of the viewer action; any other Id does nothing.
		/// </summary>
		private void viewCC529C_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
		{
			switch (e.SelectedChoiceActionItem.Id)
			{
				case "IE529":
					ShowCC529C(e);
					break;
				case "IE599":
					ShowCC599C(e);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Works out the delegator id passed when serializing outgoing messages. Whatever branch
		/// applies, the result is normalized to an empty string or a trimmed id.
		/// </summary>
		private static string GetDelegatorId(Party Exporter, Party Declarant, Party Representative, OurCompany MessageSender)
		{
			string[] LocalDeclarantHR = { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
			String ret = "";
			bool segments = false;
			try
			{
				if (!segments)
				{
					ret = "";
				}
				else if (Representative == null)
				{
					ret = "";
				}
				else if (!String.IsNullOrWhiteSpace(Declarant.EORI) && (Declarant.EORI.Substring(0, 2) != "HR"))
				{
					ret = "";
				}
				else if (!String.IsNullOrWhiteSpace(Exporter.EORI) && LocalDeclarantHR.Contains(Exporter.EORI.Trim()))
				{
					ret = "";
				}
				else if (Exporter.EORI != MessageSender.BasicData.EORI)
				{
					ret = (Exporter.DelegatorIdIsNatId) ? (Exporter.NatId) : (Exporter.EORI);
				}

				// A null or empty result becomes "", and any other value is trimmed, so callers
				// never get null.
				if (string.IsNullOrEmpty(ret))
				{
					ret = "";
				}
				else
				{
					ret = ret.Trim();
				}
				return ret;
			}
			catch (Exception ex)
			{
				throw new Exception($"{"DelegatorId nije moguće kreirati."} {ex.Message}");
			}
		}

		/// <summary>
		/// Invoice-line version of the measures dialog: prefills from the line's commodity code,
		/// the buyer's country, its two TARIC and two national code slots and its quota. On confirm
		/// it writes back the quota and up to two codes of each kind.
		/// </summary>
		private void showTARICMeasuresInvoiceitem1_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e)
		{
			var item = (lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem)View.CurrentObject;
			string gnc;
			string cty;
			string pref;
			string quota;
			List<string> tarAddCod = new List<string>();
			List<string> natAddCod = new List<string>();
			if (item != null)
			{
				gnc = item.CommodityCode?.CommodityCode ?? "";
				// The country filter comes from the buyer party's country, not from any
				// destination field on the line.
				cty = item.Invoice?.BuyerCustomerParty?.Country?.a2Code ?? "";
				if (item.TARICAddCode1 != null) { tarAddCod.Add(item.TARICAddCode1.Code); };
				if (item.TARICAddCode2 != null) { tarAddCod.Add(item.TARICAddCode2.Code); };
				if (item.NatAddCode1 != null) { natAddCod.Add(item.NatAddCode1.Code); };
				if (item.NatAddCode2 != null) { natAddCod.Add(item.NatAddCode2.Code); };
				quota = item.QuotaOrderNumber;
				pref = "";
			}
			else
			{
				gnc = "";
				cty = "";
				pref = "";
				quota = "";
				tarAddCod = new List<string>();
				natAddCod = new List<string>();
			}
			TARICMeasureForm tmf = new TARICMeasureForm(this.ObjectSpace);
			tmf.Text = $"{gnc} / {cty} / {pref}";
			tmf.gnc = gnc; tmf.cty = cty; tmf.pref = pref; tmf.taraddcod = tarAddCod; tmf.nataddcod = natAddCod;
			// Invoice lines carry no certificates, so the dialog gets an empty certificate list
			// and its selection is not read back.
			tmf.quota = quota; tmf.cert = new List<string>(); tmf.vsd = DateTime.Now; tmf.tmc = lit.Module.BusinessObjects.TradeDirection.Outbound;
			tmf.FillData();
			tmf.ShowDialog();
			if (tmf.isSelected && item != null)
			{
				quota = tmf.quota;
				// The quota is copied back even when the user left it blank in the dialog.
				item.QuotaOrderNumber = quota;
				tarAddCod = tmf.taraddcod;
				// Only the first two selected codes fill slots 1 and 2. A slot keeps its old value
				// when fewer codes are chosen or a code has no matching row; for example, choosing
				// one TARIC code replaces slot 1 and leaves slot 2 as it was.
				if (tarAddCod.Count > 0)
				{
					var tr0 = (TARICAdditionalCode)(item.Session.GetObjectByKey(typeof(TARICAdditionalCode), tarAddCod[0]));
					if (tr0 != null) { item.TARICAddCode1 = tr0; }
				};
				if (tarAddCod.Count > 1)
				{
					var tr1 = (TARICAdditionalCode)(item.Session.GetObjectByKey(typeof(TARICAdditionalCode), tarAddCod[1]));
					if (tr1 != null) { item.TARICAddCode2 = tr1; }
				};
				natAddCod = tmf.nataddcod;
				if (natAddCod.Count > 0)
				{
					var na0 = (lit.Module.BusinessObjects.RDNationalAdditionalCode)(item.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDNationalAdditionalCode), natAddCod[0]));
					if (na0 != null) { item.NatAddCode1 = na0; }
				};
				if (natAddCod.Count > 1)
				{
					var na1 = (lit.Module.BusinessObjects.RDNationalAdditionalCode)(item.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDNationalAdditionalCode), natAddCod[1]));
					if (na1 != null) { item.NatAddCode2 = na1; }
				};
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Declares the seven actions and their choice items. Send and IE529 need a single selected
		/// header in a list view, and send also requires a non-empty Declarant on every target and
		/// asks for confirmation. genItems appears only in header detail views, and the two "Mjere"
		/// actions share CtrlM but target different object types, so each shows only in views of
		/// its own type.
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
			this.viewCC529C = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
			this.genItems = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			this.showTARICMeasures = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			this.showTARICMeasuresInvoiceitem = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
			this.addAttachedDocument = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
			// 
			// viewCC529C
			// 
			this.viewCC529C.Caption = "IE529";
			this.viewCC529C.Category = "G2B";
			this.viewCC529C.ConfirmationMessage = null;
			this.viewCC529C.Id = "viewCC529C";
			this.viewCC529C.ImageName = "eye";
			choiceActionItem1.Caption = "ie529";
			choiceActionItem1.Id = "IE529";
			choiceActionItem1.ImageName = null;
			choiceActionItem1.Shortcut = null;
			choiceActionItem1.ToolTip = null;
			choiceActionItem2.Caption = "ie599";
			choiceActionItem2.Id = "IE599";
			choiceActionItem2.ImageName = null;
			choiceActionItem2.Shortcut = null;
			choiceActionItem2.ToolTip = null;
			this.viewCC529C.Items.Add(choiceActionItem1);
			this.viewCC529C.Items.Add(choiceActionItem2);
			this.viewCC529C.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.viewCC529C.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
			this.viewCC529C.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.viewCC529C.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
			this.viewCC529C.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.viewCC529C.ToolTip = null;
			this.viewCC529C.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.viewCC529C.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.viewCC529C_Execute);
			// 
			// send
			// 
			this.send.Caption = "Šalji";
			this.send.Category = "G2B";
			this.send.ConfirmationMessage = "Da li ste sigurni ?";
			this.send.Id = "sendAESEXPmsg";
			this.send.ImageName = "G2B_send-mail_plane";
			choiceActionItem3.Caption = "IE515 -Export Declaration ";
			choiceActionItem3.Id = "IE515";
			choiceActionItem3.ImageName = "G2B_IE515_send-mail_plane";
			choiceActionItem3.Shortcut = null;
			choiceActionItem3.ToolTip = null;
			choiceActionItem4.Caption = "IE513 - Export Declaration Amendment Request ";
			choiceActionItem4.Id = "IE513";
			choiceActionItem4.ImageName = "G2B_IE513_send-mail_plane";
			choiceActionItem4.Shortcut = null;
			choiceActionItem4.ToolTip = null;
			choiceActionItem5.BeginGroup = true;
			choiceActionItem5.Caption = "IE514 - Invalidation Request";
			choiceActionItem5.Id = "IE514";
			choiceActionItem5.ImageName = "G2B_IE514_send-mail_plane";
			choiceActionItem5.Shortcut = null;
			choiceActionItem5.ToolTip = null;
			choiceActionItem6.BeginGroup = true;
			choiceActionItem6.Caption = "IE583";
			choiceActionItem6.Id = "IE583";
			choiceActionItem6.ImageName = "G2B_IE583_send-mail_plane";
			choiceActionItem6.Shortcut = null;
			choiceActionItem6.ToolTip = null;
			this.send.Items.Add(choiceActionItem3);
			this.send.Items.Add(choiceActionItem4);
			this.send.Items.Add(choiceActionItem5);
			this.send.Items.Add(choiceActionItem6);
			this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
			this.send.ShowItemsOnClick = true;
			this.send.Tag = "!IsNullOrEmpty(Declarant)";
			this.send.TargetObjectsCriteria = "!IsNullOrEmpty(Declarant)";
			this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
			this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
			this.send.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.send.ToolTip = "Pošalji podatke carinskoj administraciji";
			this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.send.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.send_Execute);
			// 
			// recv
			// 
			this.recv.Caption = "Preuzmi";
			this.recv.Category = "G2B";
			this.recv.ConfirmationMessage = "da li ste sigurni ?";
			this.recv.Id = "recvAESEXPmsg";
			this.recv.ImageName = "G2B_receive-mail";
			choiceActionItem7.Caption = "za odabrane";
			choiceActionItem7.Id = "RECV_SEL";
			choiceActionItem7.ImageName = null;
			choiceActionItem7.Shortcut = null;
			choiceActionItem7.ToolTip = null;
			choiceActionItem8.Caption = "za sve";
			choiceActionItem8.Id = "RECV_ALL";
			choiceActionItem8.ImageName = null;
			choiceActionItem8.Shortcut = null;
			choiceActionItem8.ToolTip = null;
			this.recv.Items.Add(choiceActionItem7);
			this.recv.Items.Add(choiceActionItem8);
			this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
			this.recv.ShowItemsOnClick = true;
			this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
			this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
			this.recv.ToolTip = "Preuzmi podatke od carinske administracije";
			this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
			this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
			// 
			// genItems
			// 
			this.genItems.Caption = "Kreiraj/Osvježi stavke";
			this.genItems.Category = "Processing";
			this.genItems.ConfirmationMessage = null;
			this.genItems.Id = "genAESEXPItems";
			this.genItems.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
			this.genItems.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
			this.genItems.ToolTip = "Create or refresh GoodsShipmenta and  GoodsShipmentItems";
			this.genItems.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
			this.genItems.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.genItems_Execute);
			// 
			// showTARICMeasures
			// 
			this.showTARICMeasures.Caption = "Mjere";
			this.showTARICMeasures.Category = "Processing";
			this.showTARICMeasures.ConfirmationMessage = null;
			this.showTARICMeasures.Id = "AESEXPshowTARICMeasures";
			this.showTARICMeasures.QuickAccess = true;
			this.showTARICMeasures.Shortcut = "CtrlM";
			this.showTARICMeasures.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem);
			this.showTARICMeasures.ToolTip = "Pokaži TARIC mjere";
			this.showTARICMeasures.TypeOfView = typeof(DevExpress.ExpressApp.View);
			this.showTARICMeasures.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showTARICMeasures_Execute);
			// 
			// showTARICMeasuresInvoiceitem
			// 
			this.showTARICMeasuresInvoiceitem.Caption = "Mjere";
			this.showTARICMeasuresInvoiceitem.Category = "Processing";
			this.showTARICMeasuresInvoiceitem.ConfirmationMessage = null;
			this.showTARICMeasuresInvoiceitem.Id = "showTARICMeasuresAESEXPInvoiceitem";
			this.showTARICMeasuresInvoiceitem.QuickAccess = true;
			this.showTARICMeasuresInvoiceitem.Shortcut = "CtrlM";
			this.showTARICMeasuresInvoiceitem.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPInvoiceItem);
			this.showTARICMeasuresInvoiceitem.ToolTip = "Pokaži TARIC mjere";
			this.showTARICMeasuresInvoiceitem.TypeOfView = typeof(DevExpress.ExpressApp.View);
			this.showTARICMeasuresInvoiceitem.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showTARICMeasuresInvoiceitem1_Execute);
			// 
			// addAttachedDocument
			// 
			this.addAttachedDocument.AcceptButtonCaption = "Priloži";
			this.addAttachedDocument.CancelButtonCaption = null;
			this.addAttachedDocument.Caption = "Priloži dokument";
			this.addAttachedDocument.Category = "G2B";
			this.addAttachedDocument.ConfirmationMessage = null;
			this.addAttachedDocument.Id = "addAESEXPAttachedDocument";
			this.addAttachedDocument.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPHeader);
			this.addAttachedDocument.ToolTip = null;
			this.addAttachedDocument.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.addAttachedDocument_CustomizePopupWindowParams);
			this.addAttachedDocument.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.addAttachedDocument_Execute);
			// 
			// WinAESEXPController
			// 
			this.Actions.Add(this.viewCC529C);
			this.Actions.Add(this.send);
			this.Actions.Add(this.recv);
			this.Actions.Add(this.genItems);
			this.Actions.Add(this.showTARICMeasures);
			this.Actions.Add(this.showTARICMeasuresInvoiceitem);
			this.Actions.Add(this.addAttachedDocument);
		}
	}
}
