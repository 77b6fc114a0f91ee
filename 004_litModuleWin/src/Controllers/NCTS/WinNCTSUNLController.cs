/*
 * Runs the send and receive actions for unloading-remark headers in a Windows list view. Sending
 * builds IE044 data for one selected header, serializes it as CC044C, checks it against the
 * schema, shows it as an XML tree for preview and sends it only if the user chooses Send.
 * Receiving fetches messages either for the selected headers or for all of them, and passes each
 * one to ApplyMessage. ApplyMessage traces a message back to its header and updates the header's
 * customs status using a score ranking of message types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System.Xml;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using lit.Module.Win.Forms;
using System.IO;
using lit.Module.Controllers;
using lit.Module.Win.Utils;
using lit.Module.Generators.NCTS;
using lit.Module.Processors;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.BusinessObjects.NCTS.UNL;

namespace lit.Module.Win.Controllers.NCTS {
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public partial class WinNCTSUNLController : ViewController {
        public WinNCTSUNLController() {
            // Creates the send and recv actions and attaches send_Execute and recv_Execute to
            // them.
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Perform various tasks depending on the target View.
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated() {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }

        /// <summary>
        /// Returns false when the MRN is blank or the schema check reports errors. Otherwise it
        /// returns true, even when the preview is closed without sending.
        /// </summary>
        private bool send_IE044(NCTSIE044Data data)
        {
            if (string.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned")); return false;
            }
            var cbe = litModule.CurrentUserBusinessEnvironmentObject;
            
            var to = "";
            
            var m = InteractiveXafCustomsG2BClient.serialize_msg<NCTSIE044Data>("CC044C", 
                "", 
                data.declaration.Oid.ToString(), 
                data, 
                NCTSMessageGenerator.SerializeToCC044);

            try
            {
                var shm = new NCTSMessageShemaValidator();
                // check returns error text. Any non-blank text is shown in a dialog and stops the
                // send before the preview appears.
                var shmerrs = shm.check("CC044C", m);
                if (!string.IsNullOrWhiteSpace(shmerrs))
                {
                    var sdlg = new ShowXmlValidationResults(shmerrs);
                    sdlg.ShowDialog();
                    return false;
                }
            // Rewinds the stream so treeView_Load reads the XML from its start, whatever position
            // serialization or the schema check left it at.
            m.Seek(0, SeekOrigin.Begin);
            var fclg = new SendG2bPreviewForm();
            treeView_Load(fclg.treeView1, m);
            fclg.treeView1.ExpandAll();
            fclg.ShowDialog();
            // Only the Send choice transmits. send_msg receives the data and the serializer rather
            // than the previewed stream m.
            switch (fclg.Action)
            {
                default:
                    break;
                case SendG2bPreviewFormActions.None:
                    break;
                case SendG2bPreviewFormActions.Send:
                    InteractiveXafCustomsG2BClient.send_msg<NCTSIE044Data>("CC044C", "NTA", cbe.Company.BasicData.EORI, to, "", 
                        data.declaration.Oid,
                        View,
                        Application,
                        data, NCTSMessageGenerator.SerializeToCC044);
                    break;
            }}
            finally
            {
                // Runs on every exit from the try block, including the early return after schema
                // errors, so the stream is disposed in each of those cases.
                if (m != null)
                    m.Dispose();
            };
            return true;
        }
        private void treeView_Load(TreeView tv, MemoryStream memoryStream) {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(memoryStream);
            // The root tree node is labelled with DocumentElement's name, while its children come
            // from ChildNodes[1]. The two agree when the document holds a declaration followed by
            // the root element.
            var xmlnode = xmlDoc.ChildNodes[1]; //for excluding <xml version="1.0">	
            //Add First Parent
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(xmlDoc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(xmlnode, tNode);

        }
        /// <summary>
        /// Recursively mirrors the XML: each child node becomes a tree node labelled with its Name.
        /// A node with no children replaces its own label with its InnerText. For example,
        /// &lt;MRN&gt;123&lt;/MRN&gt; appears as MRN with a child "123", because the text node's
        /// "#text" label is overwritten, and an empty element shows as a blank label.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode) {
            if (inXmlNode.HasChildNodes) {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++) {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // Index i is valid because the child for position i was appended just before
                    // this line.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            } else {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }
        /// <summary>
        /// Any selection count other than one, including zero, shows the one-object message and
        /// sends nothing.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            var valid = true;
            // Check if multiple objects are selected
            if (e.SelectedObjects.Count != 1) {
                XtraMessageBox.Show(UserLookAndFeel.Default,  CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                valid = false;
            }
            // Check if no objects are selected
            else if (e.SelectedObjects.Count == 0) {
                XtraMessageBox.Show(UserLookAndFeel.Default,  CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                valid = false;
            }
            // The selected header is loaded into this separate object space through GetObject, so
            // the IE044 data refers to that space's copy rather than the view's.
            var os = Application.CreateObjectSpace(typeof(NCTSUNLHeader));
            if (valid)
            {

                if (e.SelectedChoiceActionItem.Id == ("IE044"))
                {
                    {
                        var data = new NCTSIE044Data();
                        var cbe = litModule.CurrentUserBusinessEnvironmentObject;
                        // The sender is set from the company's NatId, while send_msg is later
                        // given the EORI.
                        data.MessageSender = cbe.Company.BasicData.NatId;
                        data.declaration = (NCTSUNLHeader)os.GetObject(e.SelectedObjects[0]);
                        valid = send_IE044(data);
                    }
                }
                else
                {
                    // Any choice id other than IE044 only echoes its caption and id.
                    XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                }
            }
        }
        /// <summary>
        /// RECV_SEL needs at least one selected header and passes their Oids to recv_sel. RECV_ALL
        /// calls recv_all with a progress notifier. Both refresh the view afterwards.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            switch (e.SelectedChoiceActionItem.Id) {
                case "RECV_SEL":
                    Tracing.Tracer.LogText("Starting to receive messages");
                    if (e.SelectedObjects.Count == 0) {
                        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                    } else {
                        var ids = new List<Guid>();
                        foreach (var so in e.SelectedObjects) {
                            var o = (NCTSUNLHeader)ObjectSpace.GetObject(so);
                            ids.Add(o.Oid);
                        }
                        // Messages are applied in ascending PreparedOn order. Because ApplyMessage
                        // lets a message of equal score replace the current status, the latest
                        // equally ranked message wins.
                        foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_sel("NTA.HR", ids.ToArray(), View, Application).OrderBy(x => x.PreparedOn)) {
                            ApplyMessage(rcvdmsg);
                        }
                        {
                            View.RefreshDataSource();
                            return;
                        }
                    }
                case "RECV_ALL":
                    {
                        var ptrc = new ProgressNotifier();
                        foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_all("NTA.HR", View, Application, ptrc))
                        {
                            ApplyMessage(rcvdmsg);
                        }
                    }
                    // ApplyMessage commits through its own object spaces, so the view is refreshed
                    // to show the updated statuses.
                    View.RefreshDataSource();
                    break;
                default:
                    XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    break;
            }
        }

        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // Ranks message types for status precedence, and any type not listed scores 0. A new
            // message becomes the status only when its score is at least the current one. For
            // example, a status of IE599 (8) is kept when IE528 (3) arrives, but IE528 is replaced
            // by IE551 (7).
            var msgscore = new Dictionary<string, int>
            {
                { "IE599", 8 },
                { "IE551", 7 },
                { "IE531", 6 },
                { "IE529", 6 },
                { "IE525", 6 },
                { "IE561", 4 },
                { "IE556", 4 },
                { "IE560", 4 },
                { "IE528", 3 },
                {"IE515",1},
                {"IE513",1}, 
                {"IE514",1},
                {"IE511",1},
                { "IE044", 1 },
                { "IE432", 1 },
                { "IE446", 1 },
            };
            var msgcancel = new[] {
            "IE515", // Invalidation ("Refuse") message by sender
            "IE513", // Cancellation ("Withdrawa")l message by sender
            "IE514", // Invalidation ("Refusal") message by receiver
            "IE511",  // Amendment ("Amend") message by sender
            "IE044"  // Refusal ("Unloading Remarks") message by receiver
            };
            var os_issmng = this.Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            var os = this.Application.CreateObjectSpace(typeof(NCTSUNLHeader));
            CustomsG2BMessages msg_issmng = null;
            NCTSUNLHeader decl = null;
            string oldsc = "";
            string newsc = "";
            // The header is found in two steps. The received message's CorId matches the DocUuid
            // of the issuing message, and that message's CorId holds the header's Oid. If either
            // lookup fails, nothing is changed or committed.
            msg_issmng = (CustomsG2BMessages)os_issmng.FindObject(typeof(CustomsG2BMessages),
                 CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (msg_issmng != null)
                decl = (NCTSUNLHeader)os.FindObject(typeof(NCTSUNLHeader),
                 CriteriaOperator.Parse("Oid=?", msg_issmng.CorId));
            if (decl != null)
            {
                if (decl.CustomsStatus == null)
                    decl.CustomsStatus = new CustomsStatus(decl.Session);
                // A null status code becomes "", which has no entry in msgscore and so scores 0,
                // letting any first message set the status.
                oldsc = (decl.CustomsStatus.StatusCode == null) ? "" : decl.CustomsStatus.StatusCode;
                // Brings the received message into this object space so it can be assigned to the
                // header's status references.
                var newmsg = os.GetObject<CustomsG2BMessages>(rcvdmsg);
                newsc = (newmsg.Type == null) ? "" : newmsg.Type.Name;
                // LastMessage is updated for every matched message, whether or not it takes over
                // the status.
                decl.CustomsStatus.LastMessage = newmsg;
                int commsgsc = (msgscore.ContainsKey(oldsc)) ? msgscore[oldsc] : 0;
                int newmsgsc = (msgscore.ContainsKey(newsc)) ? msgscore[newsc] : 0;
                if (newmsgsc >= commsgsc)
                {
                    decl.CustomsStatus.StatusCode = newsc;
                    decl.CustomsStatus.ActiveMessage = newmsg;
                    decl.CustomsStatus.StatusTime = newmsg.PreparedOn;

                }
                var ccode = (newmsg.Type == null) ? "" : newmsg.Type.Name;
                // Commits only when a header was found.
                os.CommitChanges();
            }



        }

    }
}
