/*
 * Lets a user exchange customs messages for PNTSHeader declarations with a G2B service from a list
 * view. The Send choice picks a path by item Id: IETS15 is built and sent at once, while IETS13,
 * IETS14, IETS43, IETS50 and PR100A first open a popup detail view over a freshly committed data
 * object, and that dialog's Accepting handler does the sending. Each send path serializes the
 * message to a MemoryStream, checks it against a schema (PR100A excepted), shows it as a tree in a
 * preview form and transmits only when the user picks Send. Receive fetches replies, and
 * ApplyMessage folds each into the matching header's CustomsStatus and MRN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.Controllers;
using lit.Module.Generators.PNTS;
using lit.Module.Processors.PNTS;
using lit.Module.Win.Forms;

namespace lit.Module.Win.Controllers
{
	public partial class WinPNTSController : ViewController
	{
		/// <summary>
		/// Sends IETS15 with no dialog. Returns false when a precondition fails or schema
		/// validation reports errors, and true otherwise, including when the user closes the
		/// preview without sending. An MRN already on the declaration blocks sending, the reverse
		/// of the IETS13 path, which requires one.
		/// </summary>
		bool send_IETS15(lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data data)
		{
			if (data.declaration.Declarant == null)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return false;
			}
			// A declarant whose EORI is null or empty is refused with a message.
			if (string.IsNullOrEmpty(data.declaration.Declarant.EORI))
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantEORI"));
				return false;
			}
			if (!string.IsNullOrWhiteSpace(data.declaration.MRN))
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
				return false;
			}

			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			// A blank LRN is generated here before serializing; if it is still blank afterwards,
			// nothing is serialized or sent and the method returns true.
			if (string.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				data.declaration.AssignLRN();
			}
			if (!string.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				// ovo se shame preko g2b servisa salje na szr
				string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, cube.Company);

				using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg("IETS15", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToIETS15))
				{
					PNTSMessageShemaValidator validator = new PNTSMessageShemaValidator();
					// GoodsPresentedIndicator picks the schema: true selects IETS15P, false
					// IETS15D, and the same choice sets the message type passed to send_msg below.
					// A non-blank result is error text, shown in the validation dialog before
					// returning false.
					string valres = validator.check((data.declaration.GoodsPresentedIndicator ? "IETS15P" : "IETS15D"), ms);
					if (!string.IsNullOrWhiteSpace(valres))
					{
						ShowXmlValidationResults vresmsg = new ShowXmlValidationResults(valres);
						vresmsg.ShowDialog();
						return false;
					}

					// Rewinds the stream, because the validator was handed it and may have moved
					// its position, and the preview must parse the XML from the start.
					ms.Seek(0, SeekOrigin.Begin);

					SendG2bPreviewForm previewform = new SendG2bPreviewForm();
					treeView_Load(previewform.treeView1, ms);
					previewform.treeView1.ExpandAll(); // for debug
					previewform.ShowDialog();

					// Only SendG2bPreviewFormActions.Send transmits; None and any other action end
					// without sending anything.
					switch (previewform.Action)
					{
						case SendG2bPreviewFormActions.None:
							return true;
						case SendG2bPreviewFormActions.Send:
							InteractiveXafCustomsG2BClient.send_msg(data.declaration.GoodsPresentedIndicator ? "IETS15P" : "IETS15D", "PNTS", cube.Company.BasicData.EORI, delegatorid, "", (Guid)data.declaration.Oid, View, Application, data, PNTSMessageGenerator.SerializeToIETS15);
							break;
						default:
							return true;
					}
				}
			}
			return true;
		}
		static string GetDelegatorId(Party Declarant, Party Representative, OurCompany MessageSender)
		{
			string delegatorid = "";
			return delegatorid;
		}

		/// <summary>
		/// Fills the preview tree from the serialized XML. The top node takes the root element's
		/// name and its children come from doc.ChildNodes[1], so the stream is expected to hold one
		/// node before the root element, such as an XML declaration, for index 1 to be the root.
		/// </summary>
		void treeView_Load(System.Windows.Forms.TreeView tv, MemoryStream memoryStream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(memoryStream);

			XmlNode tmpNode = doc.ChildNodes[1];
			tv.Nodes.Clear();
			tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));

			TreeNode tmpNode2 = tv.Nodes[0];

			AddNode(tmpNode, tmpNode2);
		}

		/// <summary>
		/// Mirrors an XML subtree recursively. Each child becomes a tree node named after
		/// XmlNode.Name, and a node with no children instead overwrites its tree node's text with
		/// its InnerText. For &lt;LRN&gt;AB1&lt;/LRN&gt; the element yields a node "LRN" whose
		/// child, first added as "#text", is then renamed "AB1".
		/// </summary>
		private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
		{
			if (inXmlNode.HasChildNodes)
			{
				XmlNodeList nodeList = inXmlNode.ChildNodes;
				for (int i = 0; i <= nodeList.Count - 1; i++)
				{
					XmlNode xNode = inXmlNode.ChildNodes[i];
					inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
					// Indexing by i works because inTreeNode is newly created and empty on entry
					// and children are appended in the same order, so Nodes[i] is the node just
					// added.
					TreeNode tNode = inTreeNode.Nodes[i];
					AddNode(xNode, tNode);
				}
			}
			else
				inTreeNode.Text = inXmlNode.InnerText;
		}


		/// <summary>
		/// Accepting handler of the IETS13 dialog. It first commits the popup's object space so the
		/// amendment fields the user entered are saved, then runs the same serialize, validate,
		/// preview and send steps as the other paths with the IETS13 schema and serializer.
		/// </summary>
		void ieIETS13dlg_Accepting(Object sender, DialogControllerAcceptingEventArgs e)
		{
			((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
			PNTSIETS15_13_Data data = (PNTSIETS15_13_Data)e.AcceptActionArgs.CurrentObject;

			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;

			// ovo se shame preko g2b servisa salje na szr

			string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, cube.Company);
			using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg("IETS13", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToIETS13))
			{
				PNTSMessageShemaValidator validator = new PNTSMessageShemaValidator();
				string valres = validator.check("IETS13", ms);
				if (!string.IsNullOrWhiteSpace(valres))
				{
					ShowXmlValidationResults vresmsg = new ShowXmlValidationResults(valres);
					vresmsg.ShowDialog();
					return;
				}

				ms.Seek(0, SeekOrigin.Begin);

				SendG2bPreviewForm previewform = new SendG2bPreviewForm();
				treeView_Load(previewform.treeView1, ms);
				previewform.treeView1.ExpandAll(); // for debug
				previewform.ShowDialog();
				switch (previewform.Action)
				{
					case SendG2bPreviewFormActions.None:
						return;
					case SendG2bPreviewFormActions.Send:
						InteractiveXafCustomsG2BClient.send_msg("IETS13", "PNTS", cube.Company.BasicData.EORI, "", delegatorid, (Guid)data.declaration.Oid, View, Application, data, PNTSMessageGenerator.SerializeToIETS13);
						break;
					default:
						return;
				}
			}

		}
		/// <summary>
		/// Opens the IETS13 amendment dialog. A missing declarant, an empty declarant EORI or a
		/// blank MRN each stop with a message before any object is created.
		/// </summary>
		void send_IETS13dlg(SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.PNTS.PNTSHeader data)
		{
			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;

			if (data.Declarant == null)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
				return;
			}
			if (string.IsNullOrEmpty(data.Declarant.EORI))
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
				return;
			}

			if (string.IsNullOrWhiteSpace(data.MRN))
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
				return;
			}

			// The data object lives in its own object space and is committed before the view
			// opens, with AmendmentNumber starting at 1, an empty AmendmentReason, and the
			// declaration fetched into that same space by GetObject so both objects belong to one
			// space.
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data));
			lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data dataobj = os.CreateObject<lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data>();
			dataobj.AmendmentReason = "";
			dataobj.AmendmentNumber = 1;
			dataobj.declaration = os.GetObject<lit.Module.BusinessObjects.PNTS.PNTSHeader>(data);
			dataobj.MessageSender = cube.Company.BasicData.EORI;
			os.CommitChanges();
			// These settings have the framework show the detail view as a popup in the current
			// window after this Execute handler returns; the DialogController added below supplies
			// the accept button whose Accepting event performs the send.
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, dataobj);
			e.ShowViewParameters.TargetWindow = TargetWindow.Current;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ieIETS13dlg_Accepting);
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Opens the IETS14 dialog with an empty CancellationReason for the user to fill in; this
		/// path makes no declarant or MRN checks before creating the object.
		/// </summary>
		void send_IETS14dlg(SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.PNTS.PNTSHeader declaration)
		{
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSIETS14Data));
			lit.Module.BusinessObjects.PNTS.PNTSIETS14Data data = os.CreateObject<lit.Module.BusinessObjects.PNTS.PNTSIETS14Data>();
			data.CancellationReason = "";
			data.declaration = os.GetObject<lit.Module.BusinessObjects.PNTS.PNTSHeader>(declaration);
			os.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, data);
			e.ShowViewParameters.TargetWindow = TargetWindow.Current;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ieIETS14dlg_Accepting);
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// After committing the dialog, sets the company EORI as MessageSender and sends IETS14
		/// through the same validate, preview and send steps; send_msg is called here without the
		/// delegator id.
		/// </summary>
		void ieIETS14dlg_Accepting(Object sender, DialogControllerAcceptingEventArgs e)
		{
			((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
			PNTSIETS14Data data = (PNTSIETS14Data)e.AcceptActionArgs.CurrentObject;

			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			data.MessageSender = cube.Company.BasicData.EORI;
			string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, cube.Company);
			using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg("IETS14", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToIETS14))
			{
				PNTSMessageShemaValidator validator = new PNTSMessageShemaValidator();
				string valres = validator.check("IETS14", ms);
				if (!string.IsNullOrWhiteSpace(valres))
				{
					ShowXmlValidationResults vresmsg = new ShowXmlValidationResults(valres);
					vresmsg.ShowDialog();
					return;
				}

				ms.Seek(0, SeekOrigin.Begin);
				SendG2bPreviewForm previewform = new SendG2bPreviewForm();
				treeView_Load(previewform.treeView1, ms);
				previewform.treeView1.ExpandAll(); // for debug
				previewform.ShowDialog();
				switch (previewform.Action)
				{
					case SendG2bPreviewFormActions.None:
						return;
					case SendG2bPreviewFormActions.Send:
						InteractiveXafCustomsG2BClient.send_msg("IETS14", "PNTS", cube.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, PNTSMessageGenerator.SerializeToIETS14);
						break;
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Opens the IETS43 dialog, prefilling ResponseDate with the current local time and leaving
		/// ResponseId empty.
		/// </summary>
		void send_IETS43dlg(SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.PNTS.PNTSHeader declaration)
		{
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSIETS14Data));
			lit.Module.BusinessObjects.PNTS.PNTSIETS43Data data = os.CreateObject<lit.Module.BusinessObjects.PNTS.PNTSIETS43Data>();
			data.ResponseDate = DateTime.Now;
			data.ResponseId = ""; //Naziv i oznaka dodatne documentacije u ime koje se podnosi ovaj zahtjev
			data.declaration = os.GetObject<lit.Module.BusinessObjects.PNTS.PNTSHeader>(declaration);
			os.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, data);
			e.ShowViewParameters.TargetWindow = TargetWindow.Current;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ieIETS43dlg_Accepting);
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Commits the dialog and passes the object to iedlg_Accepting_func with the IETS43 message
		/// type and serializer.
		/// </summary>
		void ieIETS43dlg_Accepting(Object sender, DialogControllerAcceptingEventArgs e)
		{
			((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
			PNTSIETS43Data data = (PNTSIETS43Data)e.AcceptActionArgs.CurrentObject;
			this.iedlg_Accepting_func(data, "IETS43", PNTSMessageGenerator.SerializeToIETS43);
		}

		/// <summary>
		/// Opens the IETS50 dialog, copying the MRN and the supervising customs office from the
		/// declaration; the office is fetched into the new object space so the reference belongs to
		/// the same space as the data object.
		/// </summary>
		void send_IETS50dlg(SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.PNTS.PNTSHeader declaration)
		{
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSIETS50Data));
			lit.Module.BusinessObjects.PNTS.PNTSIETS50Data data = os.CreateObject<lit.Module.BusinessObjects.PNTS.PNTSIETS50Data>();
			data.MRN = declaration.MRN;
			data.SupervisingCustomsOffice = os.GetObject<CustomsOffice>(declaration.SupervisingCustomsOffice);
			data.declaration = os.GetObject<lit.Module.BusinessObjects.PNTS.PNTSHeader>(declaration);
			os.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, data);
			e.ShowViewParameters.TargetWindow = TargetWindow.Current;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ieIETS50dlg_Accepting);
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Commits the dialog and passes the object to iedlg_Accepting_func with the IETS50 message
		/// type and serializer.
		/// </summary>
		void ieIETS50dlg_Accepting(Object sender, DialogControllerAcceptingEventArgs e)
		{
			((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
			PNTSIETS50Data data = (PNTSIETS50Data)e.AcceptActionArgs.CurrentObject;
			this.iedlg_Accepting_func(data, "IETS50", PNTSMessageGenerator.SerializeToIETS50);
		}
		/// <summary>
		/// Entry point for the Send choice. The action already requires a single selected object
		/// whose Declarant is not empty, and this handler also refuses any selection count other
		/// than one. The chosen item's Id picks the path; items with no case here, such as IETS07,
		/// IETS44 and IETS45, reach the default, which only shows the caption and Id.
		/// </summary>
		private void send_g2b_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
		{
			bool treba_daljeo = true;

			if (e.SelectedObjects.Count != 1)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
				treba_daljeo = false;
			}
			else
				if (e.SelectedObjects.Count == 0)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
				treba_daljeo = false;
			}

			// Each path receives the selected header as fetched into this new object space, not
			// the list view's own instance.
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader));
			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;

			if (treba_daljeo)
			{
				switch (e.SelectedChoiceActionItem.Id)
				{
					case "IETS13":
						send_IETS13dlg(e, os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]));
						break;
					case "IETS14":
						send_IETS14dlg(e, os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]));
						break;
					case "IETS15":
						// IETS15 needs no dialog: its data object is built with the constructor
						// rather than through an object space, filled with the company EORI and
						// the header, and sent at once.
						lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data dataobj = new lit.Module.BusinessObjects.PNTS.PNTSIETS15_13_Data();
						dataobj.MessageSender = cube.Company.BasicData.EORI;
						dataobj.declaration = os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]);
						treba_daljeo = send_IETS15(dataobj);
						break;
					case "IETS43":
						send_IETS43dlg(e, os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]));
						break;
					case "IETS50":
						send_IETS50dlg(e, os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]));
						break;
					case "PR100A":
						send_PR100Adlg(e, os.GetObject((lit.Module.BusinessObjects.PNTS.PNTSHeader)e.SelectedObjects[0]));
						break;
					default:
						XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
						break;
				}
			}
		}

		/// <summary>
		/// Opens the PR100A dialog with the declaration's MRN and the declaration fetched into the
		/// new object space.
		/// </summary>
		void send_PR100Adlg(SingleChoiceActionExecuteEventArgs e, lit.Module.BusinessObjects.PNTS.PNTSHeader declaration)
		{
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PR100Data));
			lit.Module.BusinessObjects.PNTS.PR100Data data = os.CreateObject<lit.Module.BusinessObjects.PNTS.PR100Data>();
			data.MRN = declaration.MRN;
			data.declaration = os.GetObject<lit.Module.BusinessObjects.PNTS.PNTSHeader>(declaration);
			os.CommitChanges();
			e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, data);
			e.ShowViewParameters.TargetWindow = TargetWindow.Current;
			e.ShowViewParameters.Context = TemplateContext.PopupWindow;
			DialogController dc = Application.CreateController<DialogController>();
			dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(PR100Adlg_Accepting);
			e.ShowViewParameters.Controllers.Add(dc);
		}

		/// <summary>
		/// Commits the dialog so the user's entries are saved, then hands the object to
		/// PR100Adlg_Accepting_func.
		/// </summary>
		void PR100Adlg_Accepting(Object sender, DialogControllerAcceptingEventArgs e)
		{
			((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
			PR100Data data = (PR100Data)e.AcceptActionArgs.CurrentObject;
			PR100Adlg_Accepting_func(data);
		}


		/// <summary>
		/// Sends PR100A as an upload followed by a GS001A message that refers to it. Before that it
		/// fills LRN, MRN and DocumentsAvailable from the declaration and stamps the company EORI
		/// as MessageSender.
		/// </summary>
		void PR100Adlg_Accepting_func(lit.Module.BusinessObjects.PNTS.PR100Data data)
		{
			IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5AttachedDocument));
			long totalcnt = 0;
			int Count = 0;

			if (Count == 0) return;
			if (Count > 10)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Odabrano je više od 10 datoteka.");
				return;
			}
			// The size limit works out to 3 * 20 * 1024 * 1024 = 62,914,560 bytes; a larger total
			// is refused with a message.
			if (totalcnt > 3 * 20 * 1024 * 1024)
			{
				XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Ukupna veličina datoteka je prevelika.");
				return;
			}

			IObjectSpace osPR100 = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PR100Data));

			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
			string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, cube.Company);
			data.MessageSender = cube.Company.BasicData.EORI;

			data.LRN = data.declaration.LRN;
			data.MRN = data.declaration.MRN;
			// DocumentsAvailable is the count of RequestedDocuments, so an empty collection gives
			// 0.
			data.DocumentsAvailable = data.RequestedDocuments.Count;

			osPR100.CommitChanges();

			lit.Module.BusinessObjects.CustomsG2BMessages resp = null;

			// AssignLRN runs only when the declaration's LRN is blank; if it is still blank
			// afterwards, nothing is previewed or sent.
			if (string.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				data.declaration.AssignLRN();
			}
			if (!string.IsNullOrWhiteSpace(data.declaration.LRN))
			{
				// poruka se generira samo da bi se prikazala poruka za slanje
				using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg("PR100A", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToPR100A_bare))
				{
					SendG2bPreviewForm previewform = new SendG2bPreviewForm();
					treeView_Load(previewform.treeView1, ms);
					previewform.treeView1.ExpandAll(); // for debug
					previewform.ShowDialog();

					// Only Send goes on to the upload; any other choice returns with nothing
					// transmitted. This path makes no schema check.
					switch (previewform.Action)
					{
						case SendG2bPreviewFormActions.None: return;
						case SendG2bPreviewFormActions.Send:
							break;
						default:
							return;
					}

					// These headers travel with the upload. A fresh GUID becomes the trader
					// message id and is reused for the GS001A send below, so both messages carry
					// the same id; Description and DelegatorId are added only when the MRN and
					// delegator id are not blank.
					Dictionary<string, string> xheaders = new Dictionary<string, string>();
					string msguuid = System.Guid.NewGuid().ToString();
					xheaders.Add("X-CURH-G2B-TraderMsgId", msguuid);
					xheaders.Add("X-CURH-G2B-MimeType", "application/xml");
					xheaders.Add("X-CURH-G2B-DocumentType", "PR100A-MSG.PNTS");
					xheaders.Add("X-CURH-G2B-AppId", "PNTS.HR");
					xheaders.Add("X-CURH-G2B-TraderId", litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId);
					string xdescription = data.declaration.MRN;
					if (!string.IsNullOrWhiteSpace(xdescription))
					{
						data.Description = xdescription;
						xheaders.Add("X-CURH-G2B-Description", xdescription);
					}
					if (!string.IsNullOrWhiteSpace(delegatorid))
					{
						xheaders.Add("X-CURH-G2B-DelegatorId", delegatorid);
					}
					xheaders.Add("X-CURH-G2B-TraderAppId", "CYRILIO d.o.o. - lit");

					byte[] FileInBytes;
					// upload_msg returns the service response and, through FileInBytes, the bytes
					// that were uploaded.
					resp = InteractiveXafCustomsG2BClient.upload_msg("PR100A", "PNTS.HR", cube.Company.BasicData.EORI, delegatorid, msguuid, (Guid)data.declaration.Oid, xheaders, View, Application, data, PNTSMessageGenerator.SerializeToPR100A_bare, out FileInBytes, true);
					// uzmi id zatim stvori gs100 i posalji ga
					string respstr = System.Text.Encoding.UTF8.GetString(resp.ResponseBody);
					XmlDocument respdoc = new XmlDocument();
					respdoc.LoadXml(respstr);
					// The response body is read as UTF-8 XML whose root element carries a uri
					// attribute; that value serves as the attachment id, and with the Base64 form
					// of the uploaded bytes it goes into the GS001A data. A root without that
					// attribute makes this line throw.
					string attfileid = respdoc.DocumentElement.Attributes["uri"].Value;
					string attchb64 = Convert.ToBase64String(FileInBytes);
					PNTSGS001Data gs100data = new PNTSGS001Data(attfileid, attchb64, xheaders, data.declaration);
					resp = InteractiveXafCustomsG2BClient.send_msg("GS001A", "PNTS.HR", cube.Company.BasicData.EORI, delegatorid, msguuid, (Guid)data.declaration.Oid, View, Application, gs100data, PNTSMessageGenerator.SerializeToGS001A);
				}
			}
		}


		/// <summary>
		/// Shared accept path for IETS43 and IETS50. messtype is both the schema name given to the
		/// validator and the message type given to send_msg, and serializator turns the data object
		/// into the message stream; the PNTSData constraint provides declaration and MessageSender.
		/// </summary>
		void iedlg_Accepting_func<T>(T data, string messtype, Func<string, T, string, string, MemoryStream> serializator) where T : lit.Module.BusinessObjects.PNTS.PNTSData
		{
			CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;

			string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, cube.Company);
			data.MessageSender = cube.Company.BasicData.EORI;
			using (MemoryStream ms = InteractiveXafCustomsG2BClient.serialize_msg(messtype, delegatorid, data.declaration.Oid.ToString(), data, serializator))
			{
				PNTSMessageShemaValidator validator = new PNTSMessageShemaValidator();
				string valres = validator.check(messtype, ms);
				if (!string.IsNullOrWhiteSpace(valres))
				{
					ShowXmlValidationResults vresmsg = new ShowXmlValidationResults(valres);
					vresmsg.ShowDialog();
					return;
				}
				ms.Seek(0, SeekOrigin.Begin);

				SendG2bPreviewForm previewform = new SendG2bPreviewForm();
				treeView_Load(previewform.treeView1, ms);
				previewform.treeView1.ExpandAll(); // for debug
				previewform.ShowDialog();
				switch (previewform.Action)
				{
					case SendG2bPreviewFormActions.None:
						return;
					case SendG2bPreviewFormActions.Send:
						InteractiveXafCustomsG2BClient.send_msg(messtype, "PNTS", cube.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, serializator);
						break;
					default:
						return;
				}
			}

		}

		/// <summary>
		/// Entry point for the Receive choice. RECV_SEL requests only messages correlated with the
		/// selected headers' Oids, and RECV_ALL requests all PNTS.HR messages while reporting
		/// progress through a ProgressNotifier.
		/// </summary>
		private void recv_g2b_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
		{
			switch (e.SelectedChoiceActionItem.Id)
			{
				case "RECV_SEL":
					{
						Tracing.Tracer.LogText("Starting to receive messages");
						if (e.SelectedObjects.Count == 0)
						{
							XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
							return;
						}

						List<Guid> ltmp = new List<Guid>();
						foreach (var obj in e.SelectedObjects)
						{
							PNTSHeader pnts = (PNTSHeader)ObjectSpace.GetObject(obj);

							ltmp.Add((Guid)pnts.Oid);
							Tracing.Tracer.LogText(string.Format("LRN: {0}", pnts.LRN));
						}
						// Messages are applied oldest first by PreparedOn, so under the
						// equal-or-higher priority rule in ApplyMessage a later message of equal
						// priority replaces an earlier one.
						foreach (lit.Module.BusinessObjects.CustomsG2BMessages msg in InteractiveXafCustomsG2BClient.recv_sel("PNTS.HR", ltmp.ToArray(), View, Application).OrderBy(x => x.PreparedOn))
						{
							ApplyMessage(msg);
						}
						// ApplyMessage commits through object spaces of its own, so the list is
						// refreshed to show the new status and MRN.
						View.RefreshDataSource();
					}
					break;
				case "RECV_ALL":
					{
						lit.Module.Win.Utils.ProgressNotifier dlg = new lit.Module.Win.Utils.ProgressNotifier();

						foreach (lit.Module.BusinessObjects.CustomsG2BMessages msg in InteractiveXafCustomsG2BClient.recv_all("PNTS.HR", View, Application, dlg))
						{
							ApplyMessage(msg);
						}
						View.RefreshDataSource();
					}
					break;
				default:
					XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
					break;
			}
		}

		/// <summary>
		/// Returns a MemoryStream holding s, positioned at 0 so a reader starts at the first byte.
		/// The writer is flushed but not disposed, since disposing it would also close the stream.
		/// </summary>
		static System.IO.Stream GenerateStreamFromString(string s)
		{
			MemoryStream stream = new MemoryStream();
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(s);
			writer.Flush();
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Folds one received message into its declaration. The received message's CorId is matched
		/// against an outgoing record's DocUuid, and that record's CorId against a header Oid; if
		/// either lookup finds nothing, the method changes nothing.
		/// </summary>
		void ApplyMessage(CustomsG2BMessages rcvdmsg)
		{
			// Priority per status code: a new status replaces the current one only when its number
			// is equal or higher, and codes not listed count as 0.
			Dictionary<string, int> ptable = new Dictionary<string, int> {
						{"TS11",7},
						{"TS12",7},
						{"TS28E",6},
						{"TS20",6},
						{"TS018",4},
						{"TS017",4},
						{"TS019",4},
						{"TS47",4},
						{"TS46",4},
						{"TS42",4},
						{"TS09",3},
						{"TS10",3},
						{"TS60",4},
						{"TS16D",3},
						{"TS16P",3},
						{"16PN",3},
						{"TS28D",3},
						{"TS28P",3},
						{"28PN",2},
						{"TS928",2},
						{"TS15P",1},{"TS15D",1},{"TS13",1},
						{"TS14",1},{"TS07D",1},{"TS43A",1},{"100A",1},{"TS50",1}
					};

			IObjectSpace osCU = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
			IObjectSpace osPNTSHeader = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.PNTS.PNTSHeader));

			lit.Module.BusinessObjects.CustomsG2BMessages rmsg = null;
			lit.Module.BusinessObjects.PNTS.PNTSHeader dataobj = null;

			string sstat = "";
			string nstat = "";
			rmsg = (CustomsG2BMessages)osCU.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
			if (rmsg != null)
			{
				dataobj = (PNTSHeader)osPNTSHeader.FindObject(typeof(PNTSHeader), CriteriaOperator.Parse("Oid=?", rmsg.CorId));
			}
			if (dataobj != null)
			{
				// A header with no status gets a new CustomsStatus created in the header's own
				// session before anything is read from it.
				if (dataobj.CustomsStatus == null)
					dataobj.CustomsStatus = new CustomsStatus(dataobj.Session);
				sstat = dataobj.CustomsStatus.StatusCode ?? "";
				// The received message is fetched into the header's object space so it can be
				// assigned to the status's message references.
				lit.Module.BusinessObjects.CustomsG2BMessages tmp = osPNTSHeader.GetObject(rcvdmsg);
				nstat = (tmp.Type == null) ? "" : tmp.Type.Name;
				dataobj.CustomsStatus.LastMessage = tmp;
				// Example: current TS28P (3) and new TS15D (1) gives 1 < 3, so StatusCode,
				// ActiveMessage and StatusTime keep their values while LastMessage still moves to
				// the new message. With current TS15D and new TS28P, 3 >= 1 and the status
				// advances; an unlisted current code (0) yields to any message.
				int currs = (ptable.ContainsKey(sstat)) ? ptable[sstat] : 0;
				int newst = (ptable.ContainsKey(nstat)) ? ptable[nstat] : 0;
				if (newst >= currs)
				{
					dataobj.CustomsStatus.StatusCode = nstat;
					dataobj.CustomsStatus.ActiveMessage = tmp;
					dataobj.CustomsStatus.StatusTime = tmp.PreparedOn;
				}

				#region Spremanje veza na odgovor na MRN
				if (tmp.Type != null)
				{
					switch (tmp.Type.DocType)
					{
						// An IETS28P reply with a matching LRN that arrives while the header has
						// no MRN sets the MRN and also forces the status to this message, whatever
						// its priority.
						case "IETS28P-MSG.PNTS":
							{
								IETS28Data ietstmsg = (IETS28Data)PNTSMessageProcessor.processG2BMessage("IETS28P-MSG.PNTS", tmp.MessageXml);
								if (string.IsNullOrWhiteSpace(dataobj.MRN) && dataobj.LRN == ietstmsg.LRN)
								{
									dataobj.MRN = ietstmsg.MRN;
									dataobj.CustomsStatus.StatusCode = nstat;
									dataobj.CustomsStatus.ActiveMessage = tmp;
									dataobj.CustomsStatus.StatusTime = tmp.PreparedOn;
								}
							}
							break;
						case "IETS18-MSG.PNTS":
							{
								// IETS18 only fills a missing MRN when the LRN matches; the status
								// stays as the priority rule set it.
								IETS18Data ietstmsg = (IETS18Data)PNTSMessageProcessor.processG2BMessage("IETS18-MSG.PNTS", tmp.MessageXml);
								if (dataobj.LRN == ietstmsg.LRN && string.IsNullOrWhiteSpace(dataobj.MRN))
									dataobj.MRN = ietstmsg.MRN;
							}
							break;
						default:
							break;
					}
				}
				#endregion

				// Only the header's object space is committed; osCU serves only for the lookup.
				osPNTSHeader.CommitChanges();
			}
		}

		/// <summary>
		/// Accepting the attach popup commits this controller's object space and refreshes the
		/// popup's view.
		/// </summary>
		private void addAttachedDocument_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
		{
			ObjectSpace.CommitChanges();
			e.PopupWindowView.Refresh();
		}

		/// <summary>
		/// Builds the attach popup: a new PNTSAttachedDocument linked to the current header in a
		/// separate object space, shown in edit mode. When the current object is not a PNTSHeader,
		/// no view is assigned to e.View.
		/// </summary>
		private void addAttachedDocument_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
		{
			IObjectSpace os = Application.CreateObjectSpace(View.ObjectTypeInfo.Type);
			lit.Module.BusinessObjects.PNTS.PNTSHeader pnts = os.GetObject(View.CurrentObject) as lit.Module.BusinessObjects.PNTS.PNTSHeader;

			lit.Module.BusinessObjects.PNTS.PNTSAttachedDocument att = null;
			if (pnts != null)
			{
				att = os.CreateObject<lit.Module.BusinessObjects.PNTS.PNTSAttachedDocument>();
				att.PNTSHeader = pnts;
			}
			if (att != null)
			{
				DetailView dv = Application.CreateDetailView(os, att);
				dv.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
				e.View = dv;
			}
		}
	}
}
