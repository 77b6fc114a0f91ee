/*
 * A Windows Forms view controller that adds "Send" and "Receive" choice actions to list views of
 * AESEXTHeader declarations and exchanges customs G2B messages for them. To send, it builds a
 * message data object for the chosen item and serializes it through
 * InteractiveXafCustomsG2BClient.serialize_msg with an AESMessageGenerator serializer. It then
 * checks the XML against the schema, shows it as a tree preview, and sends it only when the user
 * confirms. The IE614 item first opens a modal detail view, and sending starts from that dialog's
 * Accepting handler. Receiving fetches messages, and ApplyMessage links each one back to its
 * header through the stored outgoing message, then updates the customs status by rank and takes
 * the MRN from CC628 replies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using lit.Module.Generators.AES;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;
using System.Xml;
using lit.Module.BusinessObjects.AES.EXT;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.Controllers;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.XtraReports.UI;
using System.Reflection;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.ExpressApp.ReportsV2.Win;

namespace lit.Module.Win.Controllers.AES
{
    // For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx.
    public class WinAESEXTController : ViewController
    {
        /// <summary>
        /// Designer container that owns the two actions and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Choice action whose item Ids ("IE615", "IE613", "IE614") are dispatched in send_Execute.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        /// <summary>
        /// Choice action whose item Ids ("RECV_SEL", "RECV_ALL") are dispatched in recv_Execute.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;

        /// <summary>
        /// The actions and their items are built in InitializeComponent, so the controller needs no
        /// further setup here.
        /// </summary>
        public WinAESEXTController()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.

        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }

        /// <summary>
        /// Returns false when it stops early (an MRN is already assigned, or schema validation
        /// failed), and true otherwise. It also returns true when the user closes the preview
        /// without sending.
        /// </summary>
        private bool send_IE615(AESIE615_613Data data)
        {
            // IE615 is only allowed while the declaration has no MRN; a header that already has
            // one is refused with a localized message.
            if (!string.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;
            // The delegator id stays empty here, so both the serialized sender id and the
            // delegator argument of send_msg are empty strings.
            string DelegatorId = "";

            string messageType = "CC615C";
            string senderId = DelegatorId;

            // The stream is disposed when the using block ends, after validation, preview and any
            // sending are done.
            using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg(messageType,
                senderId, data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC615_613))
            {
                // ovdje napravi schema validate
                string ret = new AESMessageShemaValidator().check("CC615C", memoryStream);
                // A non-blank string from the validator holds the schema errors. These are shown
                // in a dialog and nothing is sent.
                if (!String.IsNullOrWhiteSpace(ret))
                {
                    ShowXmlValidationResults frm = new lit.Module.Win.Forms.ShowXmlValidationResults(ret);
                    frm.ShowDialog();
                    return false;
                }
                // Rewinds the stream so the XML loader reads from the start, whatever position the
                // validator left it at.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm frm_g2bp = new SendG2bPreviewForm();
                treeView_Load(frm_g2bp.treeView1, memoryStream);
                frm_g2bp.treeView1.ExpandAll();
                frm_g2bp.ShowDialog();
                // None means the preview was closed without choosing to send. Any Action value
                // other than Send also ends without sending.
                if (frm_g2bp.Action == SendG2bPreviewFormActions.None) return true;
                if (frm_g2bp.Action == SendG2bPreviewFormActions.Send)
                {
                    InteractiveXafCustomsG2BClient.send_msg<AESIE615_613Data>(messageType,
                       "NECA", ube.Company.BasicData.EORI, DelegatorId, "", data.declaration.Oid,
                       this.View, this.Application, data, AESMessageGenerator.SerializeToCC615_613);

                }
            }
            return true;
        }
        
        /// <summary>
        /// Mirrors send_IE615 for the CC613C message with the opposite precondition: the
        /// declaration must already have an MRN.
        /// </summary>
        private bool send_IE613(AESIE615_613Data data)
        {
            if (String.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;
            string DelegatorId = "";

            string messageType = "CC613C";
            string senderId = DelegatorId;

            using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg(messageType,
                senderId, data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC615_613))
            {
                // ovdje napravi schema validate
                string ret = new AESMessageShemaValidator().check("CC613C", memoryStream);
                if (!String.IsNullOrWhiteSpace(ret))
                {
                    ShowXmlValidationResults frm = new lit.Module.Win.Forms.ShowXmlValidationResults(ret);
                    frm.ShowDialog();
                    return false;
                }
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm frm_g2bp = new SendG2bPreviewForm();
                treeView_Load(frm_g2bp.treeView1, memoryStream);
                frm_g2bp.treeView1.ExpandAll();
                frm_g2bp.ShowDialog();
                if (frm_g2bp.Action == SendG2bPreviewFormActions.None) return true;
                if (frm_g2bp.Action == SendG2bPreviewFormActions.Send)
                {
                    InteractiveXafCustomsG2BClient.send_msg<AESIE615_613Data>(messageType,
                       "NECA", ube.Company.BasicData.EORI, DelegatorId, "", data.declaration.Oid,
                       this.View, this.Application, data, AESMessageGenerator.SerializeToCC615_613);

                }
            }
            return true;
        }
        
        /// <summary>
        /// Commits the popup's object space before reading its current object, so the amendment
        /// data is saved before the message is built from it.
        /// </summary>
        private void ie613dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            (sender as Controller).Frame.View.ObjectSpace.CommitChanges();
            AESIE615_613Data data = (AESIE615_613Data)e.AcceptActionArgs.CurrentObject;
            
            this.iedlg_Accepting_func<AESIE615_613Data>(data, "CC613C", AESMessageGenerator.SerializeToCC615_613);
            return;

        }

        /// <summary>
        /// Checks the header's declarant, declarant EORI and MRN. It then opens a new
        /// AESIE615_613Data object in a modal popup whose Accept button triggers
        /// ie613dlg_Accepting.
        /// </summary>
        private void send_ie613dlg(SingleChoiceActionExecuteEventArgs e, AESEXTHeader data)
        {
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;
            if (data.Declarant == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return;
            }
            if (string.IsNullOrEmpty(data.Declarant.EORI))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return;
            }
            if (String.IsNullOrWhiteSpace(data.MRN))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return;
            }
            // A separate object space is used for the popup. GetObject brings the header into that
            // space so the new data object can reference it.
            var objSpace = this.Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.AES.AESIE615_613Data));
            AESIE615_613Data new_aesh = objSpace.CreateObject<AESIE615_613Data>();
            new_aesh.declaration = objSpace.GetObject<AESEXTHeader>(data);
            new_aesh.MessageSender = ube.Company.BasicData.NatId;
            
            // The new data object is committed before the popup opens, so it is already stored
            // even if the dialog is later cancelled.
            objSpace.CommitChanges();

            e.ShowViewParameters.CreatedView = this.Application.CreateDetailView(objSpace, new_aesh);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dc = this.Application.CreateController<DialogController>();
            dc.Accepting += ie613dlg_Accepting; // Handling the Accepting Event. An alternative to the SimpleActionExecute event
            e.ShowViewParameters.Controllers.Add(dc); // Add the dc  DialogController object to the ShowViewParameters.Controllers collection
        }
        
        
        /// <summary>
        /// Commits the popup's edits to the invalidation request, then builds and sends the CC614C
        /// message from that object.
        /// </summary>
        private void ie614dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            (sender as Controller).Frame.View.ObjectSpace.CommitChanges();
            AESEXTIE614Data data = (AESEXTIE614Data)e.AcceptActionArgs.CurrentObject;

            iedlg_Accepting_func614(data, "CC614C", AESMessageGenerator.SerializeToCC614EXT);
            return;

        }


        /// <summary>
        /// Works like iedlg_Accepting_func but is typed to AESEXTIE614Data and sets MessageSender
        /// to the company NatId. Validation failure or closing the preview ends it without sending.
        /// </summary>
        private void iedlg_Accepting_func614(AESEXTIE614Data data, string messtype, Func<string, AESEXTIE614Data, string, string, MemoryStream> serializator)
        {
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;

            var decl = data.declaration;

            // The delegator id is derived from the header's declarant and representative relative
            // to the current company; see GetDelegatorId.
            string DelegatorId = GetDelegatorId(data.declaration.Declarant,
                data.declaration.Representative, ube.Company);

            data.MessageSender = ube.Company.BasicData.NatId;
            using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg(messtype,
                DelegatorId, data.declaration.Oid.ToString(), data, serializator))
            {
                // ovdje napravi schema validate
                string ret = new AESMessageShemaValidator().check(messtype, memoryStream);
                if (!String.IsNullOrWhiteSpace(ret))
                {
                    ShowXmlValidationResults frm = new lit.Module.Win.Forms.ShowXmlValidationResults(ret);
                    frm.ShowDialog();
                    return;
                }
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm frm_g2bp = new SendG2bPreviewForm();
                treeView_Load(frm_g2bp.treeView1, memoryStream);
                frm_g2bp.treeView1.ExpandAll();
                frm_g2bp.ShowDialog();
                if (frm_g2bp.Action == SendG2bPreviewFormActions.None) return;
                if (frm_g2bp.Action == SendG2bPreviewFormActions.Send)
                {
                    InteractiveXafCustomsG2BClient.send_msg<AESEXTIE614Data>(messtype,
                       "NECA", ube.Company.BasicData.EORI, data.declaration.Oid,
                       this.View, this.Application, data, serializator);
                }
            }
            return;
        }
        
        
        /// <summary>
        /// Same checks as send_ie613dlg, then creates an invalidation request stamped with the
        /// current local time and an empty reason for the user to fill in the popup.
        /// </summary>
        private void send_ie614dlg(SingleChoiceActionExecuteEventArgs e, AESEXTHeader declaration)
        {
            if (declaration.Declarant == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return;
            }
            if (string.IsNullOrEmpty(declaration.Declarant.EORI))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return;
            }
            if (String.IsNullOrWhiteSpace(declaration.MRN))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return;
            }
            var objSpace = this.Application.CreateObjectSpace(typeof(AESEXTIE614Data));
            AESEXTIE614Data new_aesh = objSpace.CreateObject<AESEXTIE614Data>();
            new_aesh.InvalidationRequestDateAndTime = DateTime.Now;
            new_aesh.InvalidationReason = "";
            new_aesh.declaration = objSpace.GetObject<AESEXTHeader>(declaration);
            // Committed before the view opens, so the request record exists even if the dialog is
            // not accepted.
            objSpace.CommitChanges();

            e.ShowViewParameters.CreatedView = this.Application.CreateDetailView(objSpace, new_aesh);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dc = this.Application.CreateController<DialogController>();
            dc.Accepting += ie614dlg_Accepting; // Handling the Accepting Event. An alternative to the SimpleActionExecute event
            e.ShowViewParameters.Controllers.Add(dc); // Add the dc  DialogController object to the ShowViewParameters.Controllers collection
        }


        /// <summary>
        /// Generic path for message data derived from AESEXTData. It sets MessageSender to the
        /// company EORI, serializes with the given serializator, validates, previews, and sends
        /// only on the Send choice.
        /// </summary>
        private void iedlg_Accepting_func<T>(T data, string messtype, Func<string, T, string, string, MemoryStream> serializator) where T : AESEXTData
        {
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;

            var decl = data.declaration;
            
            string DelegatorId = GetDelegatorId(data.declaration.Declarant,
                data.declaration.Representative, ube.Company);

            data.MessageSender = ube.Company.BasicData.EORI;

            using (MemoryStream memoryStream = InteractiveXafCustomsG2BClient.serialize_msg<T>(messtype,
                DelegatorId, data.declaration.Oid.ToString(), data, serializator))
            {
                // ovdje napravi schema validate
                string ret = new AESMessageShemaValidator().check(messtype, memoryStream);
                if (!String.IsNullOrWhiteSpace(ret))
                {
                    ShowXmlValidationResults frm = new lit.Module.Win.Forms.ShowXmlValidationResults(ret);
                    frm.ShowDialog();
                    return;
                }
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm frm_g2bp = new SendG2bPreviewForm();
                treeView_Load(frm_g2bp.treeView1, memoryStream);
                frm_g2bp.treeView1.ExpandAll();
                frm_g2bp.ShowDialog();
                if (frm_g2bp.Action == SendG2bPreviewFormActions.None) return;
                if (frm_g2bp.Action == SendG2bPreviewFormActions.Send)
                {
                    InteractiveXafCustomsG2BClient.send_msg<T>(messtype,
                       "NECA", ube.Company.BasicData.EORI ,data.declaration.Oid,
                       this.View, this.Application, data, serializator);

                }
            }
        }

        /// <summary>
        /// Returns an empty string unless a representative exists and the declarant is not excluded
        /// by the rules below. In that case it returns the declarant's NatId or EORI, depending on
        /// DelegatorIdIsNatId. Any exception, including one from a null Declarant when a
        /// representative is set, is rethrown with a fixed message prefix.
        /// </summary>
        private static String GetDelegatorId(Party Declarant, Party Representative, OurCompany MessageSender)
        {
            string[] bezposrednji_HR = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
            String DelegatorId = "";
            try
            {
                // Without a representative the declarant sends on its own behalf, so there is no
                // delegator.
                if (Representative == null)
                {
                    DelegatorId = "";
                }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI) && Declarant.EORI.Substring(0, 2) != "HR")
                {
                    DelegatorId = "";
                }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI) && bezposrednji_HR.Contains(Declarant.EORI.Trim()))
                {
                    DelegatorId = "";
                }
                else if (Declarant.EORI != MessageSender.BasicData.EORI)
                {
                    DelegatorId = (Declarant.DelegatorIdIsNatId) ? Declarant.NatId : Declarant.EORI;
                }
                // Normalizes a null result to "" and trims any other value, so callers always
                // receive a non-null string.
                if (string.IsNullOrEmpty(DelegatorId))
                {
                    DelegatorId = "";
                } else
                {
                    DelegatorId = DelegatorId.Trim();

                }
                return DelegatorId;
            }
            catch (Exception eks)
            {
                throw new Exception(
                    string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", eks.Message)
                    );
            }

        }
        /// <summary>
        /// Loads the serialized message into the preview TreeView. The root tree node is labelled
        /// with the document element name, and AddNode fills it from the XML.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();

            doc.Load(memoryStream);

            // Index 1 is used as the root element, which relies on the document's first child node
            // (index 0) being the XML declaration.
            XmlNode rootNode = doc.ChildNodes[1];
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(rootNode, tNode);



        }
        /// <summary>
        /// Recursively mirrors XML nodes as tree nodes. A node with no children has its label
        /// replaced by its inner text. For example, an element MRN holding text "X" becomes node
        /// "MRN" with a child whose label "#text" is replaced by "X". An empty element ends up with
        /// an empty label.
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
                    // Indexing by i works because each loop pass appends exactly one node, so the
                    // new node sits at position i.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.Text = inXmlNode.InnerText.ToString();
            }
        }
        
        /// <summary>
        /// Entry point of the Send action. It checks the selection, loads the selected header into
        /// a new object space and dispatches on the chosen item Id. Unknown Ids only show the item
        /// caption and Id.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool Result = true;
            if (e.SelectedObjects.Count != 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                Result = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                Result = false;
            }
            // selaesh is only assigned in the IE614 branch.
            AESEXTHeader selaesh; ;
            var objSpace = this.Application.CreateObjectSpace(typeof(AESEXTHeader));
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;

            if (Result)
            {
                switch (e.SelectedChoiceActionItem.Id)
                {
                    case "IE615":
                        // IE615 and IE613 data objects are created with the parameterless
                        // constructor rather than through an object space, and are passed straight
                        // to the send methods.
                        AESIE615_613Data data = new AESIE615_613Data();
                        data.MessageSender = ube.Company.BasicData.NatId;
                        data.declaration = (AESEXTHeader)objSpace.GetObject(e.SelectedObjects[0]);
                        Result = send_IE615(data);
                        return;
                    case "IE613":
                        AESIE615_613Data data_ie613 = new AESIE615_613Data();
                        data_ie613.MessageSender = ube.Company.BasicData.NatId;
                        data_ie613.declaration = (AESEXTHeader)objSpace.GetObject(e.SelectedObjects[0]);
                        Result = send_IE613(data_ie613);
                        return;
                    case "IE614":
                        selaesh = (AESEXTHeader)objSpace.GetObject(e.SelectedObjects[0]);
                        // IE614 does not send directly. It opens the invalidation request popup,
                        // and sending happens when that dialog is accepted.
                        send_ie614dlg(e, selaesh);
                        return;
                    default:
                        DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                        break;
                }
            }
        }

        /// <summary>
        /// Entry point of the Receive action. RECV_SEL fetches messages for the selected headers
        /// and RECV_ALL fetches all pending ones; each message is passed to ApplyMessage, and the
        /// list is refreshed afterwards.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            ProgressNotifier pn;
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    DevExpress.Persistent.Base.Tracing.Tracer.LogText("Starting to receive messages");
                    if (e.SelectedObjects.Count == 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                    }
                    else
                    {
                        // The receive call takes header Oids, so the selected objects are resolved
                        // in the view's object space and reduced to their Guid keys.
                        List<Guid> cid = new List<Guid>();
                        foreach (Object obj in e.SelectedObjects)
                        {
                            var aesrr = (AESEXTHeader)this.ObjectSpace.GetObject(obj);
                            cid.Add(aesrr.Oid);
                        }
                        // Messages are applied oldest first by PreparedOn. Because ApplyMessage
                        // replaces a status when the ranks are equal, the latest message of a
                        // given rank is the one that remains active.
                        foreach (CustomsG2BMessages msg in InteractiveXafCustomsG2BClient.recv_sel("NECA.HR", cid.ToArray(),
                            this.View, this.Application).OrderBy(x=>x.PreparedOn))
                        {
                            this.ApplyMessage(msg);
                        }
                        this.View.RefreshDataSource();

                    }
                    // Returns after its own refresh, so the refresh after the switch only runs for
                    // RECV_ALL.
                    return;

                case "RECV_ALL":
                    // The progress notifier is passed to recv_all to report progress while it
                    // fetches.
                    pn = new ProgressNotifier();
                    foreach (CustomsG2BMessages msg in
                        InteractiveXafCustomsG2BClient.recv_all("NECA.HR", this.View, this.Application, pn))
                    {
                        ApplyMessage(msg);
                    }
                    break;
                default:
                    DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    return;
            }
            this.View.RefreshDataSource();
            return;
        }
        /// <summary>
        /// Finds the header a received message belongs to and updates its customs status. The
        /// received message's CorId is matched to a stored message's DocUuid, and that message's
        /// CorId is matched to the header Oid. If either lookup finds nothing, nothing is changed.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // Rank of each status or message type; names not listed rank 0. A new message becomes
            // the active status only if its rank is at least the current one. For example, current
            // "IE628" (3) with incoming "IE615" (1) keeps IE628, while incoming "IE609" (4)
            // replaces it.
            Dictionary<string, int> trans = new Dictionary<string, int>()
            {
                {"IE609", 4 }, // messages 
                {"IE604", 4 }, // messages 
                {"IE628", 3 },
                {"IE615", 1},
                {"IE613", 1 },
                {"IE614", 1 }
            };
            // The stored outgoing message is looked up in its own object space, and the header is
            // changed and committed in a second one.
            IObjectSpace objSpaceValid = this.Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
            IObjectSpace objSpace = this.Application.CreateObjectSpace(typeof(AESEXTHeader));
            CustomsG2BMessages msgx = null;
            AESEXTHeader aesh = null;
            string cst = "";
            string msg = "";

            msgx = (CustomsG2BMessages)objSpaceValid.FindObject(typeof(CustomsG2BMessages),
                CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (msgx != null)
            {
                aesh = (AESEXTHeader)objSpace.FindObject(typeof(AESEXTHeader),
            CriteriaOperator.Parse("Oid=?", msgx.CorId));

            }

            if (aesh != null)
            {
                // A header without a status object gets one created in its own session, so the
                // status fields below can always be set.
                if (aesh.CustomsStatus == null) aesh.CustomsStatus = new CustomsStatus(aesh.Session);
                cst = aesh.CustomsStatus.StatusCode ?? "";
                // Brings the received message into the header's object space so it can be assigned
                // to the header's status references.
                CustomsG2BMessages recvmsg = objSpace.GetObject(rcvdmsg);
                msg = (recvmsg.Type == null) ? "" : recvmsg.Type.Name;

                // LastMessage is updated for every received message, even when the ranking below
                // keeps the current active status.
                aesh.CustomsStatus.LastMessage = recvmsg;
                int cs = (trans.ContainsKey(cst)) ? trans[cst] : 0;
                int ns = (trans.ContainsKey(msg)) ? trans[msg] : 0;
                // With equal ranks the newer message wins. A header whose status is empty or
                // unranked (0) takes any message.
                if (ns >= cs)
                {
                    aesh.CustomsStatus.StatusCode = msg;
                    aesh.CustomsStatus.ActiveMessage = recvmsg;
                    aesh.CustomsStatus.StatusTime = recvmsg.PreparedOn;
                }
                // A CC628C reply carries the MRN. It is parsed from the message XML and applied
                // only when its LRN matches the header and the header has no MRN yet. In that case
                // it also sets the status regardless of the ranking above.
                if (recvmsg.Type != null && recvmsg.Type.DocType == "CC628C-MSG.ECS")
                {
                    AESIE628Data ie628 = (AESIE628Data)AESMessageProcessor.processG2BMessage("CC628C-MSG.ECS", recvmsg.MessageXml);
                    if (aesh.LRN == ie628.LRN && string.IsNullOrWhiteSpace(aesh.MRN))
                    {
                        aesh.MRN = ie628.MRN;
                        aesh.CustomsStatus.StatusCode = msg;
                        aesh.CustomsStatus.ActiveMessage = recvmsg;
                        aesh.CustomsStatus.StatusTime = recvmsg.PreparedOn;
                    }
                }

                // A single commit saves both the status changes and any MRN taken from the CC628C
                // reply.
                objSpace.CommitChanges();
                // apply message to MRN and Status
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the two actions, before the base
        /// controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both actions. Send is shown only on AESEXTHeader list views, needs exactly one
        /// selected object, and is enabled only when every selected object has a non-empty
        /// Declarant. Receive has no selection requirement. Both ask for confirmation, and their
        /// item Ids must match the case labels in send_Execute and recv_Execute.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem2 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem3 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem4 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendAESEXTmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE615 - Exit summary declaration";
            choiceActionItem1.Id = "IE615";
            choiceActionItem1.ImageName = "G2B_IE615_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "IE613 - Exit summary declaration amendment request";
            choiceActionItem2.Id = "IE613";
            choiceActionItem2.ImageName = "G2B_IE613_send-mail_plane";
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.BeginGroup = true;
            choiceActionItem3.Caption = "IE614 - Invalidation request";
            choiceActionItem3.Id = "IE614";
            choiceActionItem3.ImageName = "G2B_IE614_send-mail_plane";
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.Items.Add(choiceActionItem2);
            this.send.Items.Add(choiceActionItem3);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXT.AESEXTHeader);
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
            this.recv.Id = "recvAESEXTmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem4.Caption = "for Selected";
            choiceActionItem4.Id = "RECV_SEL";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem5.Caption = "for All";
            choiceActionItem5.Id = "RECV_ALL";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            this.recv.Items.Add(choiceActionItem4);
            this.recv.Items.Add(choiceActionItem5);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXT.AESEXTHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // WinAESEXTController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
        }
    }
}
