/*
 * Gives a list view of AESMANHeader objects two customs-exchange commands: sending a single header
 * as an IE547 message and receiving response messages for the selected headers or for all of them.
 * On send, the header is wrapped in AESIE547Data, serialized to XML, schema-checked, and shown as
 * a tree for preview; it is transmitted only if the user picks Send. On receive, each message from
 * InteractiveXafCustomsG2BClient goes through ApplyMessage. ApplyMessage finds the header the
 * message answers and moves its CustomsStatus forward by a fixed rank per message code. After a
 * receive, the view's data source is refreshed so the changed statuses show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.BusinessObjects.AES.MAN;
using lit.Module.Controllers;
using lit.Module.Generators.AES;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;

namespace lit.Module.Win.Controllers.AES
{
    public partial class WinAESMANController : DevExpress.ExpressApp.ViewController
    {
        /// <summary>
        /// Builds the send and recv actions in the designer part; their Execute events lead to
        /// send_Execute and recv_Execute.
        /// </summary>
        public WinAESMANController()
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
        /// Returns false when the reference number is blank or schema validation fails. Returns
        /// true once the preview closes, whether or not the user chose to send.
        /// </summary>
        private bool send_IE547(AESIE547Data data)
        {
            if (string.IsNullOrWhiteSpace(data.declaration.ManifestReferenceNumber))
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }

            var userEnvr = litModule.CurrentUserBusinessEnvironmentObject;

            var senderEORI = "";
            var txType = "CC547C";

            // The stream holds only the preview and validation copy; the later send_msg call is
            // given the data and the serializer, not this stream.
            System.IO.MemoryStream memStream =
                InteractiveXafCustomsG2BClient.serialize_msg<AESIE547Data>(txType, senderEORI, data.declaration.Oid.ToString(),
                    data, AESMessageGenerator.SerializeToCC547);

            try
            {
                AESMessageShemaValidator val = new AESMessageShemaValidator();

                // A non-empty result is the validation report; it is shown instead of the preview,
                // and nothing is sent.
                var valResult = val.check(txType, memStream);
                if (!string.IsNullOrWhiteSpace(valResult))
                {
                    var frm = new ShowXmlValidationResults(valResult);
                    frm.ShowDialog();
                    return false;
                }

                // Rewinds so the preview loads the XML from its start, wherever validation left
                // the position.
                memStream.Seek(0, SeekOrigin.Begin);
                var frm1 = new SendG2bPreviewForm();

                treeView_Load(frm1.treeView1, memStream);
                frm1.treeView1.ExpandAll();

                frm1.ShowDialog();

                // Only Send transmits. Closing the preview any other way leaves Action at None and
                // just drops the message.
                switch (frm1.Action)
                {
                    case SendG2bPreviewFormActions.None:
                        break;
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<AESIE547Data>(txType, "NECA",
                            userEnvr.Company.BasicData.EORI, senderEORI, "", data.declaration.Oid, View, Application, data,
                            AESMessageGenerator.SerializeToCC547);
                        break;
                }
            }
            finally
            {
                // Runs on every path, including the early return after a failed validation.
                if (memStream != null) memStream.Dispose();
            }


            return true;
        }


        /// <summary>
        /// Fills the tree with the root element's name, then the root's descendants as nested
        /// nodes.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            var xmlDoc = new XmlDocument();
            // With no resolver, loading fetches no external DTDs or entities referenced by the
            // XML.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(memoryStream);

            // Relies on the document's second top-level child being the root element, as when an
            // XML declaration comes first.
            var xmlNode = xmlDoc.ChildNodes[1];

            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(xmlDoc.DocumentElement.Name));
            var tNode = tv.Nodes[0];
            AddNode(xmlNode, tNode);
        }

        /// <summary>
        /// Recurses depth first. Nodes with children become branches labelled by name. Childless
        /// nodes take their InnerText as label, so an element's text node shows the element's
        /// value.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                var nodeList = inXmlNode.ChildNodes;
                for (var i = 0; i <= nodeList.Count - 1; i++)
                {
                    var xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // Index i finds the node just added, because this tree node is new and its
                    // children are appended in the same order as the XML children.
                    var tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }

            }
            else
            {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }

        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            var hasObjects = true;
            // Any count other than one stops here, so the send runs only with exactly one selected
            // header.
            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                hasObjects = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                hasObjects = false;
            }

            AESIE547Data data;
            // The header is loaded into a fresh object space, separate from the view's.
            IObjectSpace space = Application.CreateObjectSpace(typeof(AESMANHeader));

            if (hasObjects)
            {
                switch (e.SelectedChoiceActionItem.Id)
                {
                    case "IE547":
                        data = new AESIE547Data();
                        var userEnvr = litModule.CurrentUserBusinessEnvironmentObject;
                        data.MessageSender = userEnvr.Company.BasicData.NatId;
                        data.declaration = (AESMANHeader)space.GetObject(e.SelectedObjects[0]);

                        hasObjects = send_IE547(data);

                        break;
                    default:
                        // An item id not handled above is shown as its caption and id, and nothing
                        // is sent.
                        XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                        break;
                }
            }
        }

        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            string actionId = e.SelectedChoiceActionItem.Id;
            AESMANHeader exs;
            ProgressNotifier p;
            switch (actionId)
            {
                case "RECV_SEL":
                    Tracer.LogText("Starting to receive messages");
                    if (e.SelectedObjects.Count == 0)
                    {
                        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                    }

                    // Collects the Oids of the selected headers so the receive call asks only for
                    // their messages.
                    List<Guid> z = new List<Guid>();

                    foreach (var o in e.SelectedObjects)
                    {
                        exs = (AESMANHeader)ObjectSpace.GetObject(o);
                        z.Add(exs.Oid);
                    }

                    var res = InteractiveXafCustomsG2BClient.recv_sel("NECA.HR",
                        z.ToArray(), View, Application);
                    // Applies messages oldest first by PreparedOn, so among equally ranked codes
                    // the latest prepared one ends up active.
                    foreach (var g2bmsg in res.OrderBy(x => x.PreparedOn))
                    {
                        ApplyMessage(g2bmsg);
                    }
                    View.RefreshDataSource();
                    return;
                case "RECV_ALL":
                    // Unlike RECV_SEL, messages are applied in the order recv_all returns them.
                    p = new ProgressNotifier();
                    foreach (var g2bmsg in InteractiveXafCustomsG2BClient.recv_all("NECA.HR",
                        View, Application, p))
                    {
                        ApplyMessage(g2bmsg);
                    }
                    View.RefreshDataSource();
                    return;
                default:
                    XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    return;

            }
        }

        /// <summary>
        /// Links a received message to its header through the sent batch message: the received
        /// CorId matches a batch DocUuid, and that batch's CorId is the header Oid. If either
        /// lookup fails, nothing changes.
        /// </summary>
        void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // Ranks message codes; a code not listed, including an empty one, ranks 0.
            var statusOrder = new Dictionary<string, int>()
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
                { "IE547", 1 },
                { "IE515", 1 },
                { "IE513", 1 },
                { "IE514", 1 },
                { "IE511", 1 },
                { "IE507", 1 },
                { "IE432", 1 },
                { "IE446", 1 },
            };

            // This array is never read below.
            var responseDocs = new string[] { "IE515", "IE513", "IE514", "IE511", "IE507", "IE547" };

            IObjectSpace g2batchSpace = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace declarationSpace = Application.CreateObjectSpace(typeof(AESMANHeader));

            CustomsG2BMessages batchMsg = null;
            AESMANHeader declaration = null;

            string oldStatus = "";
            string newStatus = "";

            batchMsg = (CustomsG2BMessages)g2batchSpace.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (batchMsg != null)
            {
                declaration = (AESMANHeader)declarationSpace.FindObject(typeof(AESMANHeader), CriteriaOperator.Parse("Oid=?", batchMsg.CorId));
            }
            if (declaration != null)
            {
                if (declaration.CustomsStatus == null)
                {
                    // Creates a status on demand, so a header without one starts from an empty
                    // code, rank 0.
                    declaration.CustomsStatus = new CustomsStatus(declaration.Session);
                }
                oldStatus = declaration.CustomsStatus.StatusCode ?? "";
                // Re-fetches the message in the header's object space so it can be assigned to the
                // header's status fields.
                var pomMsg = declarationSpace.GetObject<CustomsG2BMessages>(rcvdmsg);
                newStatus = pomMsg.Type == null ? "" : pomMsg.Type.Name;
                // LastMessage always takes the newest applied message, even when the status code
                // below does not change.
                declaration.CustomsStatus.LastMessage = pomMsg;
                var oldOrder = statusOrder.ContainsKey(oldStatus) ? statusOrder[oldStatus] : 0;
                var newOrder = statusOrder.ContainsKey(newStatus) ? statusOrder[newStatus] : 0;
                // Equal ranks replace: old IE529 (6), new IE525 (6) gives 6 >= 6, so the code
                // becomes IE525. A lower rank is ignored: old IE528 (3), new IE547 (1) keeps
                // IE528.
                if (newOrder >= oldOrder)
                {
                    declaration.CustomsStatus.StatusCode = newStatus;
                    declaration.CustomsStatus.ActiveMessage = pomMsg;
                    declaration.CustomsStatus.StatusTime = pomMsg.PreparedOn;
                }


                // Only the header's space is committed; the space used to find the batch message
                // holds no changes.
                declarationSpace.CommitChanges();
            }
        }


    }
}
