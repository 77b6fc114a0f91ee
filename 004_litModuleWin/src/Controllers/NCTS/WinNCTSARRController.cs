/*
 * Drives the NCTS arrival toolbar actions on the arrival header list view. The Send action builds
 * an IE007 arrival notification and checks it against the schema. It then previews the message as
 * a tree and transmits it only on the user's confirmation. The Receive action pulls customs
 * messages for the selected headers or for all of them. ApplyMessage links each one back to its
 * header and moves the header's status forward by a priority table. The IE043 action finds a
 * stored CC043C message through the outbound message chain and shows it as a report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CC043AVisualiser;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.BusinessObjects.NCTS.ARR;
using lit.Module.BusinessObjects.G2B.NCTS;
using lit.Module.Controllers;
using lit.Module.Generators.NCTS;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;



namespace lit.Module.Win.Controllers.NCTS
{
    public partial class WinNCTSARRController : ViewController
    {
        /// <summary>
        /// Builds the three actions and wires their Execute handlers. It must run in the
        /// constructor so the actions are in the Actions collection before the controller is
        /// activated.
        /// </summary>
        public WinNCTSARRController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }




        /// <summary>
        /// Returns false when the MRN is blank or schema validation reports errors. It returns true
        /// otherwise, even if the user closes the preview without sending. The data must be an
        /// NCTSARRData whose declaration is already set.
        /// </summary>
        private bool send_IE007(NCTSIE007Data data)
        {
            if (string.IsNullOrWhiteSpace(((NCTSARRData)data).declaration.MRN))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }

            // The business environment supplies the company EORI, which is passed as the sender to
            // send_msg.
            CurrentUserBusinessEnvironment cube = (CurrentUserBusinessEnvironment)litModule.CurrentUserBusinessEnvironmentObject;
            String recipient = "";

            // This stream serves only for validation and preview. send_msg gets the same
            // serializer delegate and builds the outgoing message itself.
            System.IO.MemoryStream xmlmessage = InteractiveXafCustomsG2BClient.serialize_msg<NCTSIE007Data>("CC007C", recipient, ((NCTSARRData)data).declaration.Oid.ToString(), data, new Func<string, NCTSIE007Data, string, string, MemoryStream>(NCTSMessageGenerator.SerializeToCC007));

            try
            {
                NCTSMessageShemaValidator validator;
                validator = new NCTSMessageShemaValidator();
                // check returns error text; an empty or whitespace result means the message passed
                // the schema.
                string error_info = validator.check("CC007C", xmlmessage);

                if (!String.IsNullOrWhiteSpace(error_info))
                {
                    ShowXmlValidationResults x = new ShowXmlValidationResults(error_info);
                    x.ShowDialog();
                    return false;
                }

                // Rewinds so XmlDocument.Load reads from the first byte, wherever validation left
                // the position.
                xmlmessage.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm previewDlg = new SendG2bPreviewForm();
                treeView_Load(previewDlg.treeView1, xmlmessage);
                previewDlg.treeView1.ExpandAll();
                previewDlg.ShowDialog();
                // Only the Send choice transmits. Closing the dialog with None leaves the message
                // unsent.
                switch (previewDlg.Action)
                {
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<NCTSIE007Data>("CC007C", "NTA", cube.Company.BasicData.EORI, recipient, "", ((NCTSARRData)data).declaration.Oid, this.View, this.Application, data, new Func<string, NCTSIE007Data, string, string, MemoryStream>(NCTSMessageGenerator.SerializeToCC007));
                        break;
                    case SendG2bPreviewFormActions.None:
                        break;


                }
            }
            finally
            {
                // The finally block disposes the stream on every path, including the early return
                // after validation errors.
                if (xmlmessage != null)
                    xmlmessage.Dispose();
            }

            return true;
        }





        /// <summary>
        /// Shows the serialized message as a tree for the preview dialog. The root node is labelled
        /// with the document element's name. ChildNodes[1] is the second top-level node, which is
        /// the root element when the message starts with an XML declaration.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(memoryStream);
            XmlNode mainNode = xmlDoc.ChildNodes[1];
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(xmlDoc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(mainNode, tNode);
        }

        /// <summary>
        /// Walks the XML recursively, adding a tree node per child in document order. A node
        /// without children replaces its label with its inner text. For example,
        /// &lt;MRN&gt;123&lt;/MRN&gt; becomes a node "MRN" whose single child, the text node, shows
        /// "123".
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList;
                XmlNode xNode;
                TreeNode tNode;
                nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // Index i matches the node just added because tree children are appended in
                    // the same order as the XML children.
                    tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }

        /// <summary>
        /// Handles the Send menu. More or fewer than one selected object shows a message and sends
        /// nothing. Only the IE007 item is implemented; any other item just echoes its caption and
        /// id.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool success = true;

            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                success = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                success = false;
            }



            NCTSIE007Data message;
            // A separate object space holds the header that is placed into the outgoing message.
            IObjectSpace hdr_os = Application.CreateObjectSpace(typeof(NCTSARRHeader));
            if (success)
            {

                if (e.SelectedChoiceActionItem.Id == "IE007")
                {
                    // Fills the message with the company NatId as sender and the selected header
                    // re-fetched into the new object space.
                    message = new NCTSIE007Data();
                    CurrentUserBusinessEnvironment cube = (CurrentUserBusinessEnvironment)litModule.CurrentUserBusinessEnvironmentObject;
                    ((NCTSData)message).MessageSender = cube.Company.BasicData.NatId;
                    ((NCTSARRData)message).declaration = (NCTSARRHeader)hdr_os.GetObject(e.SelectedObjects[0]);

                    success = this.send_IE007(message);
                }
                else
                {
                    XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                }
            }
        }

        /// <summary>
        /// RECV_SEL receives messages for the selected headers only; RECV_ALL receives every
        /// pending message. Both apply each message to its header and then refresh the list.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    Tracing.Tracer.LogText("Starting to receive messages");

                    if (e.SelectedObjects.Count == 0)
                    {
                        XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                    }
                    else
                    {
                        // The selected objects are resolved in this view's object space, and only
                        // their Oids are passed to recv_sel.
                        List<Guid> oids = new List<Guid>();

                        foreach (var o in e.SelectedObjects)
                        {
                            NCTSARRHeader i = (NCTSARRHeader)ObjectSpace.GetObject(o);
                            oids.Add(i.Oid);
                        }

                        IEnumerable<CustomsG2BMessages> rcvd_msgs = InteractiveXafCustomsG2BClient.recv_sel("NTA.HR", oids.ToArray(), this.View, this.Application);
                        // Sorting by PreparedOn matters when two messages have equal priority.
                        // ApplyMessage replaces on ties, so the later message is applied last and
                        // stays as the status.
                        foreach (CustomsG2BMessages rcvdmsg in rcvd_msgs.OrderBy(x => x.PreparedOn))
                        {
                            this.ApplyMessage(rcvdmsg);
                        }

                        // The refresh lets the list show statuses committed through other object
                        // spaces.
                        this.View.RefreshDataSource();
                    }


                    return;

                case "RECV_ALL":
                    {
                        var progress = new lit.Module.Win.Utils.ProgressNotifier();
                        // Messages from recv_all are applied in the order returned, without
                        // sorting.
                        IEnumerable<CustomsG2BMessages> rcvd_msgs = InteractiveXafCustomsG2BClient.recv_all("NTA.HR", this.View, this.Application, progress);
                        foreach (CustomsG2BMessages rcvdmsg in rcvd_msgs)
                        {
                            this.ApplyMessage(rcvdmsg);
                        }

                        this.View.RefreshDataSource();
                    }
                    return;


                default:
                    XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                    return;
            }
        }

        /// <summary>
        /// Resolves the header in two hops. The received message's CorId matches a stored message's
        /// DocUuid, and that message's CorId is the header Oid. If either lookup fails, nothing
        /// changes. Only the header object space is committed; the message object space is used
        /// just for lookup.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // A higher score means a later processing stage. Message names missing from the table
            // score 0.
            Dictionary<string, int> ST_scores = new Dictionary<string, int>()
            {
                {"IE599",8},    // ・Conditional release
                {"IE551",7},    // ・Completed release for transit (EU)
                {"IE525", 6},   // Unloading Finished
                {"IE529", 6},   // impossible to unload
                {"IE531", 6},   // discrepancies on unloading.




                {"IE561",4},    // ・Arrival Acceptance
                {"IE556", 4},   // Release for transit
                {"IE560", 4},   // waiting for transport information

                {"IE528", 3},   // ・Goods presented at theーoffice/ Goods presented.
                {"IE515",1}     // ・Arrival notification accepted / Goods have arrived.
                ,{"IE513",1}     // the MRN is not found.
                ,{"IE514",1}     // Incomplete submission data
                ,{"IE511",1}    // system is unable to accept status messages, wait 15 minutes and try again
                ,{"IE007",1}     // Arrival Notification (57) sent
                ,{"IE432",1}     // Record Release Notification (43) sent
                ,{"IE446",1}     // Record Discharge Notification (44.6) sent
            };




            IObjectSpace msg_os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace hdr_os = Application.CreateObjectSpace(typeof(NCTSARRHeader));
            CustomsG2BMessages rcvdmsg_detached = null;
            NCTSARRHeader ARRHdr_detached = null;


            string currentstatus = "";
            string activemsgname = "";
            rcvdmsg_detached = (CustomsG2BMessages)msg_os.FindObject(
                           typeof(CustomsG2BMessages),
                           CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId)
                       );

            if(rcvdmsg_detached != null)
            {

                ARRHdr_detached = (NCTSARRHeader)hdr_os.FindObject(
                       typeof(NCTSARRHeader),
                       CriteriaOperator.Parse("Oid=?", rcvdmsg_detached.CorId)
                      );
            }

            if (ARRHdr_detached != null)
            {
                // A missing status record is created in the header's own session so it is saved
                // with the header.
                if(ARRHdr_detached.CustomsStatus == null)
                    ARRHdr_detached.CustomsStatus = new CustomsStatus(ARRHdr_detached.Session);

                currentstatus = (ARRHdr_detached.CustomsStatus.StatusCode ?? "").ToString();
                // Brings the received message into the header's object space so it can be assigned
                // to the header's status references.
                CustomsG2BMessages h = hdr_os.GetObject<CustomsG2BMessages>(rcvdmsg);
                activemsgname = (h.Type == null ? "" : h.Type.Name).ToString();

                ARRHdr_detached.CustomsStatus.LastMessage = h;

                // Example: the current status IE561 scores 4 and a new IE528 scores 3, so only
                // LastMessage changes. A new IE551 scores 7 and replaces it. IE525 after IE529
                // ties at 6 and also replaces. An unknown or empty current status scores 0, so any
                // message replaces it.
                int prev_msg_priority = ST_scores.ContainsKey(currentstatus) ? ST_scores[currentstatus] : 0;
                int new_msg_priority = ST_scores.ContainsKey(activemsgname) ? ST_scores[activemsgname] : 0;

                if (new_msg_priority >= prev_msg_priority)
                {
                    ARRHdr_detached.CustomsStatus.StatusCode = activemsgname;
                    ARRHdr_detached.CustomsStatus.ActiveMessage = h;
                    ARRHdr_detached.CustomsStatus.StatusTime = h.PreparedOn;
                }

                // Commits even when the status was not replaced, so LastMessage is always saved.
                hdr_os.CommitChanges();
            }
        }

        /// <summary>
        /// Only the IE043 item opens anything; other ids do nothing.
        /// </summary>
        private void viewCC043C_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "IE043":
                    ShowCC043C(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Uses the first selected object, since the action requires a single selection. It first
        /// collects messages whose CorId is the header Oid, then messages that answer each of them
        /// through CorId = DocUuid. The first answer typed CC043C-MSG.NCTS supplies the bytes. If
        /// none is found, no report appears.
        /// </summary>
        void ShowCC043C(SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace hdr_os = Application.CreateObjectSpace(typeof(NCTSARRHeader));

            NCTSARRHeader ARRHdr_detached;

            ARRHdr_detached = (NCTSARRHeader)hdr_os.GetObject(e.SelectedObjects[0]);

            // The variable is reused for a new object space dedicated to message lookups.
            hdr_os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            byte[] b = null;

            IList inbounds = hdr_os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", ARRHdr_detached.Oid));

            foreach (CustomsG2BMessages m in inbounds)
            {
                IList targets = hdr_os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", m.DocUuid));

                foreach (CustomsG2BMessages m2 in targets)
                {
                    // Once bytes are found, each later inner loop exits at once, so the first
                    // match is kept.
                    if (b != null)
                        break;

                    if (m2.Type != null && m2.Type.DocType == "CC043C-MSG.NCTS")
                    {
                        b = m2.Message;
                        break;
                    }
                }

            }

            if (b != null)
            {
                DevExpress.XtraReports.UI.XtraReport report = new CC043AAVisualisation();
                report.DataSource = this.CreateCC043CData(b);
                new DevExpress.XtraReports.UI.ReportPrintTool(report, false).ShowPreview();

            }
        }





        /// <summary>
        /// Decodes the stored bytes as UTF-8 and wraps the single deserialized object in a list to
        /// use as the report's data source.
        /// </summary>
        object CreateCC043CData(byte[] data)
        {
            System.Text.Encoding codec = new System.Text.UTF8Encoding(false);
            List<CC043CType> ml = new List<CC043CType>();
            string s = codec.GetString(data);
            ml.Add(dser043(s));
            return ml;
        }

        /// <summary>
        /// データを読み込みXMLObjectを作成
        /// </summary>
        /// <returns></returns>
        private CC043CType dser043(string s)
        {
            // Exceptions are rethrown unchanged, so malformed XML surfaces in the IE043 action.
            try
            {
                // XML Serializer の生成
                System.Xml.Serialization.XmlSerializer serializer1 = new System.Xml.Serialization.XmlSerializer(typeof(CC043CType));

                CC043CType ans;
                // Xml Objectに変換するため、XMLを読み込ませたインスタンスを生成
                using (var streamReader = GenerateStreamFromString(s))
                {
                    ans = (CC043CType)serializer1.Deserialize(streamReader);
                }

                return ans;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Writes the string as UTF-8 into a memory stream and rewinds it for reading. The writer
        /// is flushed but not disposed, because disposing it would close the stream. The caller's
        /// using block disposes the stream.
        /// </summary>
        Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }
}
