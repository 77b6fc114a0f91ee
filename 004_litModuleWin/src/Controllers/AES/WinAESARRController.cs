/*
 * Adds two G2B toolbar actions to list views of AESARRHeader objects. Send turns the one selected
 * header into a CC507C message, checks it against a schema, previews it as a tree and sends it
 * when the user chooses Send. Receive fetches customs replies for the selected headers or for all
 * of them and passes each reply to ApplyMessage. ApplyMessage moves the matching header's customs
 * status forward only when the reply's type ranks at least as high as the current status in a
 * fixed table. Both actions are built in InitializeComponent and wired to send_Execute and
 * recv_Execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Updating;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Controls;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.BusinessObjects.AES;
using lit.Module.BusinessObjects.AES.ARR;
using System.Xml;
using lit.Module.Generators.AES;
using lit.Module.Win.Utils;

namespace lit.Module.Win.Controllers.AES
{
    public class WinAESARRController : ViewController
	{
        /// <summary>
        /// Owns the two actions created in InitializeComponent, so disposing it in Dispose releases
        /// them as well.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction send;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction recv;

		public WinAESARRController()
		{
			InitializeComponent();
		}
		protected override void OnActivated()
		{
			base.OnActivated();
		}
        /* When a ViewController becomes active, its OnViewControlsCreated method is executed.
         * In this method, you can access the controls of the current View using its
         * HasViewControlsCreated property. You can override the OnViewControlsCreated method or
         * handle the ViewControlsCreated event to execute custom code when the controls are ready. */
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        /* When a ViewController is deactivated, its OnDeactivated method is executed.
         * It can be useful for releasing memory resources that are used only when a View is active. */
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        /// <summary>
        /// Returns false when the MRN is blank or the schema check reports errors; otherwise it
        /// returns true, whether or not the user chose Send in the preview.
        /// </summary>
        private bool send_IE507(AESIE507Data data)
        {
            if (String.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                XtraMessageBox.Show(CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }
            var cube = litModule.CurrentUserBusinessEnvironmentObject;
            string sendto = "";
            string topic = "CC507C";
            string id = sendto;
            // The same serializer delegate is handed to send_msg below, so the sent message is
            // built again from data rather than taken from this previewed stream.
            using (System.IO.MemoryStream messageStream = InteractiveXafCustomsG2BClient.serialize_msg(topic, id, data.declaration.Oid.ToString(), data, AESMessageGenerator.SerializeToCC507))
            {
                var error = new AESMessageShemaValidator().check(topic, messageStream);
                if (!String.IsNullOrWhiteSpace(error))
                {
                    var frm = new Forms.ShowXmlValidationResults(error);
                    frm.ShowDialog();
                    return false;
                }
                // The validator has read the stream, so it must be rewound before treeView_Load
                // can parse it again.
                messageStream.Seek(0, System.IO.SeekOrigin.Begin);
                Forms.SendG2bPreviewForm form = new Forms.SendG2bPreviewForm();
                treeView_Load(form.treeView1, messageStream);
                form.treeView1.ExpandAll();
                form.ShowDialog();

                // Only the Send choice transmits; closing the preview in any other way sends
                // nothing.
                switch (form.Action)
                {
                    case SendG2bPreviewFormActions.Send:
                        {
                            InteractiveXafCustomsG2BClient.send_msg("CC507C", "NECA", cube.Company.BasicData.EORI, sendto, "", data.declaration.Oid, View, Application, data, AESMessageGenerator.SerializeToCC507);
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// ChildNodes[1] is the document's second top-level node, which is the root element only
        /// when a node such as an XML declaration comes before it; the tree's top label still comes
        /// from DocumentElement.
        /// </summary>
        private void treeView_Load(TreeView tv, System.IO.MemoryStream memoryStream)
        {
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.Load(memoryStream);
            System.Xml.XmlNode xNode = xDoc.ChildNodes[1];
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(xDoc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(xNode, tNode);
        }
        /// <summary>
        /// Builds the tree depth-first, with one tree node per XML child node, text nodes included.
        /// For &lt;A&gt;x&lt;/A&gt;, A gets a "#text" child whose label is then replaced by "x".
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
                    // The child was just appended to a node that held i children before, so it
                    // sits at index i.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                // A node with no children shows its inner text in place of its name, so an empty
                // element such as <B/> ends up with an empty label.
                inTreeNode.Text = (inXmlNode.InnerText);
            }
        }

        /// <summary>
        /// Works in its own object space, so the header is fetched again into it before being
        /// passed to send_IE507.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool allowed = true;
            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                allowed = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                allowed = false;
            }
            AESIE507Data AESIE507DataObj;

            var AESARs = Application.CreateObjectSpace(typeof(AESARRHeader));
            if (allowed)
            {
                // IE507 is the only item that leads to sending; any other item id just shows its
                // caption and id.
                if (e.SelectedChoiceActionItem.Id == "IE507")
                {
                    AESIE507DataObj = new AESIE507Data();
                    var cube = litModule.CurrentUserBusinessEnvironmentObject;
                    AESIE507DataObj.MessageSender = cube.Company.BasicData.NatId;
                    AESIE507DataObj.declaration = (AESARRHeader)AESARs.GetObject(e.SelectedObjects[0]);
                    allowed=send_IE507(AESIE507DataObj);
                    return;
                }
                XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
            }
        }

        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    {
                        DevExpress.Persistent.Base.Tracing.Tracer.LogText("Starting to receive messages");
                        if (e.SelectedObjects.Count == 0)
                        {
                            XtraMessageBox.Show(CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                            return;
                        }
                        // Collects the Oids of the selected headers; replies are requested by
                        // these references.
                        List<Guid> references = new List<Guid>();
                        foreach (var obj in e.SelectedObjects)
                        {
                            var msgObj = (AESARRHeader)ObjectSpace.GetObject(obj);
                            references.Add(msgObj.Oid);
                        }
                        // Replies are applied oldest first by PreparedOn, so if two replies share
                        // the top rank, the later one sets the status.
                        foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_sel("NECA.HR", references.ToArray(), View, Application).OrderBy(x => x.PreparedOn))
                        {
                            ApplyMessage(rcvdmsg);
                        }
                    }
                    break;
                case "RECV_ALL":
                    // Receiving everything is not limited to the selection, and progress is
                    // reported through this notifier.
                    var gui = new ProgressNotifier();
                    {
                        foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_all("NECA.HR", View, Application, gui))
                        {
                            ApplyMessage(rcvdmsg);
                        }
                    }
                    break;
                default:
                    XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    // Returning here skips the refresh; both receive paths end with the list
                    // reloaded.
                    return;
            }

            View.RefreshDataSource();
        }
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // The rank of each message type. The received type replaces the current status only if
            // its rank is greater than or equal to the current one. Codes missing from the table,
            // and an empty status, rank 0.
            Dictionary<string, int> msgorder = new Dictionary<string, int>(){
                    {"IE599",8},
                    {"IE551",7},
                    {"IE531",6},
                    {"IE529",6},
                    {"IE525",6},
                    {"IE561",4},
                    {"IE556",4},
                    {"IE560",4},
                    {"IE528",3},
                    {"IE515",1},
                    {"IE513",1},
                    {"IE514",1},
                    {"IE511",1},
                    {"IE507",1},
                    {"IE432",1},
                    {"IE446",1}
                };

            var objectSpace = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            var aesarrObjectSpace = Application.CreateObjectSpace(typeof(AESARRHeader));

            CustomsG2BMessages rmsgObj = null;
            AESARRHeader cusdecl = null;

            string currentstatusid = "";
            string receivedmsgstatusid = "";

            // A reply's CorId points to a stored message's DocUuid, and that message's CorId holds
            // the Oid of the header. When either lookup finds nothing, the reply changes nothing.
            rmsgObj = (CustomsG2BMessages)objectSpace.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (rmsgObj != null)
            {
                cusdecl = (AESARRHeader)aesarrObjectSpace.FindObject(typeof(AESARRHeader), CriteriaOperator.Parse("Oid=?", rmsgObj.CorId));
            }
            if (cusdecl != null)
            {
                if (cusdecl.CustomsStatus == null)
                    cusdecl.CustomsStatus = new CustomsStatus(cusdecl.Session);

                currentstatusid = cusdecl.CustomsStatus.StatusCode ?? "";
                // Loads the reply into the header's object space so that it can be assigned to the
                // status references.
                var xx = aesarrObjectSpace.GetObject(rcvdmsg);
                receivedmsgstatusid = (xx.Type == null) ? "" : xx.Type.Name;
                // LastMessage is always set to the newest reply, even when the status itself stays
                // unchanged.
                cusdecl.CustomsStatus.LastMessage = xx;
                // Example: current IE528 has rank 3. A received IE560 has rank 4, and 4 >= 3, so
                // it becomes the status. A received IE507 has rank 1, so only LastMessage changes.
                int newstatusorder = msgorder.ContainsKey(currentstatusid) ? msgorder[currentstatusid] : 0;
                int messageprder = msgorder.ContainsKey(receivedmsgstatusid) ? msgorder[receivedmsgstatusid] : 0;
                if (messageprder >= newstatusorder)
                {
                    cusdecl.CustomsStatus.StatusCode = receivedmsgstatusid;
                    cusdecl.CustomsStatus.ActiveMessage = xx;
                    cusdecl.CustomsStatus.StatusTime = xx.PreparedOn;
                }
                // Only the header's object space is committed; the one opened for
                // CustomsG2BMessages is used only for the lookup.
                aesarrObjectSpace.CommitChanges();
            }
        }
        protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
            components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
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
            this.send.Id = "sendAESARRmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE507 - Arrival notification ";
            choiceActionItem1.Id = "IE507";
            choiceActionItem1.ImageName = "G2B_IE507_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.ARR.AESARRHeader);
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
            this.recv.Id = "recvAESARRmsg";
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
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.ARR.AESARRHeader);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
        }

        #endregion
    }
}
