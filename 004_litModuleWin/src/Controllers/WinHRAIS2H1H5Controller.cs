/*
 * Runs the customs-declaration header screens: it sends outbound messages for one selected header,
 * pulls replies and folds them into the header's status and official tax calculation, rebuilds
 * goods-shipment items from invoice lines, and lets users pick TARIC measures for an item. IE413,
 * IE414, IE423, IE432 and IE446 first create a data object in a fresh object space, commit it and
 * open it as a modal detail view whose DialogController Accepting handler does the sending, while
 * IE415 is sent directly. Each received message goes to ApplyMessage, which ranks message types to
 * decide whether the header status moves. The send action stays disabled while the view's object
 * space holds unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using cc429Visualiser;
using cc493Visualiser;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using DevExpress.XtraBars; //za RibbonGalleryBarItem
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.G2B.HRAIS2;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
using CC429H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A;
using CC493H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A;
using lit.Module.Controllers;
using lit.Module.Generators;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;

namespace lit.Module.Win.Controllers {
	public partial class WinHRAIS2H1H5Controller : ViewController {
		private const bool MessageSenderIsEORI = false;

		/// <summary>
		/// InitializeComponent builds the seven actions and hooks their Execute handlers to the
		/// methods below; without it none of those handlers is ever reached.
		/// </summary>
		public WinHRAIS2H1H5Controller() {
			InitializeComponent();
		}

		/// <summary>
		/// Subscribes to ModifiedChanged before the first UpdateActionState so the send action
		/// reflects the current edit state at once and then follows every later change.
		/// </summary>
		protected override void OnActivated() {
			base.OnActivated();
			// Must be paired with the unsubscribe in OnDeactivated; otherwise the controller would
			// keep reacting to the object space of a view it no longer serves.
			ObjectSpace.ModifiedChanged += ObjectSpace_ModifiedChanged;
		
			// ModifiedChanged fires only on a change, so this call sets the initial state for a
			// view that opens already modified or clean.
			UpdateActionState();
			// In a detail view the standard delete action is switched off; Active is a keyed list
			// and any key set to false deactivates the action, so the key string is only a label
			// that other code can clear.
			if(View is DetailView) {
				DeleteObjectsViewController deleteController = Frame.GetController<DeleteObjectsViewController>();
				if(deleteController != null) {
					deleteController.DeleteAction.Active.SetItemValue("DeleteOnlyFromListView", false);
				}
			}
		}
		protected override void OnViewControlsCreated() {
			base.OnViewControlsCreated();
		}
		protected override void OnDeactivated() {
			base.OnDeactivated();
			// Removes the handler added in OnActivated so the old object space no longer calls
			// back into this controller.
			ObjectSpace.ModifiedChanged -= ObjectSpace_ModifiedChanged;
		}
		void ObjectSpace_ModifiedChanged(object sender, EventArgs e) {
			UpdateActionState();
		}
		/// <summary>
		/// Enabled is a keyed boolean list: the send action is usable only while the object space
		/// has no unsaved edits, so a user must save or cancel before any message is built. Virtual
		/// so a subclass can add further keys.
		/// </summary>
		protected virtual void UpdateActionState() {
			send.Enabled["ObjectSpaceIsModified"] = !ObjectSpace.IsModified;
		}
		/// <summary>
		/// Builds the action's tooltip text from its caption and enabled state, for example a
		/// disabled action captioned Pošalji gets "Pošalji disabled".
		/// </summary>
		private void sendtog2b_CustomGetTotalTooltip(object sender, CustomGetTotalTooltipEventArgs e) {
			e.Tooltip = (bool)((ActionBase)sender).Enabled ? ((ActionBase)sender).Caption + " enabled" : ((ActionBase)sender).Caption + " disabled";
		}

		/// <summary>
		/// Choice actions and bar edit items keep their look; only plain bar buttons get a red
		/// caption colour, and any other control type is left as it is.
		/// </summary>
		private void g2b_CustomizeControl(object sender, CustomizeControlEventArgs e) {
			if(e.Control is SingleChoiceAction || e.Control is BarEditItem)
				return;
			if(e.Control is BarButtonItem)
				((BarButtonItem)e.Control).ItemAppearance.Normal.ForeColor = Color.Red;
		}
		/// <summary>
		/// Runs when the IE413 dialog is accepted. The dialog's object space is committed first so
		/// the user's edits are stored before the message is built from them; the data is then
		/// serialized as CC413H15A, shown as a tree, and sent only if the preview form returns
		/// Send.
		/// </summary>
		private void ie413dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e) {

			((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
			// CurrentObject is the IE413_415Data that send_ie413dlg created and opened in this
			// dialog.
			IE413_415Data Data = (IE413_415Data)e.AcceptActionArgs.CurrentObject;
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			// The delegator id depends on the header's importer, declarant and representative and
			// on the current company; see GetDelegatorId for when it comes back empty.
			var MessageSenderId = GetDelegatorId(Data.declaration.Importer,
								       Data.declaration.Declarant,
								       Data.declaration.Representative,
								       bc.Company);
			Data.MessageSender = GetMessageSender();
			// The stream is disposed when the preview closes; sending serializes again inside
			// send_msg using the same serializer delegate.
			using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<IE413_415Data>("CC413H15A", MessageSenderId,
						       Data.declaration.Oid.ToString(), Data,
						       HRAIS2H1H5MessageGenerator.SerializeToCC415_413H15A)) {

				//ovo ispod je auto show sline forme
				Forms.SendG2bPreviewForm SendG2bPreviewForm1 = new Forms.SendG2bPreviewForm();

				// The tree is built from the same bytes that would be sent, so the user previews
				// exactly the serialized message.
				treeView_Load(SendG2bPreviewForm1.treeView1, memoryStream);
				SendG2bPreviewForm1.treeView1.ExpandAll();
				SendG2bPreviewForm1.ShowDialog();

				// None closes the preview with nothing sent; only Send reaches the client call.
				switch(SendG2bPreviewForm1.Action) {
					case SendG2bPreviewFormActions.None:
						break;

					case SendG2bPreviewFormActions.Send: {
						InteractiveXafCustomsG2BClient.send_msg<IE413_415Data>("CC413H15A", "NAIA2", bc.Company.BasicData.EORI,
										       MessageSenderId, "", Data.declaration.Oid, View, Application,
										       Data, HRAIS2H1H5MessageGenerator.SerializeToCC415_413H15A);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Opens the IE413 dialog for a header. Checks run in a fixed order, declarant present,
		/// declarant identifier present, MRN assigned, and each failure shows a localized message
		/// and returns before ShowViewParameters is touched, so no dialog opens.
		/// </summary>
		private void send_ie413dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2H1H5Header data) {

			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			if (data.Declarant == null) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "UndefinedDeclarantContactPerson"));
				return;
			}
			// Which identifier is required depends on DelegatorIdIsNatId: with the flag false a
			// blank EORI fails even if NatId is set; with it true a blank NatId fails even if EORI
			// is set.
			if ((!data.Declarant.DelegatorIdIsNatId && string.IsNullOrWhiteSpace(data.Declarant.EORI)) ||
			    (data.Declarant.DelegatorIdIsNatId && string.IsNullOrWhiteSpace(data.Declarant.NatId))) {
				XtraMessageBox.Show(UserLookAndFeel.Default, 
					CaptionHelper.GetLocalizedText("Messages","UndefinedDeclarant"));
				return;
			}
			// An amendment is only built for a header that already carries an MRN; a blank or
			// whitespace MRN stops here.
			if (string.IsNullOrWhiteSpace(data.MRN)) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}

			// A separate object space keeps the dialog's data apart from the list view's, so
			// cancelling the dialog does not leave changes in the list's object space.
			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(IE413_415Data));
			var IE413 = objectSpace.CreateObject<lit.Module.BusinessObjects.IE413_415Data>();

			IE413.AmmendmentCode = null;
			IE413.Remarks = "";
			// GetObject brings the header into the new object space; a persistent reference must
			// point to an object of the same session as the referring object.
			IE413.declaration = objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5Header>(data);
			IE413.MessageSender = GetMessageSender();
			// Committing before the dialog opens stores the IE413_415Data row even if the user
			// later cancels.
			objectSpace.CommitChanges();
			// The detail view opens as a modal popup; the DialogController supplies the accept and
			// cancel buttons and its Accepting event carries the send logic.
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, IE413);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie413dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Runs when the IE414 dialog is accepted: commits the dialog's edits, serializes
		/// CC414H15A, schema-checks it, and only when the check passes shows the preview and sends
		/// on user choice.
		/// </summary>
		private void ie414dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e) {

			((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
			IE414Data dataobject = (IE414Data)e.AcceptActionArgs.CurrentObject;
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			var MessageSenderId = GetDelegatorId(dataobject.declaration.Importer,
								       dataobject.declaration.Declarant,
								       dataobject.declaration.Representative,
								       bc.Company);
			// MessageSender is the current company's NatId, set on the data object before
			// serialization so the message carries it.
			dataobject.MessageSender = GetMessageSender();

			using(MemoryStream stream = InteractiveXafCustomsG2BClient.serialize_msg<IE414Data>("CC414H15A", MessageSenderId,
										dataobject.declaration.Oid.ToString(), dataobject,
										HRAIS2H1H5MessageGenerator.SerializeToCC414H15A)) {

				// check returns error text; null, empty or whitespace means the XML passed,
				// anything else is shown to the user and ends the handler before any preview.
				var validator = new HRAIS2H1H5MessageShemaValidator();
				string msgerr = validator.check("CC414H15A", stream);
				if (!string.IsNullOrWhiteSpace(msgerr)) {
					Forms.ShowXmlValidationResults ShowCC415H15AXmlValidationResult = new Forms.ShowXmlValidationResults(msgerr);
					ShowCC415H15AXmlValidationResult.ShowDialog();
					return;
				}
			}

			// A second stream is serialized because the first one was read by the validator and
			// disposed at the end of its using block.
			using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<IE414Data>("CC414H15A", MessageSenderId,
						       dataobject.declaration.Oid.ToString(), dataobject,
						       HRAIS2H1H5MessageGenerator.SerializeToCC414H15A)) {
				//ovo ispod je auto show sline forme
				Forms.SendG2bPreviewForm SendG2bPreviewForm1 = new Forms.SendG2bPreviewForm();

				treeView_Load(SendG2bPreviewForm1.treeView1, memoryStream);
				SendG2bPreviewForm1.treeView1.ExpandAll();

				SendG2bPreviewForm1.ShowDialog();

				switch(SendG2bPreviewForm1.Action) {
					case SendG2bPreviewFormActions.None:
						break;

					case SendG2bPreviewFormActions.Send: {
						InteractiveXafCustomsG2BClient.send_msg<IE414Data>("CC414H15A", "NAIA2",
							bc.Company.BasicData.EORI,
							dataobject.declaration.Oid, View, Application,
							dataobject, HRAIS2H1H5MessageGenerator.SerializeToCC414H15A);
						break;
					}
				}
			}

		}
		/// <summary>
		/// Opens the invalidation dialog. Unlike the IE413 path this one accepts only an EORI for
		/// the declarant, so a declarant known by NatId alone is rejected with UndefinedDeclarant.
		/// </summary>
		private void send_ie414dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2H1H5Header declaration) {

			if (declaration.Declarant == null) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(declaration.Declarant.EORI)) {
				XtraMessageBox.Show(UserLookAndFeel.Default,
					CaptionHelper.GetLocalizedText("Messages","UndefinedDeclarant"));
				return;
			}
			if (string.IsNullOrWhiteSpace(declaration.MRN)) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}

			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(IE414Data));
			var ob = objectSpace.CreateObject<lit.Module.BusinessObjects.IE414Data>();

			// The request time is the local clock when the dialog is created, not when the user
			// accepts it.
			ob.InvalidationRequestDateAndTime = DateTime.Now;
			ob.InvalidationReason = "";
			// The request is marked as started by the declarant; the user may change it in the
			// dialog.
			ob.InvalidationInitiatedByDeclarant = true;
			ob.declaration = objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5Header>(declaration);
			// Committed before the popup shows, so the invalidation row exists whether or not the
			// user accepts.
			objectSpace.CommitChanges();

			e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, ob);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie414dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Opens the financial-information dialog. Here a declarant with either EORI or NatId
		/// passes, regardless of DelegatorIdIsNatId.
		/// </summary>
		private void send_ie423dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2H1H5Header declaration) {

			if (declaration.Declarant == null) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrWhiteSpace(declaration.Declarant.EORI) &&
			    string.IsNullOrWhiteSpace(declaration.Declarant.NatId)) {
				XtraMessageBox.Show(UserLookAndFeel.Default,
					CaptionHelper.GetLocalizedText("Messages","UndefinedDeclarant"));
				return;
			}
			if (string.IsNullOrWhiteSpace(declaration.MRN)) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}
			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(IE423Data));
			var IE423 = objectSpace.CreateObject<lit.Module.BusinessObjects.IE423Data>();

			IE423.declaration = objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5Header>
										(declaration);
			// MRN is copied from the header, and ToArray snapshots the deferred-payment and
			// guarantee objects as they are now; later changes to the header's collections do not
			// alter these arrays.
			IE423.MRN = IE423.declaration.MRN;
			IE423.DeferredPayment =
				IE423.declaration.DeferredPayment.ToArray<HRAIS2H1H5DeferredPayment>();
			IE423.Guarantee =
				IE423.declaration.Guarantee.ToArray<HRAIS2H1H5Guarantee>();

			// Commit stores the new IE423Data with its copied values before the dialog can be
			// cancelled.
			objectSpace.CommitChanges();

			e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, IE423);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie423dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}


		/// <summary>
		/// Runs when the IE423 dialog is accepted, in the same order as the IE414 handler: commit,
		/// serialize CC423H15A, schema-check and stop on errors, then preview and send on the
		/// user's choice.
		/// </summary>
		private void ie423dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e) {
			((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
			IE423Data dataobject = (IE423Data)e.AcceptActionArgs.CurrentObject;
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			var delegatorid = GetDelegatorId(dataobject.declaration.Importer,
							       dataobject.declaration.Declarant,
							       dataobject.declaration.Representative,
							       bc.Company);
			dataobject.MessageSender = GetMessageSender();
			using(MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg<IE423Data>("CC423H15A", delegatorid,
						       dataobject.declaration.Oid.ToString(), dataobject,
						       HRAIS2H1H5MessageGenerator.SerializeToCC423H15A)) {
				// Validation consumes the first stream, which is why a new one is serialized for
				// the preview below.
				var validator = new HRAIS2H1H5MessageShemaValidator();
				string msgerr = validator.check("CC423H15A", ms);
				if (!string.IsNullOrWhiteSpace(msgerr)) {
					Forms.ShowXmlValidationResults ShowCC423H15AXmlValidationResult = new Forms.ShowXmlValidationResults(msgerr);
					ShowCC423H15AXmlValidationResult.ShowDialog();
					return;
				}
			}

			using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<IE423Data>("CC423H15A", dataobject.declaration.Oid.ToString(),
					       delegatorid, dataobject, HRAIS2H1H5MessageGenerator.SerializeToCC423H15A)) {
				//ovo ispod je auto show sline forme
				Forms.SendG2bPreviewForm SendG2bPreviewForm1 = new Forms.SendG2bPreviewForm();

				treeView_Load(SendG2bPreviewForm1.treeView1, memoryStream);
				SendG2bPreviewForm1.treeView1.ExpandAll();
				SendG2bPreviewForm1.ShowDialog();

				switch(SendG2bPreviewForm1.Action) {
					case SendG2bPreviewFormActions.None:
						break;

					case SendG2bPreviewFormActions.Send: {
						InteractiveXafCustomsG2BClient.send_msg<IE423Data>("CC423H15A", "NAIA2", bc.Company.BasicData.EORI,
										       dataobject.declaration.Oid, View, Application,
										       dataobject, HRAIS2H1H5MessageGenerator.SerializeToCC423H15A);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Opens the attached-documents dialog. No declarant or MRN check is made here; MRN and LRN
		/// are copied as they are, even when blank.
		/// </summary>
		private void send_ie446dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2H1H5Header declaration) {

			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(IE446Data));
			var IE446 = objectSpace.CreateObject<lit.Module.BusinessObjects.IE446Data>();

			IE446.declaration = objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5Header>
										(declaration);
			IE446.MRN = IE446.declaration.MRN;
			IE446.LRN = IE446.declaration.LRN;
			IE446.DocumentsAvailable = true;
			// Each attached document of the header is fetched through GetObject so the array holds
			// objects owned by the dialog's object space.
			IE446.AttachedDocuments = IE446.declaration.HRAIS2H1H5AttachedDocument.Select(t =>
				   objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5AttachedDocument>(t)).ToArray();

			// Committed before display, so the IE446Data row is stored even if the dialog is
			// cancelled.
			objectSpace.CommitChanges();

			e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, IE446);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie446dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Sends the IE446 of the dialog as the attached-document list does: upload, then GS001A.
		/// </summary>
		private void ie446dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e) {
			((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
			// The company's NatId is read directly here, the same value GetMessageSender returns
			// for the other messages.
			IE446Data dataobject = (IE446Data)e.AcceptActionArgs.CurrentObject;
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			dataobject.MessageSender = bc.Company.BasicData.NatId;
			// Delegates sending to the attached-document list controller, passing the delegator id
			// computed from the header parties as for the other messages.
			Controllers.HRAIS2.HRAIS2H1H5AttachedDocumentListViewController.Send(dataobject,
				GetDelegatorId(dataobject.declaration.Importer, dataobject.declaration.Declarant, dataobject.declaration.Representative, bc.Company),
				bc, View, Application);
		}

		/// <summary>
		/// Sends a new declaration directly with no dialog, returning true only when the send
		/// produced a message with a non-empty DocUuid. Preconditions, in order: declarant present,
		/// declarant EORI or NatId present, and no MRN yet, since an assigned MRN means the
		/// declaration was already registered. A missing LRN is assigned first; if it is still
		/// blank the method returns false without a message.
		/// </summary>
		private bool send_IE415(IE413_415Data data) {
			if (data.declaration.Declarant == null) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "UndefinedDeclarantContactPerson"));
				return false;
			}
			if (string.IsNullOrWhiteSpace(data.declaration.Declarant.EORI) &&
			    string.IsNullOrWhiteSpace(data.declaration.Declarant.NatId)) {
				XtraMessageBox.Show(UserLookAndFeel.Default,
					CaptionHelper.GetLocalizedText("Messages","UndefinedDeclarant"));
				return false;
			}
			if (!string.IsNullOrWhiteSpace(data.declaration.MRN)) {
				XtraMessageBox.Show(UserLookAndFeel.Default,
					CaptionHelper.GetLocalizedText("Messages","MRNAssigned"));
				return false;
			}
			// Remains null unless the user chooses Send in the preview, which decides the failure
			// message at the end.
			CustomsG2BMessages cusmessage = null;
			// AssignLRN is tried only when the LRN is blank, and the result is checked again below
			// because the call can leave it blank.
			if(string.IsNullOrWhiteSpace(data.declaration.LRN)) {
				data.declaration.AssignLRN();
			}
			if(string.IsNullOrWhiteSpace(data.declaration.LRN)) {
				return false;
			}
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			var delegatorid = GetDelegatorId(data.declaration.Importer,
							       data.declaration.Declarant,
							       data.declaration.Representative,
							       bc.Company);
			// The first serialization exists only for the schema check; an invalid message shows
			// the validation results and returns false before any preview.
			using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<lit.Module.BusinessObjects.IE413_415Data>
							("CC415H15A", delegatorid, data.declaration.Oid.ToString(), data,
							 HRAIS2H1H5MessageGenerator.SerializeToCC415_413H15A)) {
				var validator = new HRAIS2H1H5MessageShemaValidator();
				string msgerr = validator.check("CC415H15A", memoryStream);
				if (!string.IsNullOrWhiteSpace(msgerr)) {
					Forms.ShowXmlValidationResults ShowCC415H15AXmlValidationResult = new Forms.ShowXmlValidationResults(msgerr);
					ShowCC415H15AXmlValidationResult.ShowDialog();
					return false;
				}
			}

			using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg<lit.Module.BusinessObjects.IE413_415Data>
				("CC415H15A", delegatorid, data.declaration.Oid.ToString(), data,
				 HRAIS2H1H5MessageGenerator.SerializeToCC415_413H15A)) {
				//ovo ispod je auto show sline forme
				Forms.SendG2bPreviewForm SendG2bPreviewForm1 = new Forms.SendG2bPreviewForm();

				treeView_Load(SendG2bPreviewForm1.treeView1, ms);
				SendG2bPreviewForm1.treeView1.ExpandAll();
				SendG2bPreviewForm1.ShowDialog();

				// Send stores the returned message record; None returns false quietly, and any
				// other action falls through to the not-accepted message below.
				switch(SendG2bPreviewForm1.Action) {
					case SendG2bPreviewFormActions.Send: {
						cusmessage = InteractiveXafCustomsG2BClient.send_msg<lit.Module.BusinessObjects.IE413_415Data>
											("CC415H15A", "NAIA2", bc.Company.BasicData.EORI,
											 delegatorid,string.Empty,
											 data.declaration.Oid, View, Application,
											 data, HRAIS2H1H5MessageGenerator.SerializeToCC415_413H15A);
						break;
					}

					case SendG2bPreviewFormActions.None:
						return false;
				}
			}

			// A returned record with an empty DocUuid counts as not accepted; otherwise recv_sel
			// polls replies for that document at once so the header can pick up its answer.
			if(cusmessage != null) {
				var docuuid = cusmessage.DocUuid;
				if (docuuid != System.Guid.Empty) {
					InteractiveXafCustomsG2BClient.recv_sel<HRAIS2H1H5Header>("NAIA2", cusmessage.DocUuid, View, Application);
					return true;
				}
			}
			// Reached when send_msg returned null, when the DocUuid was empty, or when the preview
			// ended with an action other than Send or None.
			XtraMessageBox.Show(UserLookAndFeel.Default,
				CaptionHelper.GetLocalizedText("Messages","MessageIsNotAccepted"));
			return false;
		}

		/// <summary>
		/// Reads ChildNodes[1], so the serialized message must start with an XML declaration as
		/// child 0 and have its root element as child 1. The tree root is labelled with the root
		/// element name and filled from that element.
		/// </summary>
		private void treeView_Load(TreeView tv, MemoryStream memoryStream) {
			XmlDocument xmldata = new XmlDocument();
			// Loading reads from the stream's current position, so the stream must be positioned
			// where the XML begins.
			xmldata.Load(memoryStream);
			XmlNode xNode = xmldata.ChildNodes[1];

			tv.Nodes.Clear();
			tv.Nodes.Add(new TreeNode(xmldata.DocumentElement.Name));
			TreeNode tNode = tv.Nodes[0];
			AddNode(xNode, tNode);
		}

		/// <summary>
		/// Recursively mirrors the XML: each child node becomes a tree node named by XmlNode.Name,
		/// and a node without children has its label replaced by its InnerText. For LRN holding the
		/// text ABC, the element gets a child text node, a leaf, so the tree shows LRN with a child
		/// ABC. Attributes are not child nodes and never appear; an empty element ends up with an
		/// empty label.
		/// </summary>
		private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode) {
			if(inXmlNode.HasChildNodes) {
				XmlNodeList nodeList = inXmlNode.ChildNodes;
				for(int i = 0; i <= nodeList.Count - 1; i++) {
					XmlNode xNode = inXmlNode.ChildNodes[i];
					inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
					// Nodes[i] is the node just added because the collection is filled in child
					// order starting from empty.
					TreeNode tNode = inTreeNode.Nodes[i];
					AddNode(xNode, tNode);
				}
			} else {
				inTreeNode.Text = inXmlNode.InnerText;
			}
		}
		/// <summary>
		/// Dispatches the send choice for exactly one selected header; zero or several selections
		/// show a message and nothing is sent. The header is fetched into a fresh object space, and
		/// the branch is chosen by the item Id set on the action's items.
		/// </summary>
		private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			bool mk = true;
			if(e.SelectedObjects.Count > 1) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "ActionIsAlowedOnlyForOneObject"));
				mk = false;
			} else if(e.SelectedObjects.Count == 0) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
				mk = false;
			}
			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
			lit.Module.BusinessObjects.HRAIS2H1H5Header declaration;

			if (mk) {
				switch(e.SelectedChoiceActionItem.Id) {
					case "IE415":
						// IE415 is built as a plain object outside any object space and sent
						// immediately through send_IE415, without the modal dialog the other
						// message types use.
						var ie415 = new lit.Module.BusinessObjects.IE413_415Data();
						CurrentUserBusinessEnvironment ubec = litModule.CurrentUserBusinessEnvironmentObject;
						ie415.MessageSender = GetMessageSender();
						ie415.declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						mk = send_IE415(ie415);
						break;
					case "IE413":

						declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						send_ie413dlg(e, declaration);
						break;
					case "IE414":

						declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						send_ie414dlg(e, declaration);
						break;
					case "IE423":
						declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						send_ie423dlg(e, declaration);
						break;
					case "IE432":
						declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						send_ie432dlg(e, declaration);
						break;
					case "IE446":
						declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)objectSpace.GetObject(e.SelectedObjects[0]);
						send_ie446dlg(e, declaration);
						break;
					// An Id with no branch shows the caption and Id, for example "for All
					// (RECV_ALL)" style text built as "{caption} ({id})".
					default:
						XtraMessageBox.Show(string.Format("{0} ({1})",
								    e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
						break;
				}
			}
		}

		/// <summary>
		/// Opens the presentation-notification dialog. Like IE414 it requires the declarant's EORI
		/// specifically and an assigned MRN; only the LRN is copied onto the new IE432Data.
		/// </summary>
		private void send_ie432dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2H1H5Header declaration) {
			if (declaration.Declarant == null) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
						    "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(declaration.Declarant.EORI)) {
				XtraMessageBox.Show(UserLookAndFeel.Default,
					CaptionHelper.GetLocalizedText("Messages","UndefinedDeclarant"));
				return;
			}
			if (string.IsNullOrWhiteSpace(declaration.MRN)) {
				XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}

			IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(IE432Data));
			var IE432 = objectSpace.CreateObject<lit.Module.BusinessObjects.IE432Data>();

			IE432.declaration = objectSpace.GetObject<lit.Module.BusinessObjects.HRAIS2H1H5Header>(declaration);

			IE432.LRN = IE432.declaration.LRN;

			// Commit stores the IE432Data before the popup opens, so it persists even if the
			// dialog is cancelled.
			objectSpace.CommitChanges();

			e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, IE432);
			e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += ie432dlg_Accepting;
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Runs when the IE432 dialog is accepted: commits the dialog's edits, serializes
		/// CC432H15A, previews it and sends on Send. No schema check runs on this path.
		/// </summary>
		private void ie432dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e) {
			((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
			IE432Data dataobject = (IE432Data)e.AcceptActionArgs.CurrentObject;
			CurrentUserBusinessEnvironment bc = litModule.CurrentUserBusinessEnvironmentObject;
			dataobject.MessageSender = GetMessageSender();

			using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<IE432Data>
					("CC432H15A", dataobject.declaration.Oid.ToString(),
					 string.Empty, dataobject, HRAIS2H1H5MessageGenerator.SerializeToCC432H15A)) {
				//ovo ispod je auto show sline forme
				Forms.SendG2bPreviewForm SendG2bPreviewForm1 = new Forms.SendG2bPreviewForm();

				treeView_Load(SendG2bPreviewForm1.treeView1, memoryStream);
				SendG2bPreviewForm1.treeView1.ExpandAll();
				SendG2bPreviewForm1.ShowDialog();

				switch(SendG2bPreviewForm1.Action) {
					case SendG2bPreviewFormActions.None:
						break;

					case SendG2bPreviewFormActions.Send: {
						InteractiveXafCustomsG2BClient.send_msg<IE432Data>("CC432H15A", "NAIA2", bc.Company.BasicData.EORI,
										       dataobject.declaration.Oid, View, Application,
										       dataobject, HRAIS2H1H5MessageGenerator.SerializeToCC432H15A);
						break;
					}
				}
			}
		}

		/// <summary>
		/// RECV_SEL requires a selection and then leaves the switch to poll replies for the
		/// selected headers; RECV_ALL polls everything, applies the messages in the order returned,
		/// refreshes and returns; any other Id shows its caption and Id.
		/// </summary>
		private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			List<lit.Module.BusinessObjects.CustomsG2BMessages> receivedmsgs = null;
			switch(e.SelectedChoiceActionItem.Id) {
				case "RECV_SEL": {
					Tracing.Tracer.LogText("Starting to receive messages");
					if (e.SelectedObjects.Count == 0) {
						XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages",
								    "NoSelectedObject"));
						return;
					}
					// break, not return, so control continues to the per-selection receive after
					// the switch.
					break;
				}
				case "RECV_ALL": {
					// The progress notifier is handed to recv_all so the client can report
					// progress during a receive that may cover many messages.
					ProgressNotifier pr = new ProgressNotifier();
					receivedmsgs = InteractiveXafCustomsG2BClient.recv_all("NAIA2.HR", View,
						Application, pr);
					foreach (CustomsG2BMessages mesg in receivedmsgs) {
						ApplyMessage(mesg);
					}

					View.RefreshDataSource();

					return;
				}
				default:
					XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption,
							    e.SelectedChoiceActionItem.Id));
					return;
			}

			// Oids of the selected headers are collected so recv_sel can ask for replies to those
			// declarations only.
			var dg = new List<Guid>();

			foreach (object a in e.SelectedObjects) {
				var declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)base.ObjectSpace.GetObject(a);
				dg.Add(declaration.Oid);
				Tracing.Tracer.LogText(string.Format("LRN: {0}", declaration.LRN));
			}

			// A failure while receiving is only logged; receivedmsgs stays null and is replaced by
			// an empty list, so no message is applied but the view still refreshes.
			try {
				receivedmsgs = InteractiveXafCustomsG2BClient.recv_sel("NAIA2.HR", dg.ToArray(), View, Application);
			} catch(Exception ee) {
				Tracing.Tracer.LogError(ee);
			}
			if (receivedmsgs == null) {
				receivedmsgs = new List<CustomsG2BMessages>();
			}
			// Messages are applied oldest first by PreparedOn so the rank rule in ApplyMessage
			// sees them in time order; for example an IE428 prepared before an IE429 is applied
			// before it.
			foreach(CustomsG2BMessages mesg in receivedmsgs.OrderBy(x => x.PreparedOn)) {
				ApplyMessage(mesg);
			}

			View.RefreshDataSource();

		}
		private void WinHRAIS2H1H5Controller_Activated(object sender, EventArgs e) {
		}

		/// <summary>
		/// After the popup is accepted, the view's object space is committed and the popup view
		/// refreshed so the new attached document shows.
		/// </summary>
		private void addAttachedDocument_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
			ObjectSpace.CommitChanges();
			e.PopupWindowView.Refresh();
		}

		/// <summary>
		/// Builds the popup: a new object space, the current header fetched into it and a new
		/// attached document linked to that header, shown in edit mode. If the current object is
		/// not a header, e.View is not assigned.
		/// </summary>
		private void addAttachedDocument_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
			IObjectSpace objectSpace = Application.CreateObjectSpace(View.ObjectTypeInfo.Type);
			HRAIS2H1H5Header CurrentHeader = objectSpace.GetObject(View.CurrentObject) as HRAIS2H1H5Header;
			HRAIS2H1H5AttachedDocument AttachedDocument = null;
			if(CurrentHeader != null) {
				AttachedDocument = objectSpace.CreateObject<HRAIS2H1H5AttachedDocument>();
				AttachedDocument.HRAIS2H1H5Header = CurrentHeader;
			}
			if(AttachedDocument != null) {
				DetailView CreatedView = Application.CreateDetailView(objectSpace, AttachedDocument);
				CreatedView.ViewEditMode = ViewEditMode.Edit;
				e.View = CreatedView;
			}
		}
		/// <summary>
		/// Chooses the generator from the additional declaration type: no type returns without
		/// change; codes U, V, X, Y or Z go to the multi-shipment generator; any other code, for
		/// example A, uses genItems_Single.
		/// </summary>
		private void genItems_Execute(object sender, SimpleActionExecuteEventArgs e)
		{
			var declaration = (lit.Module.BusinessObjects.HRAIS2H1H5Header)e.CurrentObject;
			var specialadditionaltypes = new string[] { "U", "V", "X", "Y", "Z" };
			if (declaration.AdditionalDeclarationType == null) {
				return;
			}
			if (specialadditionaltypes.Contains(declaration.AdditionalDeclarationType.Code)) {
				HRAIS2H1H5ItemGenerator.genItemsMultiShipment(declaration);
				return;
			}
			genItems_Single(declaration);
		}

		/// <summary>
		/// Rebuilds the goods-shipment items of a single-shipment header from its invoice lines.
		/// Each line is mapped to an item, items no longer used are dropped, amounts and masses are
		/// zeroed and summed again, supporting documents and descriptions are added, items are
		/// renumbered and packages rewritten. Totals are recalculated once at the end.
		/// </summary>
		private void genItems_Single(lit.Module.BusinessObjects.HRAIS2H1H5Header d) {
			// SkipUpdateTotals suppresses header recalculation during the many item changes below;
			// it is cleared at the end and UpdateTotals runs once.
			d.SkipUpdateTotals = true;
			var usedgsi = new List<lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem>();
			XPCollection<HRAIS2H1H5GoodsShipmentItem> gsics = d.HRAIS2H1H5GoodsShipmentItem;

			var icmap2gsi = new Dictionary<lit.Module.BusinessObjects.HRAIS2H1H5InvoiceItem,
				lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem>();

			List<lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem> understaninvoiceitems =
				new List<lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem>();

			// Collects the items currently linked from OwnItem lines. An OwnItem line with an item
			// always finds it here and keeps it even when its classification no longer matches; an
			// OwnItem line with no item gets a fresh one and never shares a matched item.
			foreach (var inv in d.HRAIS2H1H5Invoice.SelectMany(x => x.InvoiceLine)) {
				if (inv.OwnItem) {
					understaninvoiceitems.Add(inv.GoodsShipmentItem);
				}
			}
			foreach (var invitem in d.HRAIS2H1H5Invoice.SelectMany(x => x.InvoiceLine)) {
				// The ten classification fields of the line form the key that decides which
				// goods-shipment item it belongs to.
				var myic = new gsicomp(invitem.Preference,
									invitem.CountryOfOrigin,
									invitem.CountryOfPreferentialOrigin,
									invitem.CommodityCode,
									invitem.TARICAddCode1,
									invitem.TARICAddCode2,
									invitem.NatAddCode1,
									invitem.NatAddCode2,
									invitem.QuotaOrderNumber,
									invitem.MeursingCode
									);

				// A line already linked to an item with a matching key keeps that item without
				// further search.
				if (invitem.GoodsShipmentItem == null || !myic.IsEqual(invitem.GoodsShipmentItem)) {
					lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem finalgsi = null;
					if(invitem.OwnItem) {
						if(invitem.GoodsShipmentItem != null) {
							if(understaninvoiceitems.Contains(invitem.GoodsShipmentItem)) {
								finalgsi = invitem.GoodsShipmentItem;
							}
						}
					} else {
						// A line that is not OwnItem reuses the first header item whose fields
						// match the key; lines with equal keys therefore share one item.
						finalgsi = gsics.Where(x => myic.IsEqual(x)).FirstOrDefault();
					}
					
					// No usable item was found, so a new one is created in the header's session
					// with the key's non-null fields copied in.
					if (finalgsi == null) {
						finalgsi = myic.FillAndReturnGsi(new lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem(d.Session));
						d.HRAIS2H1H5GoodsShipmentItem.Add(finalgsi);
						// The shipment and header are set only if adding the item to the
						// collection did not already set them.
						if (finalgsi.GoodsShipment == null) {
							finalgsi.GoodsShipment = d.GoodsShipment;
						}
						if (finalgsi.HRAIS2H1H5Header == null) {
							finalgsi.HRAIS2H1H5Header = d;
						}

						// A new item made for an OwnItem line is recorded so later lines cannot
						// pick it up as a shared match.
						if (invitem.OwnItem) {
							understaninvoiceitems.Add(finalgsi);
						}
					}
					// The map is keyed by invoice line, and Dictionary.Add throws if the same line
					// is added twice.
					icmap2gsi.Add(invitem, finalgsi);
				} else {
					icmap2gsi.Add(invitem, invitem.GoodsShipmentItem);
				}
			}
			// Only when the header has at least one invoice are items that no line maps to
			// removed, each also detached from its shipment when removal succeeds; with no
			// invoices the existing items stay. ToList takes a snapshot so the collection can be
			// changed inside the loop.
			if (d.HRAIS2H1H5Invoice.Count > 0) {
				usedgsi = icmap2gsi.Select(x => x.Value).Distinct().ToList();
				foreach(var gsagsi in d.HRAIS2H1H5GoodsShipmentItem.Where(x => !usedgsi.Contains(x)).ToList()) {
					if(d.HRAIS2H1H5GoodsShipmentItem.Remove(gsagsi)) {
						gsagsi.GoodsShipment = null;
					}
				}
			}

			// Links each line back to its item; when several lines share an item, the
			// supplementary-unit measure of the last line enumerated is the one that stays.
			foreach (var x in icmap2gsi) {
				x.Key.GoodsShipmentItem = x.Value;
				x.Value.SupplementaryUnitsMeasurementUnit = x.Key.suc;
			}
			// Zeroing first makes the summing idempotent: lines with gross mass 10.5 and 4.5 give
			// an item mass of 15.0 whatever the item held before.
			foreach (var gsi in icmap2gsi.Values.Distinct().ToArray()) {
				gsi.GrossMass = 0f;
				gsi.NetMass = 0f;
				gsi.ItemAmountInvoiced = 0m;
				gsi.SupplementaryUnits = 0d;
			}
			foreach (var x in icmap2gsi) {
				x.Value.GrossMass = x.Value.GrossMass + x.Key.GrossMass;
				x.Value.NetMass = x.Value.NetMass + x.Key.NetMass;
				x.Value.ItemAmountInvoiced = x.Value.ItemAmountInvoiced + x.Key.TaxExclusiveAmount;
				x.Value.SupplementaryUnits = x.Value.SupplementaryUnits + x.Key.QuantityInSU;
			}

			// Fixed-amount additions and deductions are spread across items only after
			// ItemAmountInvoiced has been recomputed above.
			foreach (var a in d.AdditionsAndDeductions.Where(x => x.FixedAmount)) {
				d.DivideAddictionsAndDeductions(a);
			}

			// Groups header items by shipment and writes each sum to TotalAmountInvoiced; items of
			// 100 and 250 on one shipment give 350. An item with a null shipment would be a null
			// key, which ToDictionary rejects with an exception.
			var uniquegsidict = d.HRAIS2H1H5GoodsShipmentItem.GroupBy(x => x.GoodsShipment)
									.ToDictionary(g => g.Key, g => g.Sum(v => v.ItemAmountInvoiced));
			foreach (var x in uniquegsidict) {
				x.Key.TotalAmountInvoiced = x.Value;
			}

			foreach(var x in icmap2gsi) {
				// The reference is the invoice ID, a slash and the issue date as day.month.year; a
				// supporting document is added only when the item has none with the same type code
				// and this reference, so rerunning adds no duplicates.
				var refnum = x.Key.Invoice.ID + "/" + x.Key.Invoice.IssueDate.ToString("dd.MM.yyyy");
				if(x.Value.SupportingDocument.Where(y => y.Type.Code == x.Key.Invoice.DocumentType.Code &&
											 y.ReferenceNumber == refnum).Count() == 0) {
					var suppdoc = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(x.Value.Session);
					var dt = (RDSupportingDocumentType)suppdoc.Session.FindObject(typeof(RDSupportingDocumentType),
												     CriteriaOperator.Parse("Code=?", x.Key.Invoice.DocumentType.Code));
					// The new document is attached only when a document type with the invoice's
					// document type code exists.
					if (dt != null) {
						x.Value.SupportingDocument.Add(suppdoc);
						suppdoc.Type = dt;
						suppdoc.ReferenceNumber = refnum;
					}
				}

				//dodavanje prefeferncijalnog porijekla ukoliko uvjet zadovoljen
				var pref = "";
				// A proof-of-origin document is added only when the line's preference code is not
				// blank, does not start with 1 after trimming, and the invoice names a
				// proof-of-origin type; a code 300 qualifies, 100 does not.
				if (x.Key.Preference != null) {
					pref = x.Key.Preference.Code;
				}
				if(!string.IsNullOrWhiteSpace(pref) && (!pref.Trim().StartsWith("1")) && x.Key.Invoice.ProofOfOriginDocumentType != null){
					if (x.Value.SupportingDocument.Where(y => y.Type.Code == x.Key.Invoice.ProofOfOriginDocumentType.Code &&
											 y.ReferenceNumber == x.Key.Invoice.ProofOfOriginID).Count() == 0) {
						var suppdoc = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(x.Value.Session);
						var dt = (RDSupportingDocumentType)suppdoc.Session.FindObject(typeof(RDSupportingDocumentType),
													     CriteriaOperator.Parse("Code=?", x.Key.Invoice.ProofOfOriginDocumentType.Code));
						if (dt != null) {
							x.Value.SupportingDocument.Add(suppdoc);
							suppdoc.Type = dt;
							suppdoc.ReferenceNumber = x.Key.Invoice.ProofOfOriginID;
						}
					}
				}
			}

			// Gathers the distinct trimmed descriptions of the lines per item and joins them with
			// a comma and space: lines Bolts, Nuts and Bolts with a trailing space give Bolts,
			// Nuts. Descriptions must be non-null because each is trimmed.
			var gsidesc = new Dictionary<lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem, List<string>>();
			foreach(var pair in icmap2gsi) {
				if (!gsidesc.ContainsKey(pair.Value)) {
					gsidesc.Add(pair.Value, new List<string>());
				}
				var desc = pair.Key.Description.Trim();
				if(!gsidesc[pair.Value].Contains(desc)) {
					gsidesc[pair.Value].Add(desc);
				}
				
			}
			foreach (var pair in gsidesc) {
				pair.Key.DescriptionOfGoods = string.Join(", ", pair.Value);
			}



			// Numbers items from 1 in collection order, right-aligned to width three: 1 becomes
			// two spaces and 1, 12 becomes one space and 12, 1234 stays 1234. The tax code later
			// int.Parses these and also compares their trimmed form.
			int item = 1;
			foreach (HRAIS2H1H5GoodsShipmentItem gsi in d.HRAIS2H1H5GoodsShipmentItem) {
				gsi.DeclarationGoodsItemNumber = string.Format("{0,3}", item);
				item++;
			}
			// Each package is written for the single-shipment layout, then packages no longer
			// needed are deleted.
			foreach (HRAIS2H1H5Packaging package in d.Packaging) {
				d.WritePackage_Single(package);
			}
			d.DeleteObsoletePackages_Single();

			// Items are saved before totals are allowed again, and UpdateTotals runs once after
			// the flag is cleared.
			foreach (HRAIS2H1H5GoodsShipmentItem gsi in d.HRAIS2H1H5GoodsShipmentItem) {
				gsi.Save();
			}
			d.SkipUpdateTotals = false;
			d.UpdateTotals();
		}

		bool fcomp(lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem gsi, gsicomp src) {
			return true;
		}
		/// <summary>
		/// Value-type key of classification fields used to match invoice lines to goods-shipment
		/// items and to fill new items. Being a struct, it is copied wherever it is passed.
		/// </summary>
		private struct gsicomp {
			lit.Module.BusinessObjects.RDPreference pref;
			lit.Module.BusinessObjects.Country ctyorig;
			lit.Module.BusinessObjects.Country ctypreforig;
			lit.Module.BusinessObjects.TARICGoodsNomenclature gdnomecode;

			string QuotaOrderNumber;
			string MeursingCode;
			lit.Module.BusinessObjects.RDNationalAdditionalCode NatAddCode1;
			lit.Module.BusinessObjects.RDNationalAdditionalCode NatAddCode2;
			lit.Module.BusinessObjects.TARICAdditionalCode TARICAddCode1;
			lit.Module.BusinessObjects.TARICAdditionalCode TARICAddCode2;

			/// <summary>
			/// A struct constructor must assign every field before it returns, so the fields not
			/// given here are set to null.
			/// </summary>
			public gsicomp(lit.Module.BusinessObjects.RDPreference preference,
						lit.Module.BusinessObjects.Country ctyorig,
						lit.Module.BusinessObjects.Country ctypreforig,
						lit.Module.BusinessObjects.TARICGoodsNomenclature gdnomecode) {

				this.pref = preference;
				this.ctyorig = ctyorig;
				this.ctypreforig = ctypreforig;
				this.gdnomecode = gdnomecode;
				this.TARICAddCode1 = null;
				this.TARICAddCode2 = null;
				this.NatAddCode1 = null;
				this.NatAddCode2 = null;
				this.QuotaOrderNumber = null;
				this.MeursingCode = null;
			}

			/// <summary>
			/// Chains to the four-field constructor, which sets all fields, and then assigns all
			/// ten from the arguments.
			/// </summary>
			public gsicomp(lit.Module.BusinessObjects.RDPreference preference, lit.Module.BusinessObjects.Country ctyorig, 
						lit.Module.BusinessObjects.Country ctypreforig, 
						lit.Module.BusinessObjects.TARICGoodsNomenclature gdnomecode,
						lit.Module.BusinessObjects.TARICAdditionalCode tARICAddCode1, 
						lit.Module.BusinessObjects.TARICAdditionalCode tARICAddCode2, 
							lit.Module.BusinessObjects.RDNationalAdditionalCode natAddCode1, 
							lit.Module.BusinessObjects.RDNationalAdditionalCode natAddCode2, 
							string quotaOrderNumber, 
							string meursingCode) : this(preference, ctyorig, ctypreforig, gdnomecode) {

				this.pref = preference;
				this.ctyorig = ctyorig;
				this.ctypreforig = ctypreforig;
				this.gdnomecode = gdnomecode;
				this.TARICAddCode1 = tARICAddCode1;
				this.TARICAddCode2 = tARICAddCode2;
				this.NatAddCode1 = natAddCode1;
				this.NatAddCode2 = natAddCode2;
				this.QuotaOrderNumber = quotaOrderNumber;
				this.MeursingCode = meursingCode;


			}

			/// <summary>
			/// A null key field acts as a wildcard; a non-null one needs the item's field to be
			/// non-null and equal by ==. Quota is stricter: both blank, or the item's non-blank
			/// value equal to the key's. With commodity C and blank quota, an item with commodity C
			/// and any preference matches, but the same item with quota Q1 does not. MeursingCode
			/// is not compared.
			/// </summary>
			public bool IsEqual(lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem gsi) {
				// Additional codes are compared by position against the first two entries only;
				// later entries are ignored and order counts, so a key with A then B fails against
				// an item holding B then A.
				var gsinatAddCode1 = gsi.NationalAdditionalCode.Count() > 0 ?
					gsi.NationalAdditionalCode[0].Code : null;
				var gsiNatAddCode2 = gsi.NationalAdditionalCode.Count() > 1 ?
					gsi.NationalAdditionalCode[1].Code : null;
				var gsiTARICAddCode1 = gsi.TARICAdditionalCode.Count() > 0 ?
					gsi.TARICAdditionalCode[0].Code : null;
				var gsiTARICAddCode2 = gsi.TARICAdditionalCode.Count() > 1 ?
					gsi.TARICAdditionalCode[1].Code : null;

				if (this.pref == null || (gsi.Preference != null && this.pref == gsi.Preference)) {
					if (this.ctyorig == null || (gsi.CountryOfOrigin != null && this.ctyorig == gsi.CountryOfOrigin)) {
						if (this.ctypreforig == null || (gsi.CountryOfPreferentialOrigin != null && 
																this.ctypreforig == gsi.CountryOfPreferentialOrigin)) {
							if (this.gdnomecode == null || (gsi.CommodityCode != null && this.gdnomecode == gsi.CommodityCode)) {
								if ((string.IsNullOrWhiteSpace(this.QuotaOrderNumber) && string.IsNullOrWhiteSpace(gsi.QuotaOrderNumber)) ||
									(!string.IsNullOrWhiteSpace(gsi.QuotaOrderNumber) && 
												this.QuotaOrderNumber == gsi.QuotaOrderNumber)){
									if (this.TARICAddCode1 == null ||(gsiTARICAddCode1 != null && this.TARICAddCode1 == gsiTARICAddCode1)) {
										if (this.TARICAddCode2 == null || (gsiTARICAddCode2 != null && this.TARICAddCode2 == gsiTARICAddCode2)) {
											if (this.NatAddCode1 == null || (gsinatAddCode1 != null && this.NatAddCode1 == gsinatAddCode1)) {
												if (this.NatAddCode2 == null || (gsiNatAddCode2 != null && this.NatAddCode2 == gsiNatAddCode2)) {
													return true;
												}
											}
										}
									} 
								}
							}
						}
					}
				}
				return false;
			}
			/// <summary>
			/// Copies only non-null and non-blank key fields onto the item and appends each
			/// additional code the item lacks. The fields are copied to locals because lambdas in a
			/// struct's instance method cannot capture this.
			/// </summary>
			public lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem FillAndReturnGsi(lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem gsi) {
				var _NatAddCode1 = NatAddCode1;
				var _NatAddCode2 = NatAddCode2;
				var _TARICAddCode1 = TARICAddCode1;
				var _TARICAddCode2 = TARICAddCode2;
				if(this.pref != null) {
					gsi.Preference = this.pref;
				}
				if(this.ctyorig != null) {
					gsi.CountryOfOrigin = this.ctyorig;
				}
				if(this.ctypreforig != null) {
					gsi.CountryOfPreferentialOrigin = this.ctypreforig;
				}
				if (this.gdnomecode != null) {
					gsi.CommodityCode = this.gdnomecode;
				}
				if (!string.IsNullOrWhiteSpace(this.QuotaOrderNumber)) {
					gsi.QuotaOrderNumber = this.QuotaOrderNumber;
				}

				if (_TARICAddCode1 != null) {
					if (gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode1).Count() == 0) {
						var co = new lit.Module.BusinessObjects.HRAIS2H1H5TARICAdditionalCode(gsi.Session);
						co.Code = _TARICAddCode1;
						gsi.TARICAdditionalCode.Add(co);
					}
				}
				if(_TARICAddCode2 != null) {
					if (gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode2).Count() == 0) {
						var co = new lit.Module.BusinessObjects.HRAIS2H1H5TARICAdditionalCode(gsi.Session);
						co.Code = _TARICAddCode2;
						gsi.TARICAdditionalCode.Add(co);
					}
				}
				if(_NatAddCode1 != null) {
					if(gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode1).Count() == 0) {
						var co = new lit.Module.BusinessObjects.HRAIS2H1H5NationalAdditionalCode(gsi.Session);
						co.Code = _NatAddCode1;
						gsi.NationalAdditionalCode.Add(co);
					}
				}
				if(_NatAddCode2 != null) {
					if(gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode2).Count() == 0) {
						var co = new lit.Module.BusinessObjects.HRAIS2H1H5NationalAdditionalCode(gsi.Session);
						co.Code = _NatAddCode2;
						gsi.NationalAdditionalCode.Add(co);
					}
				}
				return gsi;
			}
		}
		/// <summary>
		/// Opens the TARIC measure form for the current goods-shipment item and, if the user
		/// confirms a choice, writes the chosen quota, TARIC and national additional codes and
		/// certificates back to that item.
		/// </summary>
		private void showTARICMeasures_Execute(object sender, SimpleActionExecuteEventArgs e) {
			var gsi = (lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem)View.CurrentObject;
			var gnc = "";
			var cty = "";
			var pref = "";
			var taraddcod = new List<string>();
			var natAddCod = new List<string>();
			var cert = new List<string>();
			var quota = "";
			if (gsi != null) {
				// The country passed to the form is the preferential origin when set, otherwise
				// the origin, otherwise empty.
				gnc = gsi.CommodityCode?.CommodityCode ?? "";
				if (gsi.CountryOfPreferentialOrigin != null) {
					cty = gsi.CountryOfPreferentialOrigin.a2Code;
				} else if (gsi.CountryOfOrigin != null) {
					cty = gsi.CountryOfOrigin.a2Code;
				} else {
					cty = "";
				}
				pref = gsi.Preference == null ? "" : gsi.Preference.Code;
				// Link records with a null Code are skipped so only real code values go to the
				// form.
				taraddcod = gsi.TARICAdditionalCode.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
				natAddCod = gsi.NationalAdditionalCode.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
				cert = gsi.AdditionalReference.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
				quota = gsi.QuotaOrderNumber;
			} else {
				gnc = "";
				cty = "";
				pref = "";
				quota = "";
				taraddcod = new List<string>();
				natAddCod = new List<string>();
				cert = new List<string>();
			}
			var trace = "";
			var endline = "\n";
			trace = trace +
						" Action: " + e.Action.ToString() + endline +
						" CurrentObject: " + e.CurrentObject.ToString() + endline +
						" gnc: " + gnc + endline +
						" cty: " + cty + endline +
						" pref: " + pref + endline;

			// The form works in the view's object space and is told the goods code, country,
			// preference, codes and quota, the current time and import direction before FillData
			// loads its content.
			var TARICMeasureForm1 = new TARICMeasureForm(this.ObjectSpace);
			TARICMeasureForm1.Text = string.Format("{0} / {1} / {2}", gnc, cty, pref);
			TARICMeasureForm1.gnc = gnc;
			TARICMeasureForm1.cty = cty;
			TARICMeasureForm1.pref = pref;
			TARICMeasureForm1.taraddcod = taraddcod;
			TARICMeasureForm1.nataddcod = natAddCod;
			TARICMeasureForm1.quota = quota;
			TARICMeasureForm1.cert = cert;
			TARICMeasureForm1.vsd = DateTime.Now;
			TARICMeasureForm1.tmc = TradeDirection.Import;
			TARICMeasureForm1.FillData();
			TARICMeasureForm1.ShowDialog();
			// isSelected is true only when the user confirmed a choice in the form; otherwise the
			// item is left as it was.
			if (TARICMeasureForm1.isSelected) {
				// Additional-reference codes starting with Y or 9 are loaded here and every other
				// supporting-document type below; each certificate from the form is routed by
				// which list holds it, so a code Y01 becomes an additional reference and C01 a
				// supporting document.
				var addrefview = (XafDataView)View.ObjectSpace.CreateDataView(typeof(lit.Module.BusinessObjects.RDAdditionalReference),
									    "Code", CriteriaOperator.Parse("StartsWith([Code], 'Y') OR StartsWith([Code], '9')"), null);
				var addreflst = GetAddRefLst(addrefview);
				var suppdocview = (XafDataView)View.ObjectSpace.CreateDataView(typeof(lit.Module.BusinessObjects.RDSupportingDocumentType),
									    "Code", CriteriaOperator.Parse("Not StartsWith([Code], 'Y') AND Not StartsWith([Code], '9')"), null);
				var suppdoclst = GetSuppDocLst(suppdocview);

				taraddcod = TARICMeasureForm1.taraddcod;
				quota = TARICMeasureForm1.quota;

				gsi.QuotaOrderNumber = quota;
				var itaraddcod = new List<string>();
				// Stale TARIC links, those with a null Code or a code not in the form's list, are
				// deleted first and then any still listed are removed from the collection.
				foreach (var gsiadc in gsi.TARICAdditionalCode.Where(x => (x.Code == null || !taraddcod.Contains(x.Code.Code))).ToList()) {
					gsiadc.Delete();
				}
				foreach (var gsiadc in gsi.TARICAdditionalCode.Where(x => (x.Code == null || !taraddcod.Contains(x.Code.Code))).ToList()) {
					gsi.TARICAdditionalCode.Remove(gsiadc);
				}
				// Every remaining link has a non-null Code after the pass above; codes from the
				// form not yet on the item are looked up by key and added, and a code with no
				// matching object is skipped.
				itaraddcod = (gsi.TARICAdditionalCode.Select(x => x.Code.Code).ToList());
				foreach (var addcod in taraddcod.Where(x => !itaraddcod.Contains(x))) {
					var fadc = new HRAIS2H1H5TARICAdditionalCode(gsi.Session);
					fadc.Code = (TARICAdditionalCode)gsi.Session.GetObjectByKey(typeof(TARICAdditionalCode), addcod);
					if (fadc.Code != null) {
						gsi.TARICAdditionalCode.Add(fadc);
					}
				}
				natAddCod = TARICMeasureForm1.nataddcod;
				// National code links not in the form's list are removed from the collection,
				// without the separate delete pass used for TARIC codes.
				foreach (var gsiadc in gsi.NationalAdditionalCode.Where(x => x.Code == null || !natAddCod.Contains(x.Code.Code)).ToList()) {
					gsi.NationalAdditionalCode.Remove(gsiadc);
				}
				var inataddcod = (gsi.NationalAdditionalCode.Select(x => x.Code.Code).ToList());
				foreach (var addcod in natAddCod.Where(x => !inataddcod.Contains(x))) {
					var fadc = new HRAIS2H1H5NationalAdditionalCode(gsi.Session);
					fadc.Code = (RDNationalAdditionalCode)gsi.Session.GetObjectByKey(typeof(RDNationalAdditionalCode), addcod);
					if (fadc.Code != null) {
						gsi.NationalAdditionalCode.Add(fadc);
					}
				}
				cert = TARICMeasureForm1.cert;
				foreach (var gsiadc in gsi.AdditionalReference.Where(x => x.Code == null || !cert.Contains(x.Code.Code)).ToList()) {
					gsi.AdditionalReference.Remove(gsiadc);
				}
				var icert = (gsi.AdditionalReference.Select(x => x.Code.Code).ToList());
				// Only certificates in the additional-reference list and not yet on the item are
				// added, each with ReferenceNumber set to the literal "BB".
				foreach (var cer in cert.Where(x => !icert.Contains(x) 
																&& addreflst.Contains(x))) {
					var fadc = new HRAIS2H1H5AdditionalReference(gsi.Session);
					fadc.Code = (RDAdditionalReference)gsi.Session.GetObjectByKey(typeof(RDAdditionalReference), cer);
					fadc.ReferenceNumber = "BB";
					if (fadc.Code != null) {
						gsi.AdditionalReference.Add(fadc);
					}
				}
				// Type may be null on an existing document, hence the null-conditional; a
				// certificate is added as a supporting document only if no document of that type
				// code exists yet.
				var idoccert = gsi.SupportingDocument.Select(x => x.Type?.Code).ToList();
				foreach (var cer in cert.Where(x => !idoccert.Contains(x) 
																&& suppdoclst.Contains(x))) {
					var fadc = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(gsi.Session);
					fadc.Type = (RDSupportingDocumentType)gsi.Session.GetObjectByKey(typeof(RDSupportingDocumentType), cer);
					fadc.ReferenceNumber = "BB";
					if (fadc.Type != null) {
						gsi.SupportingDocument.Add(fadc);
					}
				}
			}
		}

		/// <summary>
		/// Reads the Code column of each data-view record into a plain list for fast Contains
		/// checks.
		/// </summary>
		private static List<string> GetAddRefLst(XafDataView addrefview) {
			var addrefs = new List<string>();
			foreach(XafDataViewRecord rec in addrefview) {
				addrefs.Add((string)rec["Code"]);
			}
			return addrefs;
		}
		private static List<string> GetSuppDocLst(XafDataView suppdocview) {
			var suppdocs = new List<string>();
			foreach(XafDataViewRecord rec in suppdocview) {
				suppdocs.Add((string)rec["Code"]);
			}
			return suppdocs;
		}

		/// <summary>
		/// Folds one received message into its header. The reply's CorId finds the sent message by
		/// DocUuid, and that message's CorId finds the header by Oid; if either lookup fails
		/// nothing is changed. Otherwise the header's last message is always updated, the status
		/// moves by rank, and IE428, IE429 and IE493 replies also write MRN or official tax data
		/// before the header's object space is committed.
		/// </summary>
		private void ApplyMessage(lit.Module.BusinessObjects.CustomsG2BMessages rcvdmsg) {
			var rankmap = new Dictionary<string, int>() {
				{ "IE493", 6},
				{ "IE490", 6},
				{ "IE429", 6},
				{ "IE451", 7},
				{ "IE438", 6},
				{ "IE420", 4},
				{ "IE456", 4},
				{ "IE460", 4},
				{ "IE426", 3},
				{ "IE428", 3},
				{ "IE400", 2},
				{ "IE415", 1},
				{ "IE413", 1},
				{ "IE414", 1},
				{ "IE423", 1},
				{ "IE432", 1},
				{ "IE446", 1},
			};
			var outbound = new string[] { "IE415", "IE413", "IE414", "IE423", "IE432", "IE446" };
			

			// The sent message is found in one object space; the header and the received message
			// are both handled in the second so all status links belong to the session committed
			// at the end.
			IObjectSpace msgsItemsObjectSpace = base.Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
			IObjectSpace headerObjectSpace = base.Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
			var g = (lit.Module.BusinessObjects.CustomsG2BMessages)msgsItemsObjectSpace.FindObject(typeof(lit.Module.BusinessObjects.CustomsG2BMessages),
										CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
			lit.Module.BusinessObjects.HRAIS2H1H5Header h = null;
			if (g != null) {
				h = (lit.Module.BusinessObjects.HRAIS2H1H5Header)headerObjectSpace.FindObject(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header),
										CriteriaOperator.Parse("Oid=?", g.CorId));
			}
			var originatorstatus = "";
			var cmdmsgtype = "";
			if (h != null) {
				// A header without a status object gets one, so the status fields can be written
				// below.
				if (h.CustomsStatus == null) {
					h.CustomsStatus = new CustomsStatus(h.Session);
				}
				originatorstatus = h.CustomsStatus.StatusCode ?? "";
				// GetObject brings the received message into the header's object space before it
				// is linked as LastMessage or ActiveMessage.
				var rcvdmsgsrc = headerObjectSpace.GetObject<lit.Module.BusinessObjects.CustomsG2BMessages>(rcvdmsg);
				cmdmsgtype = rcvdmsgsrc.Type == null ? "" : rcvdmsgsrc.Type.Name;
				h.CustomsStatus.LastMessage = rcvdmsgsrc;

				// Unknown or blank codes rank 0, so a blank status is replaced by any message,
				// including an unlisted type.
				var orank = rankmap.ContainsKey(originatorstatus) ? rankmap[originatorstatus] : 0;
				var crank = rankmap.ContainsKey(cmdmsgtype) ? rankmap[cmdmsgtype] : 0;

				// Statuses IE429, IE493 and IE490 never move by rank; otherwise a message of equal
				// or higher rank takes over. Status IE428 with rank 3 moves to IE420 with rank 4,
				// but IE420 does not fall back to IE428.
				if (originatorstatus != "IE429" && originatorstatus != "IE493" && originatorstatus != "IE490") {
					if (crank >= orank) {
						h.CustomsStatus.StatusCode = cmdmsgtype;
						h.CustomsStatus.ActiveMessage = rcvdmsgsrc;
						h.CustomsStatus.StatusTime = rcvdmsgsrc.PreparedOn;
					}
				}
				if (rcvdmsgsrc.Type != null) {
					if (rcvdmsgsrc.Type.DocType == "CC428H15A-MSG.HRAIS2") {
						var msg428data = (CC428H15AData)HRAIS2MessageProcessor.processG2BMessage(
											"CC428H15A-MSG.HRAIS2", rcvdmsgsrc.MessageXml);
						// MRN is taken from IE428 only when the header has none and its LRN equals
						// the message's, and then the status follows this message whatever its
						// rank; a later IE428 cannot overwrite an MRN.
						if (string.IsNullOrWhiteSpace(h.MRN)) {
							if (h.LRN == msg428data.LRN) {
								h.MRN = msg428data.MRN;
								h.CustomsRegistrationNumber = msg428data.CustomsRegistrationNumber;
								h.CustomsStatus.StatusCode = cmdmsgtype;
								h.CustomsStatus.ActiveMessage = rcvdmsgsrc;
								h.CustomsStatus.StatusTime = rcvdmsgsrc.PreparedOn;
							}
						}
					} else if (rcvdmsgsrc.Type.DocType == "CC429H15A-MSG.HRAIS2") {
						var msg429data = (lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A)HRAIS2MessageProcessor.processG2BMessage(
											"CC429H15A-MSG.HRAIS2", rcvdmsgsrc.MessageXml);
						// The received message's DocUuid keys the official tax records, so the
						// same reply applied twice finds its earlier records instead of creating
						// new ones.
						ApplyMessage429(h, msg429data, rcvdmsg.DocUuid);
					} else if(rcvdmsgsrc.Type.DocType == "CC493H15A-MSG.HRAIS2") {
						var msg429data = (lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A)HRAIS2MessageProcessor.processG2BMessage(
											"CC493H15A-MSG.HRAIS2", rcvdmsgsrc.MessageXml);
						ApplyMessage493(h, msg429data, rcvdmsg.DocUuid);
					}
				}
				// A single commit stores the status, MRN and tax changes together.
				headerObjectSpace.CommitChanges();
			}
		}
		/// <summary>
		/// Applies an IE429 tax calculation only when the header's MRN is non-blank and equal to
		/// the message's; a missing MRN anywhere in the message chain compares as empty and never
		/// matches. The header-level calculation, found or created by DocUuid, is linked to the
		/// header, then every shipment, the main one and each in the shipments list, gets its item
		/// calculations.
		/// </summary>
		private void ApplyMessage429(lit.Module.BusinessObjects.HRAIS2H1H5Header originator, lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A msg429data, Guid DocUuid) {
			if (!string.IsNullOrWhiteSpace(originator.MRN)) {
				if (originator.MRN == (msg429data?.BusinessHeader?.ImportOperation?.MRN ?? "")) {

					if(msg429data?.BusinessHeader?.CalculationOfTaxes != null) {
						var calc = (lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial)originator.Session.FindObject(
									typeof(lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial),
									CriteriaOperator.Parse("DocUuid=?", DocUuid));
						// Only a newly created calculation is filled from the message; a found one
						// is just linked again if the header points elsewhere.
						if (calc == null) {
							calc = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial(originator.Session);
							calc.DocUuid = DocUuid;
							originator.CalculationOfTaxesOfficial = calc;
							CalculationOfTaxesOfficialFromIE429(calc, msg429data.BusinessHeader.CalculationOfTaxes);
						} else {
							if(originator.CalculationOfTaxesOfficial == null || calc.Oid != originator.CalculationOfTaxesOfficial.Oid) {
								originator.CalculationOfTaxesOfficial = calc;
							}
						}
					}
					

					// Loads the item calculations already stored for this DocUuid; new ones are
					// added to this collection so later shipments see them too.
					var calcicol = new XPCollection<lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesItemOfficial>(
						originator.Session,
						CriteriaOperator.Parse("DocUuid=?", DocUuid));

					if(originator.GoodsShipment != null) {
						// The message shipment is matched by parsing its number as an integer, so
						// a non-numeric shipment number in the message throws FormatException.
						SetCalculationOfTaxesItemOfficial(originator,
							msg429data?.GoodsShipment?.FirstOrDefault(x => int.Parse(x.DeclarationGoodsShipmentNumber) ==
							originator.GoodsShipment.DeclarationGoodsShipmentNumber),
							calcicol, originator.GoodsShipment, DocUuid);
					}
					foreach (lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipment goodsShipment in originator.HRAIS2H1H5GoodsShipments) {
						SetCalculationOfTaxesItemOfficial(originator,
							msg429data?.GoodsShipment?.FirstOrDefault(x => int.Parse(x.DeclarationGoodsShipmentNumber) ==
							goodsShipment.DeclarationGoodsShipmentNumber),
							calcicol, goodsShipment, DocUuid);
					}
					
				}
			}

		}
		/// <summary>
		/// Same steps as ApplyMessage429 for an IE493 message; its header tax calculation is read
		/// through the same conversion method.
		/// </summary>
		private void ApplyMessage493(lit.Module.BusinessObjects.HRAIS2H1H5Header originator, 
										lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A msg429data, Guid DocUuid) {
			if (!string.IsNullOrWhiteSpace(originator.MRN)) {
				if (originator.MRN == (msg429data?.BusinessHeader?.ImportOperation?.MRN ?? "")) {

					if(msg429data?.BusinessHeader?.CalculationOfTaxes != null) {
						var calc = (lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial)originator.Session.FindObject(
									typeof(lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial),
									CriteriaOperator.Parse("DocUuid=?", DocUuid));
						if(calc == null) {
							calc = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial(originator.Session);
							calc.DocUuid = DocUuid;
							originator.CalculationOfTaxesOfficial = calc;
							CalculationOfTaxesOfficialFromIE429(calc, msg429data.BusinessHeader.CalculationOfTaxes);
						} else {
							if(originator.CalculationOfTaxesOfficial == null || calc.Oid != originator.CalculationOfTaxesOfficial.Oid) {
								originator.CalculationOfTaxesOfficial = calc;
							}
						}
					}
					

					var calcicol = new XPCollection<lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesItemOfficial>(
						originator.Session,
						CriteriaOperator.Parse("DocUuid=?", DocUuid));

					if(originator.GoodsShipment != null) {
						SetCalculationOfTaxesItemOfficial(originator,
							msg429data?.GoodsShipment?.FirstOrDefault(x => int.Parse(x.DeclarationGoodsShipmentNumber) ==
							originator.GoodsShipment.DeclarationGoodsShipmentNumber),
							calcicol, originator.GoodsShipment, DocUuid);
					}
					
					foreach (lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipment goodsShipment in originator.HRAIS2H1H5GoodsShipments) {
						SetCalculationOfTaxesItemOfficial(originator,
							msg429data?.GoodsShipment?.FirstOrDefault(x => int.Parse(x.DeclarationGoodsShipmentNumber) ==
							goodsShipment.DeclarationGoodsShipmentNumber),
							calcicol, goodsShipment, DocUuid);
					}
					
				}
			}

		}

		/// <summary>
		/// For each item of the shipment, finds the calculation for this DocUuid by shipment number
		/// and parsed item number, or creates, links and fills a new one. When no message shipment
		/// matched, the argument is null and new item calculations stay empty.
		/// </summary>
		private void SetCalculationOfTaxesItemOfficial(lit.Module.BusinessObjects.HRAIS2H1H5Header originator,
			lit.Module.BusinessObjects.G2B.HRAIS2.Common.GoodsShipmentWithExchangeType msg429data,
			XPCollection<lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesItemOfficial> calcicol,
			lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipment goodsShipment, Guid DocUuid) {
			foreach (lit.Module.BusinessObjects.HRAIS2H1H5GoodsShipmentItem goodsShipmentItem in goodsShipment.GoodsShipmentItem) {
				// int.Parse accepts the padded item number, so a number stored with leading spaces
				// still parses to 3.
				var calci = calcicol.Where(x => x.DeclarationGoodsShipmentNumber == goodsShipment.DeclarationGoodsShipmentNumber
														&& x.DeclarationGoodsItemNumber == int.Parse(goodsShipmentItem.DeclarationGoodsItemNumber))
										.FirstOrDefault();
				if (calci == null) {
					calci = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesItemOfficial(goodsShipmentItem.Session);
					calci.DeclarationGoodsShipmentNumber = goodsShipment.DeclarationGoodsShipmentNumber;
					calci.DeclarationGoodsItemNumber = int.Parse(goodsShipmentItem.DeclarationGoodsItemNumber);
					calci.DocUuid = DocUuid;
					goodsShipmentItem.CalculationOfTaxesItemOfficial = calci;
					calcicol.Add(calci);
					// The message item is matched on the trimmed item number string, so a padded 3
					// matches the message's 3.
					var msg429datacit = msg429data?.GoodsShipmentItem?.FirstOrDefault
						(s => s.DeclarationGoodsItemNumber == goodsShipmentItem.DeclarationGoodsItemNumber.Trim())?.Commodity?.CalculationOfTaxes;
					if (msg429datacit != null) {
						CalculationOfTaxesOfficialItemFromIE429(calci, msg429datacit);
					}
				} else {
					// An existing calculation is only linked again when the item points to none or
					// to another one.
					if (goodsShipmentItem.CalculationOfTaxesItemOfficial == null || calci.Oid != goodsShipmentItem.CalculationOfTaxesItemOfficial.Oid) {
						goodsShipmentItem.CalculationOfTaxesItemOfficial = calci;
					}
				}

			}
		}

		/// <summary>
		/// Copies one item's calculation: total, preference looked up by code and null when none
		/// exists, then one duties-and-taxes record per entry with its tax base children. Each
		/// child is tied to its parent by setting the parent property, and sequence numbers must be
		/// numeric strings for int.Parse.
		/// </summary>
		private void CalculationOfTaxesOfficialItemFromIE429(lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesItemOfficial calci,
														lit.Module.BusinessObjects.G2B.HRAIS2.Common.CalculationOfTaxesType msg429data) {
			calci.TotalDutiesAndTaxesAmount = msg429data.TotalDutiesAndTaxesAmount;
			calci.Preference = (lit.Module.BusinessObjects.RDPreference)calci.Session.FindObject(
								typeof(lit.Module.BusinessObjects.RDPreference),
								CriteriaOperator.Parse("Code=?", msg429data.Preference));
			if(msg429data.DutiesAndTaxes != null) {
				foreach(lit.Module.BusinessObjects.G2B.HRAIS2.Common.DutiesAndTaxesType dt in msg429data.DutiesAndTaxes) {
					var dtio = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5DutiesAndTaxesItemOfficial(calci.Session);
					dtio.SequenceNumber = int.Parse(dt.SequenceNumber);
					dtio.TaxType = (lit.Module.BusinessObjects.RDTypeOfTax)calci.Session.FindObject(
						typeof(lit.Module.BusinessObjects.RDTypeOfTax), CriteriaOperator.Parse("Code=?", dt.TaxType));
					dtio.MethodOfPayment = (lit.Module.BusinessObjects.RDMethodOfPayment)calci.Session.FindObject(
						typeof(lit.Module.BusinessObjects.RDMethodOfPayment), CriteriaOperator.Parse("Code=?", dt.MethodOfPayment));
					dtio.PayableTaxAmount = dt.PayableTaxAmount;
					dtio.CalculationOfTaxes = calci;
					if(dt.TaxBase != null) {
						foreach (lit.Module.BusinessObjects.G2B.HRAIS2.Common.TaxBaseType dttb in dt.TaxBase) {
							var tb = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5TaxBaseOfficial(dtio.Session);
							tb.Amount = dttb.Amount;
							tb.MeasurementUnitAndQualifier = (lit.Module.BusinessObjects.RDMeasurementUnitAndQualifier)
												calci.Session.FindObject(
													typeof(lit.Module.BusinessObjects.RDMeasurementUnitAndQualifier),
													CriteriaOperator.Parse("Code=?", dttb.MeasurementUnitAndQualifier));
							tb.Quantity = dttb.Quantity;
							tb.SequenceNumber = int.Parse(dttb.SequenceNumber);
							tb.TaxAmount = dttb.TaxAmount;
							tb.TaxRate = dttb.TaxRate;
							tb.DutiesAndTaxes = dtio;
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies the header-level totals and creates one official duties-and-taxes record per
		/// entry, linked to the calculation and with its tax type looked up by code.
		/// </summary>
		private void CalculationOfTaxesOfficialFromIE429(lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5CalculationOfTaxesOfficial calc,
				lit.Module.BusinessObjects.G2B.HRAIS2.Common.CalculationOfTaxesWithSecuritiesType msg429datacalc) {
			calc.AdditionalSecurities = msg429datacalc.AdditionalSecurities;
			calc.TotalAmountAdditionalGuarantee = msg429datacalc.TotalAmountAdditionalGuarantee;
			calc.TotalDutiesAndTaxesAmount = msg429datacalc.TotalDutiesAndTaxesAmount;
			if (msg429datacalc.DutiesAndTaxes != null) {
				foreach(lit.Module.BusinessObjects.G2B.HRAIS2.Common.DutiesAndTaxesTypeBasicType dt in msg429datacalc.DutiesAndTaxes) {
					var dto = new lit.Module.BusinessObjects.HRAIS2H1H5.HRAIS2H1H5DutiesAndTaxesOfficial(calc.Session);
					dto.CalculationOfTaxes = calc;
					dto.PayableTaxAmount = dt.PayableTaxAmount;
					dto.SequenceNumber = int.Parse(dt.SequenceNumber);
					dto.TaxType = (lit.Module.BusinessObjects.RDTypeOfTax)calc.Session.FindObject(
						typeof(lit.Module.BusinessObjects.RDTypeOfTax), CriteriaOperator.Parse("Code=?", dt.TaxType));
					dto.CalculationOfTaxes = calc;
				}
			}
		}

		private void viewCC429_Execute(object sender, SimpleActionExecuteEventArgs e) {
			ShowIE429(e);
		}

		/// <summary>
		/// Finds the sent messages whose CorId is the header's Oid, then their replies whose CorId
		/// is a sent message's DocUuid; the first CC429H15A reply found is shown in a report
		/// preview. With none found, nothing opens.
		/// </summary>
		private void ShowIE429(SimpleActionExecuteEventArgs e) {
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
			var selected = (lit.Module.BusinessObjects.HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);
			// The header from the first object space is only used for its Oid; messages are read
			// through a new object space.
			os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
			byte[] b = null;
			foreach (lit.Module.BusinessObjects.CustomsG2BMessages originatormsg in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", selected.Oid))) {
				foreach (lit.Module.BusinessObjects.CustomsG2BMessages recvdmsg in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", originatormsg.DocUuid))) {
					// Once a message is found every later inner loop stops at once, so the first
					// match wins.
					if (b != null) {
						break;
					}
					if (recvdmsg.Type != null) {
						if (recvdmsg.Type.DocType == "CC429H15A-MSG.HRAIS2") {
							b = recvdmsg.Message;
							break;
						}
					}
				}
			}


			if (b != null) {
				var pd = new CC429H15AVisualisation();
				pd.DataSource = CreateData(b);
				var prnTol = new ReportPrintTool(pd, false);
				prnTol.ShowPreview();
			}
		}

		/// <summary>
		/// Unlike ShowIE429, collects every CC493H15A reply to any sent message of the header and
		/// shows them together in one report.
		/// </summary>
		private void ShowIE493(SimpleActionExecuteEventArgs e) {
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
			var selected = (lit.Module.BusinessObjects.HRAIS2H1H5Header)os.GetObject(e.SelectedObjects[0]);

			os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
			List<byte[]> bl = new List<byte[]>();

			foreach (lit.Module.BusinessObjects.CustomsG2BMessages originatormsg in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", selected.Oid))) {
				foreach (lit.Module.BusinessObjects.CustomsG2BMessages recvdmsg in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", originatormsg.DocUuid))) {
					if (recvdmsg.Type != null) {
						if (recvdmsg.Type.DocType == "CC493H15A-MSG.HRAIS2") {
							bl.Add(recvdmsg.Message);
						}
					}
				}
			}

			if (bl.Count > 0) {
				var pd = new CC493H15AVisualisation();
				pd.DataSource = CreateData493(bl);
				var prnTol = new ReportPrintTool(pd, false);
				prnTol.ShowPreview();
			}
		}

		/// <summary>
		/// Decodes the stored bytes as UTF-8 and wraps the single deserialized message in a list
		/// for the report's data source.
		/// </summary>
		private List<CC429H15A> CreateData(byte[] data) {
			var returnValue = new List<CC429H15A>();
			Encoding enc = new UTF8Encoding(false);
			var b2gdata = enc.GetString(data);

			returnValue.Add(dser429(b2gdata));
			return returnValue;
		}

		/// <summary>
		/// One deserialized message per byte array, in the order the replies were collected.
		/// </summary>
		private List<CC493H15A> CreateData493(List<byte[]> data) {
			var returnValue = new List<CC493H15A>();
			Encoding enc = new UTF8Encoding(false);
			foreach (var i in data) {
				var b2gdata = enc.GetString(i);
				returnValue.Add(dser493(b2gdata));
			}
			return returnValue;
		}

		private static string extract429(byte[] b2gdata, bool l) {
			try {
				File.WriteAllBytes("cc_poruka_iz_baze.xml", b2gdata);
				var enc = new UTF8Encoding(false);
				var g = enc.GetString(b2gdata);
				var doc = new XmlDocument();
				doc.Load(enc.GetString(b2gdata));
				XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
				nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
				nsmgr.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
				nsmgr.AddNamespace("ns3", "b2g");
				nsmgr.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");
				XmlNode xrn = doc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", nsmgr);
				var drn = xrn.FirstChild;
				var sb = new StringBuilder();
				sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				sb.Append(xrn.InnerXml);
				return sb.ToString();
			} catch(Exception) {
				throw;
			}
		}
		/// <summary>
		/// Writes the bytes to a file in the working directory, loads it, and returns the inner XML
		/// of the Content/Data element under the b2g prefix with an XML declaration line in front.
		/// If that element is missing, SelectSingleNode returns null and the following line throws.
		/// </summary>
		private static string extract429(byte[] b2gdata) {
			var filepath = "cc429 _poruka_iz_baze.xml";
			File.WriteAllBytes(filepath, b2gdata);
			if (File.Exists(filepath)) {
				try {
					var doc = new XmlDocument();
					doc.Load(filepath);
					XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
					nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
					nsmgr.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
					nsmgr.AddNamespace("ns3", "b2g");
					nsmgr.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");
					XmlNode xrn = doc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", nsmgr);
					var drn = xrn.FirstChild;
					var sb = new StringBuilder();
					sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
					sb.Append(xrn.InnerXml);
					return sb.ToString();
				} catch(Exception) {
					throw;
				}
			} else {
				return "";
			}
		}

		/// <summary>
		/// XmlSerializer turns the XML string into a CC429H15A; any exception reaches the caller
		/// unchanged.
		/// </summary>
		private static CC429H15A dser429(string xml) {
			try {
				var xmls = new XmlSerializer(typeof(CC429H15A));
				CC429H15A result;
				using (var ms428 = GenerateStreamFromString(xml)) {
					result = (CC429H15A)xmls.Deserialize(ms428);
				}
				var correlationId = result.TechnicalHeader.CorrelationIdentifier;
				return result;
			} catch(Exception) {
				throw;
			}
		}
		private static CC493H15A dser493(string xml) {
			try {
				var xmls = new XmlSerializer(typeof(CC493H15A));
				CC493H15A result;
				using (var ms428 = GenerateStreamFromString(xml)) {
					result = (CC493H15A)xmls.Deserialize(ms428);
				}
				var correlationId = result.TechnicalHeader.CorrelationIdentifier;
				return result;
			} catch(Exception) {
				throw;
			}
		}
		/// <summary>
		/// The writer is flushed but not disposed, because disposing it would close the stream; the
		/// position is reset to 0 so the reader starts at the first character.
		/// </summary>
		private static Stream GenerateStreamFromString(string s) {
			var stream = new MemoryStream();
			var writer = new StreamWriter(stream);
			writer.Write(s);
			writer.Flush();
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Shows the report for the chosen Id; an Id other than IE429 or IE493 does nothing.
		/// </summary>
		private void viewCC429H15_CC493H15_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
			switch (e.SelectedChoiceActionItem.Id) {
				case "IE429":
					ShowIE429(e);
					return;
				case "IE493":
					ShowIE493(e);
					return;
			}
		}
		/// <summary>
		/// The current user's company NatId is the message sender for every outbound message.
		/// </summary>
		private static string GetMessageSender() {
			return litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;
		}
		/// <summary>
		/// Returns an empty delegator id when there is no representative, when the declarant's EORI
		/// does not start with HR, when the importer's EORI is one of dummyEORIvalues, or when the
		/// importer's EORI equals the company's own. Otherwise it returns the importer's NatId or
		/// EORI, chosen by DelegatorIdIsNatId, trimmed. With a representative, declarant HR EORI,
		/// importer EORI unlike the company's and the flag false, the importer's EORI is returned.
		/// </summary>
		private static string GetDelegatorId(lit.Module.BusinessObjects.Party Importer,
								lit.Module.BusinessObjects.Party Declarant,
								lit.Module.BusinessObjects.Party Representative,
								lit.Module.BusinessObjects.OurCompany MessageSender) {
			string[] dummyEORIvalues = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
			string s = "";
			try {
				if(Representative == null) {
					s = "";
				} else if(!string.IsNullOrWhiteSpace(Declarant.EORI) && Declarant.EORI.Substring(0, 2) != "HR") {
					s = "";
				} else if(!string.IsNullOrWhiteSpace(Importer.EORI) && dummyEORIvalues.Contains(Importer.EORI.Trim())) {
					s = "";
				} else if(Importer.EORI != MessageSender.BasicData.EORI) {
					s = Importer.DelegatorIdIsNatId ? Importer.NatId : Importer.EORI;
				}
				if(string.IsNullOrEmpty(s))
					s = "";
				else
					s = s.Trim();
				return s;
			} catch(Exception ee) {
				// Any exception is wrapped with a fixed prefix text plus the original message, and
				// the original exception object is not attached.
				throw new Exception(string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", ee.Message));
			}
		}
		/// <summary>
		/// Invoice-line variant of the TARIC form: the line holds two fixed slots per code kind
		/// instead of collections. On confirm, only the first two codes from the form fill slots 1
		/// and 2; an empty list or a key with no matching object leaves a slot unchanged, and
		/// certificates from the form are not applied.
		/// </summary>
		private void showTARICMeasuresInvoiceitem1_Execute(object sender, SimpleActionExecuteEventArgs e) {
			var gsi = (lit.Module.BusinessObjects.HRAIS2H1H5InvoiceItem)View.CurrentObject;
			var gnc = "";
			var cty = "";
			var pref = "";
			var quota = "";
			var taraddcod = new List<string>();
			var natAddCod = new List<string>();
			var cert = new List<string>();
			if (gsi != null) {
				gnc = gsi.CommodityCode?.CommodityCode ?? "";
				if (gsi.CountryOfPreferentialOrigin != null) {
					cty = gsi.CountryOfPreferentialOrigin.a2Code;
				} else if (gsi.CountryOfOrigin != null) {
					cty = gsi.CountryOfOrigin.a2Code;
				} else {
					cty = "";
				}
				pref = gsi.Preference == null ? "" : gsi.Preference.Code;
				if (gsi.TARICAddCode1 != null) {
					taraddcod.Add(gsi.TARICAddCode1.Code);
				}
				if (gsi.TARICAddCode2 != null) {
					taraddcod.Add(gsi.TARICAddCode2.Code);
				}
				if (gsi.NatAddCode1 != null) {
					natAddCod.Add(gsi.NatAddCode1.Code);
				}
				if (gsi.NatAddCode2 != null) {
					natAddCod.Add(gsi.NatAddCode2.Code);
				}
				quota = gsi.QuotaOrderNumber;
			} else {
				gnc = "";
				cty = "";
				pref = "";
				quota = "";
				taraddcod = new List<string>();
				natAddCod = new List<string>();
				cert = new List<string>();
			}
			var trace = "";
			var endline = "\n";
			trace = trace +
						" Action: " + e.Action.ToString() + endline +
						" CurrentObject: " + e.CurrentObject.ToString() + endline +
						" gnc: " + gnc + endline +
						" cty: " + cty + endline +
						" pref: " + pref + endline;
			var TARICMeasureForm1 = new TARICMeasureForm(this.ObjectSpace);
			TARICMeasureForm1.Text = string.Format("{0} / {1} / {2}", gnc, cty, pref);
			TARICMeasureForm1.gnc = gnc;
			TARICMeasureForm1.cty = cty;
			TARICMeasureForm1.pref = pref;
			TARICMeasureForm1.taraddcod = taraddcod;
			TARICMeasureForm1.nataddcod = natAddCod;
			TARICMeasureForm1.quota = quota;
			TARICMeasureForm1.cert = cert;
			TARICMeasureForm1.vsd = DateTime.Now;
			TARICMeasureForm1.tmc = TradeDirection.Import;
			TARICMeasureForm1.FillData();
			TARICMeasureForm1.ShowDialog();
			if (TARICMeasureForm1.isSelected) {
				quota = TARICMeasureForm1.quota;
				// The quota from the form is written even when empty, replacing the line's
				// previous quota.
				gsi.QuotaOrderNumber = quota;
				var addcod = TARICMeasureForm1.taraddcod;
				if (addcod.Count > 0) {
					var icm = (lit.Module.BusinessObjects.TARICAdditionalCode)gsi.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.TARICAdditionalCode),
											       addcod[0]);
					if (icm != null) {
						gsi.TARICAddCode1 = icm;
					}
				}
				if (addcod.Count > 1) {
					var icm = (lit.Module.BusinessObjects.TARICAdditionalCode)gsi.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.TARICAdditionalCode),
											       addcod[1]);
					if (icm != null) {
						gsi.TARICAddCode2 = icm;
					}
				}

				// The same two-slot rule applies to national codes: the first goes to NatAddCode1,
				// the second to NatAddCode2, and any further ones are ignored.
				addcod = TARICMeasureForm1.nataddcod;
				if (addcod.Count > 0) {
					var icm = (lit.Module.BusinessObjects.RDNationalAdditionalCode)gsi.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDNationalAdditionalCode),
											       addcod[0]);
					if (icm != null) {
						gsi.NatAddCode1 = icm;
					}
				}
				if (addcod.Count > 1) {
					var icm = (lit.Module.BusinessObjects.RDNationalAdditionalCode)gsi.Session.GetObjectByKey(typeof(lit.Module.BusinessObjects.RDNationalAdditionalCode),
											       addcod[1]);
					if (icm != null) {
						gsi.NatAddCode2 = icm;
					}
				}
			}
		}
	}
}
