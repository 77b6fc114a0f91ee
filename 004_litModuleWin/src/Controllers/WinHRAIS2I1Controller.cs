/*
 * Runs the customs message exchange for HRAIS2I1 declaration headers in a DevExpress XAF Windows
 * application. It sends CC415, CC413, CC414 and CC432 messages for a selected header, receives
 * replies and folds them into the header's customs status, rebuilds goods shipment items from
 * invoice lines, edits an item's additional codes through a measures form, and previews CC429 and
 * CC493 replies as reports. Outgoing messages share one path: build or pick the message data
 * object, work out a delegator id, serialize, validate against the schema, show the XML as a tree
 * in a preview form, and send only when the user chooses Send. Replies are tied back to a
 * declaration in two hops: from the reply's CorId to a request message's DocUuid, then from that
 * request's CorId to the header's Oid. InitializeComponent, called by the constructor, creates the
 * actions and wires their Execute events to the handlers.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.XtraReports.Parameters;

using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects;
using System.IO;
using ExcelDataReader;

using System.Xml.Serialization;

using DevExpress.ExpressApp.SystemModule;
using lit.Module.Controllers;
using lit.Module.Processors;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp.Security;
using CC429I1AVisualiser;

using lit.Module.Win.Forms;
using DevExpress.Data.Extensions;
using lit.Module.Win.Utils;
using CC493I1AVisualiser;
using DevExpress.XtraReports.UI;
using lit.Module.Generators.HRAIS2I1;

namespace lit.Module.Win.Controllers
{
    /// <summary>
    /// Holds five actions. Send, Receive and the IE429/IE493 viewer target list views of
    /// HRAIS2I1Header, Create/Refresh Items targets the header detail view, and Measures targets
    /// the detail view of HRAIS2I1GoodsShipmentItem.
    /// </summary>
    public class WinHRAIS2I1Controller : ViewController
    {
        /// <summary>
        /// Choice action whose item Id (IE415, IE413, IE414 or IE432) selects the outgoing message
        /// in send_Execute. It requires a single selected header whose Declarant is set.
        /// </summary>
        SingleChoiceAction send;
        /// <summary>
        /// Choice action whose item Id, RECV_SEL or RECV_ALL, decides in recv_Execute whether
        /// replies are fetched for the selected headers or for all of them.
        /// </summary>
        SingleChoiceAction recv;
        /// <summary>
        /// Opens TARICMeasureForm for the goods shipment item in the current detail view.
        /// </summary>
        SimpleAction showTARICMeasures;
        /// <summary>
        /// Rebuilds goods shipment items from the header's invoice lines through genItems_Execute.
        /// </summary>
        SimpleAction genItemsI1;
        /// <summary>
        /// Choice action whose item Id picks the IE429 or IE493 report preview in
        /// viewCC429i1_CC493I1_Execute.
        /// </summary>
        SingleChoiceAction viewCC429i1_CC493I1;
        private const bool MessageSenderIsEORI = false;

        /// <summary>
        /// Only builds the actions through InitializeComponent; every behaviour is attached to
        /// their Execute events there.
        /// </summary>
        public WinHRAIS2I1Controller()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The lifecycle overrides only defer to the base ViewController; no per-view state is set
        /// up or torn down.
        /// </summary>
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
        /// Checks and sends a new declaration. It returns false when the declarant or its EORI is
        /// missing, when an MRN is already set, or when schema validation reports errors. In every
        /// other case it returns true, including when the user closes the preview without sending.
        /// </summary>
        private bool send_IE415(HRAIS2I1IE413_415Data data)
        {
            if (data.declaration.Declarant == null)
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return false;
            }
            if (string.IsNullOrEmpty(data.declaration.Declarant.EORI))
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return false;
            }
            // A header that already carries an MRN is refused, so an IE415 goes out only for a
            // declaration without one.
            if (!string.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }
            // A missing LRN is generated first. The next test checks again, and if AssignLRN still
            // leaves the LRN blank, nothing is sent and the method returns true.
            if (string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                data.declaration.AssignLRN();
            }
            if (!string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                var env = litModule.CurrentUserBusinessEnvironmentObject;

                // The delegator id goes both into the serialized message and into the send call.
                // It is empty unless the rules in GetDelegatorId yield an importer identifier.
                var delegatorid = GetDelegatorId(data.declaration.Importer, data.declaration.Declarant, data.declaration.Representative, env.Company);

                var eori = delegatorid;
                // serialize_msg builds the message in memory with the generator delegate. send_msg
                // later receives the data and the same delegate, not this stream.
                using (var msg = InteractiveXafCustomsG2BClient.serialize_msg("CC415I1A", eori, data.declaration.Oid.ToString(), data, HRAIS2I1MessageGenerator.SerializeToCC415_413I1A))
                {
                    try
                    {
                        // Any non-blank text from the schema check means the message failed
                        // validation. The errors are shown and the method stops before the
                        // preview.
                        string errors = new HRAIS2I1MessageShemaValidator().check("CC415I1A", msg);
                        if (!string.IsNullOrWhiteSpace(errors))
                        {
                            ShowXmlValidationResults svr = new ShowXmlValidationResults(errors);
                            svr.ShowDialog();
                            return false;
                        }
                        // Rewinds to the start so the preview load reads the whole message,
                        // wherever serialization and validation left the position.
                        msg.Seek(0, SeekOrigin.Begin);
                        SendG2bPreviewForm frm = new SendG2bPreviewForm();
                        treeView_Load(frm.treeView1, msg);
                        frm.treeView1.ExpandAll();
                        frm.ShowDialog();
                        // Only SendG2bPreviewFormActions.Send transmits. None, or any other value,
                        // falls through without sending.
                        switch (frm.Action)
                        {
                            case SendG2bPreviewFormActions.None:
                                break;
                            case SendG2bPreviewFormActions.Send:
                                // Arguments are the message type, the target NAIA2, the company's
                                // own EORI as sender, the delegator id, an empty string and the
                                // declaration Oid. The reply lookups below search for request
                                // messages whose CorId equals a header's Oid.
                                InteractiveXafCustomsG2BClient.send_msg("CC415I1A", "NAIA2", env.Company.BasicData.EORI, eori, "", data.declaration.Oid, View, Application, data, HRAIS2I1MessageGenerator.SerializeToCC415_413I1A);
                                break;
                        }
                    }
                    finally
                    {
                        if (msg != null)
                        {
                            msg.Dispose();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the current company's NatId, which is stored as MessageSender on the message
        /// data objects. A null environment, company or BasicData makes it throw
        /// NullReferenceException.
        /// </summary>
        private static string GetMessageSender()
        {
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            return env.Company.BasicData.NatId;
        }

        /// <summary>
        /// Applies the same rules as the Party overload but reads the parties from the data's
        /// declaration. It tests the HR prefix before the fixed list. Both tests give an empty
        /// result, so the order matters only for which input raises an exception.
        /// </summary>
        private static string GetDelegatorId(HRAIS2I1IE413_415Data data, CurrentUserBusinessEnvironment env)
        {
            // Importers whose trimmed EORI is in this fixed list never get a delegator id.
            var eoriList = new[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };

            string delegatorid;
            if (data.declaration.Representative == null)
            {
                delegatorid = "";
            }
            else if (data.declaration.Declarant.EORI.Substring(0, 2) != "HR")
            {
                delegatorid = "";
            }
            else if (eoriList.Contains(data.declaration.Importer.EORI.Trim()))
            {
                delegatorid = "";
            }
            else if (data.declaration.Importer.EORI != env.Company.BasicData.EORI)
            {
                delegatorid = data.declaration.Importer.DelegatorIdIsNatId ? data.declaration.Importer.NatId : data.declaration.Importer.EORI;
            }
            else
            {
                delegatorid = "";
            }
            // Null or empty becomes "" and any other value is trimmed, so callers never receive
            // null.
            delegatorid = string.IsNullOrEmpty(delegatorid) ? "" : delegatorid.Trim();

            return delegatorid;
        }

        /// <summary>
        /// Decides on whose behalf a message is sent. The rules, in order: with no representative
        /// the result is ""; if the importer's trimmed EORI is in the fixed list, ""; if the
        /// declarant's EORI does not start with HR, ""; if the importer's EORI differs from the
        /// company's, the importer's NatId when DelegatorIdIsNatId is set, else its EORI; otherwise
        /// "". Example: a representative is present, the declarant EORI starts with HR, and the
        /// importer is unlisted and not the company, with DelegatorIdIsNatId false, so the result
        /// is the importer's EORI, trimmed.
        /// </summary>
        private static string GetDelegatorId(Party Importer, Party Declarant, Party Representative, OurCompany MessageSender)
        {
            var eoriList = new[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };

            string delegatorid;
            try
            {
                if (Representative == null)
                {
                    delegatorid = "";
                }
                else if (eoriList.Contains(Importer.EORI.Trim()))
                {
                    delegatorid = "";
                }
                else if (Declarant.EORI.Substring(0, 2) != "HR")
                {
                    delegatorid = "";
                }
                else if (Importer.EORI != MessageSender.BasicData.EORI)
                {
                    delegatorid = Importer.DelegatorIdIsNatId ? Importer.NatId : Importer.EORI;
                }
                else
                {
                    delegatorid = "";
                }
                delegatorid = string.IsNullOrEmpty(delegatorid) ? "" : delegatorid.Trim();

                return delegatorid;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception whose message is a fixed text followed by
                // the original message. The original exception is not attached as InnerException.
                throw new Exception(string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", ex.Message));
            }
        }

        /// <summary>
        /// Renders a serialized message as a tree for the preview form. The root tree node shows
        /// the document element's name. The nodes under it come from the document's second
        /// top-level child, so the first top-level node is skipped. XmlDocument.Load reads from the
        /// stream's current position, which is why callers rewind first.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            // Declare a new XmlDocument that will contain the structure.
            XmlDocument xmlDoc = new XmlDocument();
            // Load the Xml file.
            xmlDoc.Load(memoryStream);

            /*
             as of 1.8.2018 first node is comment, so go level further
             * */
            //node describes the Node in the XML source according to which
            //nodes are appended to the tree.
            XmlNode node = xmlDoc.ChildNodes[1];
            //Clear the nodes in the structure, so new nodes can be added.
            tv.Nodes.Clear();
            //Call our recursive function to add the nodes.
            tv.Nodes.Add(new TreeNode(xmlDoc.DocumentElement.Name));
            // The tree view was just cleared, so index 0 is the root added on the line above.
            // AddNode then fills it recursively.
            TreeNode tNode = tv.Nodes[0];
            AddNode(node, tNode);
        }

        /// <summary>
        /// Mirrors an XML subtree. Every child becomes a tree node labelled with XmlNode.Name, and
        /// a node without children replaces its own label with its InnerText. Example:
        /// &lt;LRN&gt;ABC&lt;/LRN&gt; gives a node LRN with one child that starts as #text and is
        /// relabelled ABC. An empty &lt;LRN/&gt; has no children, so its own label becomes the
        /// empty string.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            // Loop through the XML nodes until the leaf is reached.
            // Add the nodes to the TreeView during the looping process.
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // Nodes[i] is the node just added, because inTreeNode starts empty and gains
                    // exactly one node per iteration.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }

        /// <summary>
        /// Runs when the user confirms the amendment popup. It commits the popup's object space,
        /// then follows the same serialize, validate, preview and send path as send_IE415, using
        /// CC413I1A. e.Cancel is never set, so validation errors do not stop the popup from being
        /// accepted.
        /// </summary>
        void ie413dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            var icontroller = sender as Controller;
            // The sender is the DialogController, whose Frame holds the popup detail view.
            // Committing first stores the user's edits before the data is serialized.
            icontroller.Frame.View.ObjectSpace.CommitChanges();
            // CurrentObject is the HRAIS2I1IE413_415Data that send_ie413dlg created and showed.
            var ie413data = e.AcceptActionArgs.CurrentObject as HRAIS2I1IE413_415Data;
            var env = litModule.CurrentUserBusinessEnvironmentObject;

            var delegatorid = GetDelegatorId(ie413data.declaration.Importer, ie413data.declaration.Declarant, ie413data.declaration.Representative, env.Company);

            using (var msg = InteractiveXafCustomsG2BClient.serialize_msg("CC413I1A", delegatorid, ie413data.declaration.Oid.ToString(), ie413data, HRAIS2I1MessageGenerator.SerializeToCC415_413I1A))
            {
                try
                {
                    string errors = new HRAIS2I1MessageShemaValidator().check("CC413I1A", msg);
                    if (!string.IsNullOrWhiteSpace(errors))
                    {
                        ShowXmlValidationResults svr = new ShowXmlValidationResults(errors);
                        svr.ShowDialog();
                        return;
                    }
                    msg.Seek(0, SeekOrigin.Begin);
                    SendG2bPreviewForm frm = new SendG2bPreviewForm();
                    treeView_Load(frm.treeView1, msg);
                    frm.treeView1.ExpandAll();
                    frm.ShowDialog();
                    switch (frm.Action)
                    {
                        case SendG2bPreviewFormActions.None:
                            break;
                        case SendG2bPreviewFormActions.Send:
                            InteractiveXafCustomsG2BClient.send_msg("CC413I1A", "NAIA2", env.Company.BasicData.EORI, delegatorid, "", ie413data.declaration.Oid, View, Application, ie413data, HRAIS2I1MessageGenerator.SerializeToCC415_413I1A);
                            break;
                    }
                }
                finally
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Prepares an amendment request instead of sending at once. It checks the declarant,
        /// creates the data object in a fresh object space, commits it and has XAF open it in a
        /// modal popup. The send happens later, in ie413dlg_Accepting.
        /// </summary>
        void send_ie413dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2I1Header data)
        {
            _ = litModule.CurrentUserBusinessEnvironmentObject;

            if (data.Declarant == null)
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return;
            }
            if (string.IsNullOrEmpty(data.Declarant.EORI))
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return;
            }
            // A separate object space keeps the new data object apart from the list view's.
            // GetObject brings the header into that space so the reference is valid there.
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1IE413_415Data));
            var ie413data = os.CreateObject<HRAIS2I1IE413_415Data>();
            ie413data.AmmendmentCode = null;
            ie413data.Remarks = "";
            ie413data.declaration = os.GetObject<HRAIS2I1Header>(data);
            ie413data.MessageSender = GetMessageSender();
            // Committing before the popup opens stores the data object with empty remarks and no
            // amendment code, even if the user then cancels.
            os.CommitChanges();

            // XAF shows this view after the action completes. The DialogController added below
            // supplies the accept button whose Accepting event sends the message.
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, ie413data);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dc = Application.CreateController<DialogController>();
            dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ie413dlg_Accepting);
            e.ShowViewParameters.Controllers.Add(dc);
        }

        /// <summary>
        /// Invalidation counterpart of ie413dlg_Accepting. It commits the popup, sets MessageSender
        /// and sends CC414I1A through the shared validate and preview path. MessageSender is
        /// assigned after the commit, so here it is only an in-memory value used for serialization.
        /// </summary>
        void ie414dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            var icontroller = sender as Controller;
            icontroller.Frame.View.ObjectSpace.CommitChanges();
            var ie414data = e.AcceptActionArgs.CurrentObject as HRAIS2I1IE414Data;
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var delegatorid = GetDelegatorId(ie414data.declaration.Importer, ie414data.declaration.Declarant, ie414data.declaration.Representative, env.Company);
            ie414data.MessageSender = GetMessageSender();

            using (var msg = InteractiveXafCustomsG2BClient.serialize_msg("CC414I1A", delegatorid, ie414data.declaration.Oid.ToString(), ie414data, HRAIS2I1MessageGenerator.SerializeToCC414I1A))
            {
                try
                {
                    string errors = new HRAIS2I1MessageShemaValidator().check("CC414I1A", msg);
                    if (!string.IsNullOrWhiteSpace(errors))
                    {
                        ShowXmlValidationResults svr = new ShowXmlValidationResults(errors);
                        svr.ShowDialog();
                        return;
                    }
                    msg.Seek(0, SeekOrigin.Begin);
                    SendG2bPreviewForm frm = new SendG2bPreviewForm();
                    treeView_Load(frm.treeView1, msg);
                    frm.treeView1.ExpandAll();
                    frm.ShowDialog();
                    switch (frm.Action)
                    {
                        case SendG2bPreviewFormActions.None:
                            break;
                        case SendG2bPreviewFormActions.Send:
                            InteractiveXafCustomsG2BClient.send_msg("CC414I1A", "NAIA2", env.Company.BasicData.EORI, ie414data.declaration.Oid, View, Application, ie414data, HRAIS2I1MessageGenerator.SerializeToCC414I1A);
                            break;
                    }
                }
                finally
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Creates an invalidation request prefilled with the current time, an empty reason and
        /// InvalidationInitiatedByDeclarant set. It commits the request and opens it in a modal
        /// popup, and ie414dlg_Accepting does the send. No declarant check is made here, unlike
        /// send_ie413dlg.
        /// </summary>
        void send_ie414dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2I1Header declaration)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1IE414Data));
            var ie414data = os.CreateObject<HRAIS2I1IE414Data>();
            ie414data.InvalidationRequestDateAndTime = DateTime.Now;
            ie414data.InvalidationReason = "";
            ie414data.InvalidationInitiatedByDeclarant = true;

            ie414data.declaration = os.GetObject<HRAIS2I1Header>(declaration);
            os.CommitChanges();

            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, ie414data);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dc = Application.CreateController<DialogController>();
            dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ie414dlg_Accepting);
            e.ShowViewParameters.Controllers.Add(dc);
        }

        /// <summary>
        /// Entry point of the Send action. It requires exactly one selected header, resolves it in
        /// a new object space and dispatches on the chosen item's Id. IE415 sends directly, while
        /// IE413, IE414 and IE432 first open a popup. An unknown Id only shows the item's caption
        /// and Id.
        /// </summary>
        void send_Execute(System.Object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool r = true;

            // Any count other than one, zero included, takes this branch and shows the one-object
            // message.
            if (e.SelectedObjects.Count != 1)
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                r = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                r = false;
            }
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1Header));

            if (r)
            {
                switch (e.SelectedChoiceActionItem.Id)
                {
                    case "IE415":
                        // The IE415 data object is created directly with new, not through an
                        // object space as the popup paths do. It only carries the sender and the
                        // header into send_IE415.
                        var ie415d = new HRAIS2I1IE413_415Data();
                        var env0 = litModule.CurrentUserBusinessEnvironmentObject;
                        ie415d.MessageSender = GetMessageSender();

                        // GetObject maps the list view's selected object into os, the object space
                        // created above.
                        ie415d.declaration = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
                        r = send_IE415(ie415d);
                        break;
                    case "IE413":
                        var decl = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
                        send_ie413dlg(e, decl);
                        break;
                    case "IE414":
                        var decl1 = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
                        send_ie414dlg(e, decl1);
                        break;
                    case "IE432":
                        var decl2 = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
                        send_ie432dlg(e, decl2);
                        break;
                    default:
                        _ = XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                        break;
                }
            }
        }

        /// <summary>
        /// The same popup pattern for the presentation notification: a new HRAIS2I1IE432Data linked
        /// to the header is committed and shown modally, and ie432dlg_Accepting does the send.
        /// </summary>
        void send_ie432dlg(SingleChoiceActionExecuteEventArgs e, HRAIS2I1Header declaration)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1IE432Data));
            var ie432data = os.CreateObject<HRAIS2I1IE432Data>();
            ie432data.declaration = os.GetObject<HRAIS2I1Header>(declaration);

            os.CommitChanges();

            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, ie432data);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dc = Application.CreateController<DialogController>();
            dc.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(ie432dlg_Accepting);
            e.ShowViewParameters.Controllers.Add(dc);
        }

        /// <summary>
        /// Commits the popup, sets MessageSender and sends CC432I1A through the shared validate,
        /// preview and send path. e.Cancel is never set here.
        /// </summary>
        void ie432dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            var icontroller = sender as Controller;
            icontroller.Frame.View.ObjectSpace.CommitChanges();
            var ie432data = e.AcceptActionArgs.CurrentObject as HRAIS2I1IE432Data;
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var delegatorid = GetDelegatorId(ie432data.declaration.Importer, ie432data.declaration.Declarant, ie432data.declaration.Representative, env.Company);
            ie432data.MessageSender = GetMessageSender();

            using (var msg = InteractiveXafCustomsG2BClient.serialize_msg("CC432I1A", delegatorid, ie432data.declaration.Oid.ToString(), ie432data, HRAIS2I1MessageGenerator.SerializeToCC432I1A))
            {
                try
                {
                    string errors = new HRAIS2I1MessageShemaValidator().check("CC432I1A", msg);
                    if (!string.IsNullOrWhiteSpace(errors))
                    {
                        ShowXmlValidationResults svr = new ShowXmlValidationResults(errors);
                        svr.ShowDialog();
                        return;
                    }
                    msg.Seek(0, SeekOrigin.Begin);
                    SendG2bPreviewForm frm = new SendG2bPreviewForm();
                    treeView_Load(frm.treeView1, msg);
                    frm.treeView1.ExpandAll();
                    frm.ShowDialog();
                    switch (frm.Action)
                    {
                        case SendG2bPreviewFormActions.None:
                            break;
                        case SendG2bPreviewFormActions.Send:
                            InteractiveXafCustomsG2BClient.send_msg("CC432I1A", "NAIA2", env.Company.BasicData.EORI, ie432data.declaration.Oid, View, Application, ie432data, HRAIS2I1MessageGenerator.SerializeToCC432I1A);
                            break;
                    }
                }
                finally
                {
                    if (msg != null)
                    {
                        msg.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Entry point of the Receive action. It fetches replies through the G2B client and applies
        /// each one to its declaration with ApplyMessage, then refreshes the list.
        /// </summary>
        void recv_Execute(System.Object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    Tracing.Tracer.LogText("Starting to receive messages");
                    if (e.SelectedObjects.Count == 0)
                    {
                        _ = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default
                            , CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                    }
                    else
                    {
                        // The Oids of the selected headers serve as the correlation ids whose
                        // replies are fetched.
                        List<Guid> corr = new List<Guid>();
                        foreach (var item in e.SelectedObjects)
                        {
                            // A selected object that is not a HRAIS2I1Header makes it null, and
                            // reading its Oid then throws.
                            var it = ObjectSpace.GetObject(item) as HRAIS2I1Header;
                            corr.Add(it.Oid);
                            Tracing.Tracer.LogText($"LRN: {it.LRN}");
                        }
                        // Replies are applied oldest first by PreparedOn. ApplyMessage lets a
                        // reply of equal or higher rank overwrite the status, so among replies of
                        // equal rank the latest one wins.
                        foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_sel("NAIA2.HR", corr.ToArray(), View, Application).OrderBy(x => x.PreparedOn))
                        {
                            ApplyMessage(rcvdmsg);
                        }
                        // The refresh reloads the list so that status changes committed by
                        // ApplyMessage in its own object space become visible.
                        View.RefreshDataSource();

                    }
                    break;
                case "RECV_ALL":
                    // RECV_ALL ignores the selection. It applies replies in the order recv_all
                    // returns them and passes that call a ProgressNotifier.
                    var pn = new ProgressNotifier();
                    foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_all("NAIA2.HR", View, Application, pn))
                    {
                        ApplyMessage(rcvdmsg);
                    }
                    View.RefreshDataSource();
                    break;
                default:
                    _ = XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    break;
            }
        }

        /// <summary>
        /// Opens TARICMeasureForm with the current item's commodity code, origin country and
        /// current additional codes and references. When the user confirms a selection, the item's
        /// three code collections are made to match what the form returns.
        /// </summary>
        void showTARICMeasures_Execute(System.Object sender, SimpleActionExecuteEventArgs e)
        {
            HRAIS2I1GoodsShipmentItem gsi = (HRAIS2I1GoodsShipmentItem)View.CurrentObject;
            string gnc, cty, pref;
            List<string> taraddcod;
            List<string> natAddCod;
            List<string> cert;
            if (gsi != null)
            {
                // A missing commodity code becomes an empty string.
                gnc = gsi.CommodityCode?.CommodityCode ?? "";
                // The preferential origin's a2Code wins over the plain origin's. With neither set,
                // the country is empty.
                cty = gsi.CountryOfPreferentialOrigin != null ? gsi.CountryOfPreferentialOrigin.a2Code
                    : gsi.CountryOfOrigin != null ? gsi.CountryOfOrigin.a2Code : "";
                pref = "100";
                // Rows that are null or have a null Code are dropped, so the form only receives
                // codes that resolve.
                taraddcod = gsi.TARICAdditionalCode.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
                natAddCod = gsi.NationalAdditionalCode.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
                cert = gsi.AdditionalReference.Where(x => x != null && x.Code != null).Select(x => x.Code.Code).ToList();
            }
            else
            {
                gnc = "";
                cty = "";
                pref = "";
                taraddcod = new List<string>();
                natAddCod = new List<string>();
                cert = new List<string>();
            }

            string msg = "";
            string NL = "\n";
            msg += $" Action: {e.Action.ToString()}" + NL;
            msg += $" CurrentObject: {e.CurrentObject.ToString()}" + NL;
            msg += $" gnc: {gnc}" + NL;
            msg += $" cty: {cty}" + NL;
            msg += $" pref: {pref}" + NL;
            TARICMeasureForm tmc = new TARICMeasureForm(ObjectSpace);
            tmc.gnc = gnc;
            tmc.cty = cty;
            tmc.pref = pref;
            tmc.taraddcod = taraddcod;
            tmc.nataddcod = natAddCod;
            tmc.cert = cert;
            // The form's validity date is the current time and its trade direction is I1.
            tmc.vsd = DateTime.Now;
            tmc.tmc = TradeDirection.I1;
            tmc.FillData();
            tmc.ShowDialog();
            // Only a confirmed selection changes the item; otherwise the item is left as it was.
            if (tmc.isSelected)
            {
                taraddcod = tmc.taraddcod;
                // Each collection is synced the same way. Rows with a null code, or a code missing
                // from the returned list, are removed, and then codes in the list that are not yet
                // present are looked up by key and added. Example: the item has A and B and the
                // form returns B and C, so A goes, B stays, and C is added if a
                // TARICAdditionalCode with key C exists.
                foreach (var item in gsi.TARICAdditionalCode.Where(x => (x.Code == null) || (!taraddcod.Contains(x.Code.Code))).ToList())
                {
                    item.Delete();
                }
                foreach (var item in gsi.TARICAdditionalCode.Where(x => (x.Code == null) || (!taraddcod.Contains(x.Code.Code))).ToList())
                {
                    _ = gsi.TARICAdditionalCode.Remove(item);
                }
                // Computed after the removal, so it holds only the kept codes and keeps the next
                // loop from adding duplicates.
                var itaraddcod = gsi.TARICAdditionalCode.Select(x => x.Code.Code).ToList();
                foreach (var item in taraddcod.Where(x => !itaraddcod.Contains(x)))
                {
                    var tmp = new HRAIS2I1TARICAdditionalCode(gsi.Session);
                    tmp.Code = (TARICAdditionalCode)gsi.Session.GetObjectByKey(typeof(TARICAdditionalCode), item);
                    // A code with no matching TARICAdditionalCode object is skipped without a
                    // message.
                    if (tmp.Code != null)
                    {
                        gsi.TARICAdditionalCode.Add(tmp);
                    }
                }

                // National additional codes follow the same sync rule, but removed rows are only
                // taken out of the collection.
                natAddCod = tmc.nataddcod;
                foreach (var item in gsi.NationalAdditionalCode.Where(x => (x.Code == null) || (!natAddCod.Contains(x.Code.Code))).ToList())
                {
                    _ = gsi.NationalAdditionalCode.Remove(item);
                }
                var inataddcod = gsi.NationalAdditionalCode.Select(x => x.Code.Code).ToList();
                foreach (var item in natAddCod.Where(x => !inataddcod.Contains(x)))
                {
                    var tmp = new HRAIS2I1NationalAdditionalCode(gsi.Session);
                    tmp.Code = (RDNationalAdditionalCode)gsi.Session.GetObjectByKey(typeof(RDNationalAdditionalCode), item);
                    if (tmp.Code != null)
                    {
                        gsi.NationalAdditionalCode.Add(tmp);
                    }
                }

                // Additional references follow the same sync rule, looked up as
                // RDAdditionalReference.
                cert = tmc.cert;
                foreach (var item in gsi.AdditionalReference.Where(x => (x.Code == null) || (!cert.Contains(x.Code.Code))).ToList())
                {
                    _ = gsi.AdditionalReference.Remove(item);
                }
                var icert = gsi.AdditionalReference.Select(x => x.Code.Code).ToList();
                foreach (var item in cert.Where(x => !icert.Contains(x)))
                {
                    var tmp = new HRAIS2I1AdditionalReference(gsi.Session);
                    tmp.Code = (RDAdditionalReference)gsi.Session.GetObjectByKey(typeof(RDAdditionalReference), item);
                    // Each newly added reference gets the fixed ReferenceNumber BB.
                    tmp.ReferenceNumber = "BB";
                    if (tmp.Code != null)
                    {
                        gsi.AdditionalReference.Add(tmp);
                    }
                }
            }

        }
        /// <summary>
        /// Looks for the first CC429I1A reply of the first selected header. Request messages are
        /// those whose CorId equals the header's Oid, and replies are those whose CorId equals a
        /// request's DocUuid. The reply's payload bytes end up in l.
        /// </summary>
        void viewCC429I1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            var decl = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
            // traži poruke koje su pripadale istom objektu
            os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            byte[] l = null;
            foreach (CustomsG2BMessages item in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", decl.Oid)))
            {
                foreach (CustomsG2BMessages item2 in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", item.DocUuid)))
                {
                    // Once a payload is found, each remaining request's inner loop stops
                    // immediately, so the first match in query order is kept.
                    if (l != null) { break; }
                    if (item2.Type != null && item2.Type.DocType == "CC429I1A-MSG.HRAIS2")
                    {
                        l = item2.Message;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the inner XML of the b2g:Content/b2g:Data element of a stored envelope, with an
        /// XML declaration in front. It first writes the raw bytes to a file in the current working
        /// directory, overwriting any earlier copy there.
        /// </summary>
        private static string extract429(byte[] b2gdata, bool l)
        {
            try
            {
                File.WriteAllBytes("cc_poruka_iz_baze.xml", b2gdata);
                // UTF8Encoding(false) controls only whether a preamble is written; here it just
                // decodes the bytes into the text for LoadXml.
                Encoding msgenc = new System.Text.UTF8Encoding(false);
                string msg = msgenc.GetString(b2gdata);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(msgenc.GetString(b2gdata));
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
                nsmgr.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("ns3", "b2g");
                nsmgr.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");
                // Only the b2g prefix is used by this path. SelectSingleNode returns null when the
                // element is missing, and reading InnerXml then throws NullReferenceException,
                // which the catch rethrows unchanged.
                XmlNode x = (XmlNode)xmlDoc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", nsmgr);

                var childs = x.FirstChild;
                StringBuilder sb = new StringBuilder();
                // InnerXml carries no XML declaration, so one is prepended to make the result a
                // standalone document text.
                sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sb.Append(x.InnerXml);
                return sb.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Performs the same extraction, but loads the XML by reading back the file it has just
        /// written. It returns an empty string only when that file does not exist afterwards.
        /// </summary>
        private static string extract429(byte[] b2gdata)
        {
            string srcfn = "cc429 _poruka_iz_baze.xml";
            File.WriteAllBytes(srcfn, b2gdata);

            if (File.Exists(srcfn)) //Check if the file exists or not.
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(srcfn);

                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
                    nsmgr.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
                    nsmgr.AddNamespace("ns3", "b2g");
                    nsmgr.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");
                    XmlNode x = (XmlNode)xmlDoc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", nsmgr);

                    var childs = x.FirstChild;
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.Append(x.InnerXml);
                    var r = sb.ToString();
                    return r;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return "";
        }

        /// <summary>
        /// Writes s into a MemoryStream using the StreamWriter's default UTF-8 encoding without a
        /// byte order mark, and hands the stream back for reading. The writer is flushed but not
        /// disposed, because disposing it would also close the stream being returned.
        /// </summary>
        private static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds to the start so the deserializer reads from the beginning rather than from
            // the end of the written text.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Value-type key describing which goods shipment item an invoice line belongs to: origin
        /// country, preferential origin, commodity code, and up to two TARIC and two national
        /// additional codes, plus the extra fields the long constructor takes.
        /// </summary>
        private struct gsicomp
        {
            Country ctyorig;
            Country ctypreforig;
            TARICGoodsNomenclature gdnomecode;

            TARICAdditionalCode TARICAddCode1;
            TARICAdditionalCode TARICAddCode2;
            RDNationalAdditionalCode NatAddCode1;
            RDNationalAdditionalCode NatAddCode2;

            string QuotaOrderNumber;
            string MeursingCode;

            /// <summary>
            /// Sets the three main fields and nulls the optional ones, which IsEqual then treats as
            /// matching anything.
            /// </summary>
            public gsicomp(Country ctyorig, Country ctypreforig, TARICGoodsNomenclature gdnomecode)
            {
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
            /// Chains to the three-field constructor, which nulls the optional fields, and then
            /// sets them from the arguments.
            /// </summary>
            public gsicomp(Country ctyorig, Country ctypreforig, TARICGoodsNomenclature gdnomecode,
                TARICAdditionalCode tARICAddCode1, TARICAdditionalCode tARICAddCode2,
                RDNationalAdditionalCode natAddCode1, RDNationalAdditionalCode natAddCode2,
                string quotaOrderNumber, string meursingCode) : this(ctyorig, ctypreforig, gdnomecode)
            {
                this.ctyorig = ctyorig;
                this.ctypreforig = ctypreforig;
                this.gdnomecode = gdnomecode;

                TARICAddCode1 = tARICAddCode1;
                TARICAddCode2 = tARICAddCode2;
                NatAddCode1 = natAddCode1;
                NatAddCode2 = natAddCode2;

                QuotaOrderNumber = quotaOrderNumber;
                MeursingCode = meursingCode;
            }

            /// <summary>
            /// Matches an item against this key field by field. A null key field accepts anything,
            /// and a non-null one requires the item's value to be non-null and equal by ==. The
            /// item's TARIC and national codes are taken by position, at index 0 and 1. Example: a
            /// key with only a commodity code set matches every item carrying that same commodity
            /// object, whatever its countries.
            /// </summary>
            public bool IsEqual(HRAIS2I1GoodsShipmentItem gsi)
            {
                // Count() > 0 guards the index. With an empty collection the slot compares as
                // null, which only a null key field accepts.
                var gsiNatAddCod1 = gsi.NationalAdditionalCode.Count() > 0 ? gsi.NationalAdditionalCode[0].Code : null;
                var gsiNatAddCod2 = gsi.NationalAdditionalCode.Count() > 1 ? gsi.NationalAdditionalCode[1].Code : null;
                var gsiTARICAddCode1 = gsi.TARICAdditionalCode.Count() > 0 ? gsi.TARICAdditionalCode[0].Code : null;
                var gsiTARICAddCode2 = gsi.TARICAdditionalCode.Count() > 1 ? gsi.TARICAdditionalCode[1].Code : null;


                if ((ctyorig == null || (gsi.CountryOfOrigin != null && ctyorig == gsi.CountryOfOrigin)) &&
                    (ctypreforig == null || (gsi.CountryOfPreferentialOrigin != null && ctypreforig == gsi.CountryOfPreferentialOrigin)) &&
                    (gdnomecode == null || (gsi.CommodityCode != null && gdnomecode == gsi.CommodityCode)) &&
                    (TARICAddCode1 == null || (gsiTARICAddCode1 != null && TARICAddCode1 == gsiTARICAddCode1)) &&
                    (TARICAddCode2 == null || (gsiTARICAddCode2 != null && TARICAddCode2 == gsiTARICAddCode2)) &&
                    (NatAddCode1 == null || (gsiNatAddCod1 != null && NatAddCode1 == gsiNatAddCod1)) &&
                    (NatAddCode2 == null || (gsiNatAddCod2 != null && NatAddCode2 == gsiNatAddCod2))
                )
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Copies the key onto an item and returns the same item. Null key fields leave the
            /// item's current values alone, and each non-null additional code is added only if no
            /// existing row already holds it.
            /// </summary>
            public HRAIS2I1GoodsShipmentItem FillAndReturnGsi(HRAIS2I1GoodsShipmentItem gsi)
            {
                // These are copied to locals because a lambda inside a struct's instance method
                // cannot capture this, so the Where clauses below could not read the fields
                // directly.
                var _NatAddCode1 = this.NatAddCode1;
                var _NatAddCode2 = this.NatAddCode2;
                var _TARICAddCode1 = this.TARICAddCode1;
                var _TARICAddCode2 = this.TARICAddCode2;


                if (ctyorig != null)
                    gsi.CountryOfOrigin = ctyorig;
                if (ctypreforig != null)
                    gsi.CountryOfPreferentialOrigin = ctypreforig;
                if (gdnomecode != null)
                    gsi.CommodityCode = gdnomecode;


                // Repeating the call on an item that already has these codes adds nothing.
                if (_TARICAddCode1 != null
                    && gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode1).Count() == 0)
                {
                    var tmp = new HRAIS2I1TARICAdditionalCode(gsi.Session);
                    tmp.Code = _TARICAddCode1;
                    gsi.TARICAdditionalCode.Add(tmp);
                }

                if (_TARICAddCode2 != null
                    && gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode2).Count() == 0)
                {
                    var tmp = new HRAIS2I1TARICAdditionalCode(gsi.Session);
                    tmp.Code = _TARICAddCode2;
                    gsi.TARICAdditionalCode.Add(tmp);
                }

                if (_NatAddCode1 != null
                    && gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode1).Count() == 0)
                {
                    var tmp = new HRAIS2I1NationalAdditionalCode(gsi.Session);
                    tmp.Code = _NatAddCode1;
                    gsi.NationalAdditionalCode.Add(tmp);
                }

                if (_NatAddCode2 != null
                    && gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode2).Count() == 0)
                {
                    var tmp = new HRAIS2I1NationalAdditionalCode(gsi.Session);
                    tmp.Code = _NatAddCode2;
                    gsi.NationalAdditionalCode.Add(tmp);
                }
                return gsi;
            }
        }

        /// <summary>
        /// Rebuilds the declaration's goods shipment items from its invoice lines. Lines whose
        /// gsicomp keys match share one item, an own-item line keeps the item it already has, and
        /// items no line points to are detached. It then sums masses, invoiced amounts and
        /// supplementary units, sets the per-shipment totals, adds each invoice as a supporting
        /// document, joins the descriptions, renumbers the items and saves them.
        /// </summary>
        void genItems_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            int iseq = 1;
            var decl = e.CurrentObject as HRAIS2I1Header;
            // Set before the bulk edits, so all the changes below run with this flag on.
            decl.SkipUpdateTotals = true;

            // This is the same collection object as decl.HRAIS2I1GoodsShipmentItem, so items
            // created during the loop are also searched when later lines are matched.
            XPCollection<HRAIS2I1GoodsShipmentItem> existingGoodsShipmentItems = decl.HRAIS2I1GoodsShipmentItem;
            Dictionary<HRAIS2I1InvoiceItem, HRAIS2I1GoodsShipmentItem> i2gsi_references = new Dictionary<HRAIS2I1InvoiceItem, HRAIS2I1GoodsShipmentItem>();
            // Items already linked to own-item lines. An own-item line may keep such an item even
            // when it no longer matches the line's key.
            List<HRAIS2I1GoodsShipmentItem> gsis_connected_to_ownitems = new List<HRAIS2I1GoodsShipmentItem>();
            foreach (var item in decl.HRAIS2I1Invoice.SelectMany(x => x.InvoiceLine).Where(x => x.OwnItem))
            {
                gsis_connected_to_ownitems.Add(item.GoodsShipmentItem);
            }

            foreach (var item in decl.HRAIS2I1Invoice.SelectMany(x => x.InvoiceLine))
            {
                var gsicomp = new gsicomp(item.CountryOfOrigin, item.CountryOfPreferentialOrigin, item.CommodityCode, item.TARICAddCode1, item.TARICAddCode2, item.NatAddCode1, item.NatAddCode2, item.QuotaOrderNumber, item.MeursingCode);
                // A line keeps its current link when its item still matches its key.
                if (item.GoodsShipmentItem == null || !gsicomp.IsEqual(item.GoodsShipmentItem))
                {
                    HRAIS2I1GoodsShipmentItem gsi = null;
                    if (item.OwnItem)
                    {
                        // The list was filled from the own lines' items, so any own line that
                        // already has an item keeps it here, without refilling it from the key.
                        if (item.GoodsShipmentItem != null && gsis_connected_to_ownitems.Contains(item.GoodsShipmentItem))
                        {
                            gsi = item.GoodsShipmentItem;
                        }

                    }
                    else
                    {
                        // Other lines reuse the first item in the declaration that matches their
                        // key, so two lines with equal origin, commodity and codes share one item.
                        gsi = existingGoodsShipmentItems.Where(x => gsicomp.IsEqual(x)).FirstOrDefault();
                    }

                    if (gsi == null)
                    {
                        // A new item is filled from the key and attached to the declaration and
                        // its goods shipment. It is recorded in the own-item list when the line is
                        // an own item.
                        gsi = gsicomp.FillAndReturnGsi(new HRAIS2I1GoodsShipmentItem(decl.Session));
                        decl.HRAIS2I1GoodsShipmentItem.Add(gsi);
                        if (gsi.GoodsShipment == null) gsi.GoodsShipment = decl.GoodsShipment;
                        if (gsi.HRAIS2I1Header == null) gsi.HRAIS2I1Header = decl;
                        if (item.OwnItem)
                            gsis_connected_to_ownitems.Add(gsi);
                    }
                    // Dictionary.Add throws if the same invoice line is reached twice.
                    i2gsi_references.Add(item, gsi);
                }
                else
                {
                    //tu je najjednostavniako - gsi vec postoji za upotrebu
                    i2gsi_references.Add(item, item.GoodsShipmentItem);

                }
            }

            // Cleanup runs only when there is at least one invoice; a declaration without invoices
            // keeps all of its items.
            if (decl.HRAIS2I1Invoice.Count > 0)
            {
                List<HRAIS2I1GoodsShipmentItem> usedgsi = i2gsi_references.Select(x => x.Value).Distinct().ToList();
                foreach (var item in decl.HRAIS2I1GoodsShipmentItem.Where(x => !usedgsi.Contains(x)).ToList())
                {
                    // The item is taken out of the collection and its GoodsShipment cleared, which
                    // detaches it without deleting it.
                    if (decl.HRAIS2I1GoodsShipmentItem.Remove(item))
                        item.GoodsShipment = null;
                }
            }

            #region rest
            foreach (var item in i2gsi_references)
            {
                // Writes the chosen item back to each line and copies the line's supplementary
                // unit onto it. For a shared item, the last line processed sets the unit.
                item.Key.GoodsShipmentItem = item.Value;
                item.Value.SupplementaryUnitsMeasurementUnit = item.Key.suc;
            }

            var distgSIs = i2gsi_references.Values.Distinct().ToArray();
            foreach (HRAIS2I1GoodsShipmentItem item in distgSIs)
            {
                // Totals are zeroed first so that repeated runs recompute rather than accumulate.
                // Example: two lines with gross mass 10 and 5 sharing one item leave it at 15 on
                // every run.
                item.GrossMass = 0;
                item.NetMass = 0;
                item.ItemAmountInvoiced = 0;
                item.SupplementaryUnits = 0;
            }
            foreach (var item in i2gsi_references)
            {
                item.Value.GrossMass += item.Key.GrossMass;
                item.Value.NetMass += item.Key.NetMass;
                item.Value.ItemAmountInvoiced += item.Key.TaxExclusiveAmount;
                item.Value.SupplementaryUnits += item.Key.QuantityInSU;
            }
            
            // Each goods shipment's TotalAmountInvoiced becomes the sum of its items'
            // ItemAmountInvoiced. An item whose GoodsShipment is null would form a null group key,
            // which ToDictionary rejects with ArgumentNullException.
            foreach (var item in decl.HRAIS2I1GoodsShipmentItem.GroupBy(x => x.GoodsShipment).ToDictionary(x => x.Key, y => y.Sum(z => z.ItemAmountInvoiced)))
            {
                item.Key.TotalAmountInvoiced = item.Value;
            }
            #endregion
            //ubaci supporting document iz faktura u gsi
            foreach (var item in i2gsi_references)
            {
                // The reference number is the invoice ID, a slash and the issue date as
                // dd.MM.yyyy. A document with the same type code and number is not added to the
                // item a second time.
                string refnum = item.Key.Invoice.ID + "/" + item.Key.Invoice.IssueDate.ToString("dd.MM.yyyy");
                if (item.Value.SupportingDocument.Where(x => x.Type.Code == item.Key.Invoice.DocumentType.Code
                    && x.ReferenceNumber == refnum
                ).Count() == 0)
                {
                    var x = new HRAIS2I1GoodsShipmentItemSupportingDocument(item.Value.Session);
                    // The supporting document type is looked up by the invoice's document type
                    // code. When none exists, nothing is attached to the item.
                    RDSupportingDocumentType doctype = (RDSupportingDocumentType)x.Session.FindObject(typeof(RDSupportingDocumentType), CriteriaOperator.Parse("Code=?", item.Key.Invoice.DocumentType.Code));
                    if (doctype != null)
                    {
                        item.Value.SupportingDocument.Add(x);
                        x.Type = doctype;
                        x.ReferenceNumber = refnum;
                    }
                    
                }

            }

            // Descriptions are trimmed and de-duplicated per item, keeping the order in which they
            // were first seen. Example: lines with Bolts, " Bolts " and Nuts on one item give
            // "Bolts, Nuts".
            Dictionary<HRAIS2I1GoodsShipmentItem, List<string>> gsiitemdescriptions = new Dictionary<HRAIS2I1GoodsShipmentItem, List<string>>();
            foreach (var item in i2gsi_references)
            {
                if (!gsiitemdescriptions.ContainsKey(item.Value))
                    gsiitemdescriptions.Add(item.Value, new List<string>());
                var tmp = item.Key.Description.Trim();
                if (!gsiitemdescriptions[item.Value].Contains(tmp))
                    gsiitemdescriptions[item.Value].Add(tmp);
            }
            foreach (var item in gsiitemdescriptions)
            {
                item.Key.DescriptionOfGoods = string.Join(", ", item.Value);
            }

            // re-number all items 

            iseq = 1;
            foreach (var item in decl.HRAIS2I1GoodsShipmentItem)
            {
                // "{0,3}" right-aligns the number in three characters, so 7 becomes "  7" and 12
                // becomes " 12". The numbering follows the collection's order.
                item.DeclarationGoodsItemNumber = string.Format("{0,3}", iseq);
                iseq++;

            }

            foreach (var item in decl.HRAIS2I1GoodsShipmentItem)
            {
                // Every remaining item is saved through its own Save call.
                item.Save();
            }
        }

        #region metfunc
        private bool fcomp(HRAIS2I1GoodsShipmentItem gsi, gsicomp src)
        {

            return true;
        }
        #endregion

        /// <summary>
        /// Folds one received reply into its declaration's customs status. The reply's CorId finds
        /// the request message by DocUuid, and the request's CorId finds the header by Oid; if
        /// either is missing, nothing changes. The reply always becomes LastMessage, and becomes
        /// the active status only when its rank is at least the current one. A CC428I1A reply also
        /// sets the MRN and registration number when its LRN matches.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // Rank of each message type name, with unknown names ranking 0. Example: with IE428
            // (rank 3) active, an incoming IE429 (rank 6) becomes the status, while a later IE415
            // (rank 1) only updates LastMessage.
            Dictionary<string, int> dic = new Dictionary<string, int>
            {
                { "IE451", 8 },
                { "IE410", 8 },
                { "IE438", 6 },
                { "IE431", 6 },
                { "IE493", 6 },
                { "IE429", 6 },
                { "IE420", 4 },
                { "IE456", 4 },
                { "IE460", 4 },
                { "IE426", 3 },
                { "IE428", 3 },
                { "IE400", 2 },
                { "IE415", 1 },
                { "IE413", 1 },
                { "IE414", 1 },
                { "IE423", 1 },
                { "IE432", 1 },
                { "IE446", 1 }
            };

            string[] ignoremrn = new string[] {
              "IE415",
              "IE413",
              "IE414",
              "IE423",
              "IE432",
              "IE446"
            };
            IObjectSpace os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            // Two object spaces are used: one to find the request message, and one for the header,
            // in which the status changes are committed.
            IObjectSpace osdecl = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            // object lookup
            // try to find request message
            CustomsG2BMessages msg = null;
            HRAIS2I1Header d = null;
            string activestatus = "";
            string currmessagestatus = "";
            msg = (CustomsG2BMessages)os.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (msg != null)
            {
                //ako se može dohvatiti s CorID onda je to vjerujem deklaracija
                d = (HRAIS2I1Header)osdecl.FindObject(typeof(HRAIS2I1Header), CriteriaOperator.Parse("Oid=?", msg.CorId));
            }
            if (d != null)
            {
                if (d.CustomsStatus == null)
                {
                    // A header without a status gets a new CustomsStatus. Its empty StatusCode
                    // ranks 0, so the first reply always becomes active.
                    d.CustomsStatus = new CustomsStatus(d.Session);
                }
                activestatus = d.CustomsStatus.StatusCode ?? "";

                // The received message is fetched into osdecl so that the header's status in that
                // object space can reference it.
                CustomsG2BMessages receivedmsg = osdecl.GetObject<CustomsG2BMessages>(rcvdmsg);
                currmessagestatus = receivedmsg.Type == null ? "" : receivedmsg.Type.Name;
                d.CustomsStatus.LastMessage = receivedmsg;
                int activestatusrank = dic.ContainsKey(activestatus) ? dic[activestatus] : 0;
                int currmessagestatusrank = dic.ContainsKey(currmessagestatus) ? dic[currmessagestatus] : 0;
                // Using >= lets a reply of the same rank replace the active one, so when replies
                // arrive in time order the latest of equal rank wins.
                if (currmessagestatusrank >= activestatusrank)
                {
                    // StatusCode stores the message type's Name, the same key that is looked up in
                    // the rank table.
                    d.CustomsStatus.StatusCode = currmessagestatus;
                    d.CustomsStatus.ActiveMessage = receivedmsg;
                    d.CustomsStatus.StatusTime = receivedmsg.PreparedOn;
                }
                if (receivedmsg.Type != null && receivedmsg.Type.DocType == "CC428I1A-MSG.HRAIS2")
                {
                    CC428I1AData cc428d = (CC428I1AData)HRAIS2MessageProcessor.processG2BMessage("CC428I1A-MSG.HRAIS2", receivedmsg.MessageXml);
                    // The MRN and registration number are taken only when the LRN in the reply
                    // equals the declaration's.
                    if (d.LRN == cc428d.LRN)
                    {
                        d.MRN = cc428d.MRN;
                        d.CustomsRegistrationNumber = cc428d.CustomsRegistrationNumber;
                    }
                }
                // Only osdecl is committed, which stores the status and any MRN change together.
                osdecl.CommitChanges();
            }
        }

        /// <summary>
        /// Dispatches the viewer action by item Id. IE429 shows the replies for every selected
        /// header, IE493 shows the reply for the first one, and any other Id does nothing.
        /// </summary>
        private void viewCC429i1_CC493I1_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            string rcvddoctotype = e.SelectedChoiceActionItem.Id;
            switch (rcvddoctotype)
            {
                case "IE429":
                    ShowIE429_multi(e);
                    break;
                case "IE493":
                    ShowIE493(e);
                    break;
            }
        }
        
        /// <summary>
        /// Single-declaration viewer. It finds the first CC429I1A reply in the same two-hop way as
        /// viewCC429I1_Execute, deserializes it and shows it in a report preview. Without a reply,
        /// nothing is shown.
        /// </summary>
        private void ShowIE429(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            var decl = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
            // popunjava sadržaj forme koja se koristi za pregled
            byte[] l = null;
            os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            foreach (CustomsG2BMessages item in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", decl.Oid)))
            {
                foreach (CustomsG2BMessages item2 in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", item.DocUuid)))
                {
                    if (l != null) { break; }
                    if (item2.Type != null && item2.Type.DocType == "CC429I1A-MSG.HRAIS2")
                    {
                        l = item2.Message;
                        break;
                    }
                }
            }

            if (l != null)
            {
                CC429I1AVisualisation report = new CC429I1AVisualisation();
                report.DataSource = CreateData(l);
                new ReportPrintTool(report, false).ShowPreview();
            }
        }

        /// <summary>
        /// For every selected header, takes the first CC429I1A reply of each of its request
        /// messages, so one declaration can contribute several. All of them are shown in one report
        /// preview.
        /// </summary>
        private void ShowIE429_multi(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            HRAIS2I1Header decl;
            // popunjava sadržaj forme koja se koristi za pregled
            IObjectSpace ospcmsg = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            List<byte[]> l = new List<byte[]>();
            foreach (var item in e.SelectedObjects)
            {
                decl = (HRAIS2I1Header)os.GetObject(item);
                foreach (CustomsG2BMessages item2 in ospcmsg.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", decl.Oid)))
                {
                    foreach (CustomsG2BMessages item3 in ospcmsg.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", item2.DocUuid)))
                    {
                        if (item3.Type != null && item3.Type.DocType == "CC429I1A-MSG.HRAIS2")
                        {
                            l.Add(item3.Message);
                            // This break leaves only the inner loop, so the next request message
                            // is still searched.
                            break;
                        }
                    }
                }
            }

            if (l != null)
            {
                CC429I1AVisualisation report = new CC429I1AVisualisation();
                report.DataSource = CreateData(l);
                new ReportPrintTool(report, false).ShowPreview();
            }
        }

        /// <summary>
        /// Finds the first CC493I1A reply of the first selected header in the same two-hop way,
        /// then previews it with the CC493 report.
        /// </summary>
        private void ShowIE493(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            var decl = (HRAIS2I1Header)os.GetObject(e.SelectedObjects[0]);
            // popunjava sadržaj forme koja se koristi za pregled
            byte[] l = null;
            os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            foreach (CustomsG2BMessages item in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", decl.Oid)))
            {
                foreach (CustomsG2BMessages item2 in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", item.DocUuid)))
                {
                    if (l != null) { break; }
                    if (item2.Type != null && item2.Type.DocType == "CC493I1A-MSG.HRAIS2")
                    {
                        l = item2.Message;
                        break;
                    }
                }
            }

            if (l != null)
            {
                CC493I1AAVisualisation report = new CC493I1AAVisualisation();
                report.DataSource = CreateData493(l);
                new ReportPrintTool(report, false).ShowPreview();
            }
        }

        /// <summary>
        /// Decodes the stored bytes as UTF-8 and wraps the single deserialized message in a list,
        /// which is used as the report's DataSource.
        /// </summary>
        private List<CC429I1A> CreateData(byte[] data)
        {
            List<CC429I1A> a = new List<CC429I1A>();
            Encoding msgenc = new UTF8Encoding(false);
            string msg = msgenc.GetString(data);
            a.Add(dser429(msg));
            return a;
        }

        /// <summary>
        /// Decodes and deserializes each payload in order, giving one list entry per CC429 reply
        /// for the multi-declaration preview.
        /// </summary>
        private List<CC429I1A> CreateData(List<byte[]> data)
        {
            List<CC429I1A> a = new List<CC429I1A>();
            Encoding msgenc = new UTF8Encoding(false);
            foreach (byte[] b2gdata in data)
            {
                string msg = msgenc.GetString(b2gdata);
                a.Add(dser429(msg));
            }
            return a;
        }

        /// <summary>
        /// Deserializes a CC429I1A with XmlSerializer from a UTF-8 stream of the text. Parse
        /// failures propagate unchanged through the rethrow.
        /// </summary>
        private static CC429I1A dser429(string xml)
        {
            try
            {
                XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(CC429I1A));
                CC429I1A res;
                using (Stream objStrm = GenerateStreamFromString(xml))
                {
                    res = (CC429I1A)x.Deserialize(objStrm);
                }
                // Reading TechnicalHeader.CorrelationIdentifier makes a message without a
                // TechnicalHeader fail here with NullReferenceException.
                _ = res.TechnicalHeader.CorrelationIdentifier;
                return res;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes one stored CC493 payload as UTF-8 and returns it as a one-element list for the
        /// report.
        /// </summary>
        private List<CC493I1A> CreateData493(byte[] data)
        {
            List<CC493I1A> a = new List<CC493I1A>();
            Encoding msgenc = new UTF8Encoding(false);
            string msg = msgenc.GetString(data);
            a.Add(dser493(msg));
            return a;
        }

        /// <summary>
        /// Deserializes a CC493I1A in the same way as dser429.
        /// </summary>
        private static CC493I1A dser493(string xml)
        {
            try
            {
                XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(CC493I1A));
                CC493I1A res;
                using (Stream objStrm = GenerateStreamFromString(xml))
                {
                    res = (CC493I1A)x.Deserialize(objStrm);
                }
                // As in dser429, a message without a TechnicalHeader fails here with
                // NullReferenceException.
                _ = res.TechnicalHeader.CorrelationIdentifier;
                return res;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Component Designer generated code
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
            // Disposes the designer container, which owns the actions created in
            // InitializeComponent, before the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem5 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem6 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem7 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem8 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem12 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem13 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem14 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem18 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.send = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.recv = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.showTARICMeasures = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.genItemsI1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.viewCC429i1_CC493I1 = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendHRAIS2I1msg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem5.Caption = "IE415 - Customs Declaration ";
            choiceActionItem5.Id = "IE415";
            choiceActionItem5.ImageName = "G2B_IE415_send-mail_plane";
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            choiceActionItem6.Caption = "IE413 - Customs Declaration Amendment Request ";
            choiceActionItem6.Id = "IE413";
            choiceActionItem6.ImageName = "G2B_IE413_send-mail_plane";
            choiceActionItem6.Shortcut = null;
            choiceActionItem6.ToolTip = null;
            choiceActionItem7.BeginGroup = true;
            choiceActionItem7.Caption = "IE414 - Invalidation Request";
            choiceActionItem7.Id = "IE414";
            choiceActionItem7.ImageName = "G2B_IE414_send-mail_plane";
            choiceActionItem7.Shortcut = null;
            choiceActionItem7.ToolTip = null;
            choiceActionItem8.Caption = "IE432 - Presentation Notification";
            choiceActionItem8.Id = "IE432";
            choiceActionItem8.ImageName = null;
            choiceActionItem8.Shortcut = null;
            choiceActionItem8.ToolTip = null;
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
            this.send.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2I1Header);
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
            this.recv.Id = "recvHRAIS2I1msg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem12.Caption = "for Selected";
            choiceActionItem12.Id = "RECV_SEL";
            choiceActionItem12.ImageName = null;
            choiceActionItem12.Shortcut = null;
            choiceActionItem12.ToolTip = null;
            choiceActionItem13.Caption = "for All";
            choiceActionItem13.Id = "RECV_ALL";
            choiceActionItem13.ImageName = null;
            choiceActionItem13.Shortcut = null;
            choiceActionItem13.ToolTip = null;
            this.recv.Items.Add(choiceActionItem12);
            this.recv.Items.Add(choiceActionItem13);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2I1Header);
            this.recv.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // showTARICMeasures
            // 
            this.showTARICMeasures.Caption = "Measures";
            this.showTARICMeasures.Category = "Processing";
            this.showTARICMeasures.ConfirmationMessage = null;
            this.showTARICMeasures.Id = "showTARICMeasuresI1";
            this.showTARICMeasures.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.showTARICMeasures.QuickAccess = true;
            this.showTARICMeasures.Shortcut = "CtrlM";
            this.showTARICMeasures.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2I1GoodsShipmentItem);
            this.showTARICMeasures.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.showTARICMeasures.ToolTip = "Show TARIC Measures";
            this.showTARICMeasures.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.showTARICMeasures.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.showTARICMeasures_Execute);
            // 
            // genItemsI1
            // 
            this.genItemsI1.Caption = "Create/Refresh Items";
            this.genItemsI1.Category = "Processing";
            this.genItemsI1.ConfirmationMessage = null;
            this.genItemsI1.Id = "genItemsI1";
            this.genItemsI1.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2I1Header);
            this.genItemsI1.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.genItemsI1.ToolTip = "Create or refresh GoodsShipmenta and  GoodsShipmentItems";
            this.genItemsI1.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.genItemsI1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.genItems_Execute);
            // 
            // viewCC429i1_CC493I1
            // 
            this.viewCC429i1_CC493I1.Caption = "IE429/IE493";
            this.viewCC429i1_CC493I1.Category = "G2B";
            this.viewCC429i1_CC493I1.ConfirmationMessage = null;
            this.viewCC429i1_CC493I1.Id = "viewCC429I1_CC493I1";
            this.viewCC429i1_CC493I1.ImageName = "eye";
            choiceActionItem14.Caption = "ie429";
            choiceActionItem14.Id = "IE429";
            choiceActionItem14.ImageName = null;
            choiceActionItem14.Shortcut = null;
            choiceActionItem14.ToolTip = null;
            choiceActionItem18.Caption = "ie493";
            choiceActionItem18.Id = "IE493";
            choiceActionItem18.ImageName = null;
            choiceActionItem18.Shortcut = null;
            choiceActionItem18.ToolTip = null;
            this.viewCC429i1_CC493I1.Items.Add(choiceActionItem14);
            this.viewCC429i1_CC493I1.Items.Add(choiceActionItem18);
            this.viewCC429i1_CC493I1.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.viewCC429i1_CC493I1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Caption;
            this.viewCC429i1_CC493I1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireMultipleObjects;
            this.viewCC429i1_CC493I1.TargetObjectType = typeof(lit.Module.BusinessObjects.HRAIS2I1Header);
            this.viewCC429i1_CC493I1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.viewCC429i1_CC493I1.ToolTip = null;
            this.viewCC429i1_CC493I1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.viewCC429i1_CC493I1.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.viewCC429i1_CC493I1_Execute);
            // 
            // WinHRAIS2I1Controller
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.showTARICMeasures);
            this.Actions.Add(this.genItemsI1);
            this.Actions.Add(this.viewCC429i1_CC493I1);
        }
        #endregion
    }
}
