/*
 * Adds three actions to ICS2ENSHeader list views: a send menu, a receive menu and a popup that
 * builds an HRAIS2I1Header from an entry declaration. For IE3F50 and IE3A50, the selected header
 * is wrapped in ICS2IE3F50_A50Data, serialized, schema-checked and shown as a tree in
 * SendG2bPreviewForm; choosing Send saves it to a zip file the user picks. IE3Q04 first saves a
 * new IE3Q04Data and opens it in a modal detail view; accepting that dialog validates, previews
 * and sends it through InteractiveXafCustomsG2BClient.send_msg. Received messages are matched back
 * to their declaration by ApplyMessage, which updates its CustomsStatus by message priority. The
 * I1 popup clones a chosen template and FillI1 copies parties, masses, documents and goods items
 * into it.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Updating;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.ICS;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using lit.Module.Controllers;
using DevExpress.XtraEditors;
using lit.Module.Win.Forms;
using DevExpress.ExpressApp.Win.Editors;
using System.Xml;
using System.IO;
using lit.Module.Processors;
using System.Windows.Forms;
using DevExpress.Persistent.Validation.Importers;
using System.ComponentModel.DataAnnotations;
using System.Xml.Schema;
using lit.Module.Win.Utils;
using System.Reflection;
using lit.Module.Generators.ICS;
using lit.Module.Generators.ICS.Serializers;
using lit.Module.Generators.ICS2;
using CsvHelper;
using ExcelDataReader;
using System.Data;
using DevExpress.Utils;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraLayout;

namespace lit.Module.Win.Controllers.ICS2
{
    public class WinICS2ENSController: ViewController
    {
        /// <summary>
        /// Read by send_IE3F50 and send_IE3A50 to pick the sender id passed to the serializers.
        /// Because it is a const, both branches of the conditional are fixed when the code is
        /// built.
        /// </summary>
        const bool MessageSenderIsEORI = false;

        /// <summary>
        /// Owns the three actions created in InitializeComponent and is disposed with them in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Items IE3F50, IE3A50 and IE3Q04 are handled in send_Execute. IE3Q05 and IE3R02 fall to
        /// its default branch, which only shows the item's caption and id.
        /// </summary>
        private SingleChoiceAction send;
        /// <summary>
        /// Offers RECV_SEL (only the selected headers) and RECV_ALL (every message), both handled
        /// in recv_Execute.
        /// </summary>
        private SingleChoiceAction recv;
        /// <summary>
        /// Its popup lists HRAIS2I1Header templates (createI1_CustomizePopupWindowParams), and its
        /// Execute builds the new I1 from the chosen one.
        /// </summary>
        private PopupWindowShowAction createI1;

        public WinICS2ENSController()
        {
            // Builds the actions, wires their Execute handlers and adds them to Actions; without
            // this call the controller contributes no actions.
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

        //IE3A50
        bool send_IE3A50(ICS2IE3F50_A50Data data)
        { //request for the amendment
            
            // An amendment applies to a declaration that already has an MRN. Without one, a
            // localized message is shown and false is returned before anything is serialized. The
            // cast reaches the declaration through ICS2FXXData.
            if (String.IsNullOrWhiteSpace(((ICS2FXXData)data).declaration.MRN))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }
            var tcbe = litModule.CurrentUserBusinessEnvironmentObject;
            // MessageSenderIsEORI is false, so sender_eori is always empty and the NatId branch is
            // never taken.
            string sender_eori = MessageSenderIsEORI ? "HR" + tcbe.Company.BasicData.NatId : "";

            // serialize_msg receives the message type, the sender id, the declaration Oid as a
            // string, the data and the serializer delegate. The stream it returns is used twice:
            // for the schema check, then for the preview.
            using (MemoryStream mm = InteractiveXafCustomsG2BClient.serialize_msg<ICS2IE3F50_A50Data>("IE3A50", sender_eori, ((ICS2FXXData)data).declaration.Oid.ToString(), data, ICS2MessageGenerator.SerializeToIE3F50_A50))
            {
                // CUSTOM CONTROL SCHEMA CHECKER
                var check_msg = new ICS2MessageShemaValidator().check("IE3A50", mm);
                // A non-empty result from the checker means the XML failed validation. The text is
                // shown in a dialog and the method returns false, so no preview or file follows.
                if (!String.IsNullOrWhiteSpace(check_msg))
                {
                    var scvr = new ShowXmlValidationResults(check_msg);
                    scvr.ShowDialog();
                    return false; //not valid
                }
                
                // The validator was handed the same stream, so the position is reset to the start
                // before treeView_Load parses it.
                mm.Seek(0, SeekOrigin.Begin);

                SendG2bPreviewForm spf = new SendG2bPreviewForm();
                treeView_Load(spf.treeView1, mm);
                spf.treeView1.ExpandAll();
                // The preview is modal. Its Action property, read afterwards, decides whether
                // anything is written: Send saves the file and None does nothing.
                spf.ShowDialog();
                switch (spf.Action)
                {
                    case SendG2bPreviewFormActions.Send:

                        // sendzip is set true here, so the filter, the file name and the branch
                        // below resolve to the .zip variants. The xml branch is taken only if it
                        // is set false.
                        bool sendzip = true;

                        XtraSaveFileDialog xsfd = new XtraSaveFileDialog();

                        xsfd.OverwritePrompt = true;
                        xsfd.InitialDirectory = @"c:\test"; 
                        xsfd.Filter = sendzip == true ? "ZIp datoteka (*.zip)|*.zip" : "xml datoteka (*.xml)|*.xml";
                        // The name joins the message type, the trimmed LRN and the extension: an
                        // LRN of " ABC123 " gives "IE3A50_ABC123.zip".
                        xsfd.FileName = "IE3A50_" + ((ICS2FXXData)data).declaration.LRN.Trim() + (sendzip == true ? ".zip" : ".xml");
                        // Cancelling the save dialog leaves the switch without writing anything,
                        // and the method still returns true.
                        if (xsfd.ShowDialog() != DialogResult.OK)
                            break;

                        if (sendzip == true)
                        {
                            using (Stream st = xsfd.OpenFile())
                            {
                                using (var memoryStream = new MemoryStream())
                                {
                                    // leaveOpen is true, so disposing the archive finishes the zip
                                    // data without closing memoryStream. That zip data is complete
                                    // only after this using block ends, which is why the seek and
                                    // copy below come after it.
                                    using (var archive = new System.IO.Compression.ZipArchive(memoryStream, System.IO.Compression.ZipArchiveMode.Create, true))
                                    {
                                        var zipArchiveEntry = archive.CreateEntry("IE3A50_" + ((ICS2FXXData)data).declaration.LRN.Trim() + ".xml");

                                        // The file content comes from a fresh call to
                                        // SerializeToIE3F50_A50, not from the validated stream mm.
                                        using (var zipStream = zipArchiveEntry.Open())
                                        using (MemoryStream newms = ICS2MessageGenerator.SerializeToIE3F50_A50("IE3A50", data, sender_eori, ""))
                                            newms.CopyTo(zipStream);
                                    }
                                    // Rewinds the finished archive so CopyTo writes it from the
                                    // first byte into the chosen file.
                                    memoryStream.Seek(0, SeekOrigin.Begin);
                                    memoryStream.CopyTo(st);
                                }
                            }
                        }
                        else
                        {   //send xml
                            using (Stream st = xsfd.OpenFile())
                            {
                                if (st != null)
                                {
                                    // Writes the plain XML at the start of the file opened by the
                                    // dialog.
                                    st.Seek(0, SeekOrigin.Begin);
                                    using (MemoryStream newms = ICS2MessageGenerator.SerializeToIE3F50_A50("IE3A50", data, sender_eori, ""))
                                    {
                                        newms.CopyTo(st);
                                    }
                                    st.Close();
                                }
                            }
                        }
                        break;
                    case SendG2bPreviewFormActions.None:
                        //ignore
                        break;
                    
                }
            }
            // Returns true whenever the MRN check and the schema check pass, whatever the user
            // chose in the preview or the save dialog.
            return true;
        }

        //IE3F50
        bool send_IE3F50(ICS2IE3F50_A50Data data)
        {   //initial request
            // The initial declaration is the opposite case to the amendment: it is refused once an
            // MRN has been assigned.
            if (!String.IsNullOrWhiteSpace(((ICS2FXXData)data).declaration.MRN))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }
            var tcbe = litModule.CurrentUserBusinessEnvironmentObject;
            string sender_eori = MessageSenderIsEORI ? "HR" + tcbe.Company.BasicData.NatId : "";

            // Follows the same validate, preview and save sequence as send_IE3A50. Only the
            // message type differs, in the schema check, the file name and the zip entry name.
            using (MemoryStream mm = InteractiveXafCustomsG2BClient.serialize_msg<ICS2IE3F50_A50Data>("IE3F50", sender_eori, ((ICS2FXXData)data).declaration.Oid.ToString(), data, ICS2MessageGenerator.SerializeToIE3F50_A50))
            {
                // CUSTOM CONTROL SCHEMA CHECKER
                var check_msg = new ICS2MessageShemaValidator().check("IE3F50", mm);
                if (!String.IsNullOrWhiteSpace(check_msg))
                {
                    var scvr = new ShowXmlValidationResults(check_msg);
                    scvr.ShowDialog();
                    return false; //not valid
                }

                mm.Seek(0, SeekOrigin.Begin);

                SendG2bPreviewForm spf = new SendG2bPreviewForm();
                treeView_Load(spf.treeView1, mm);
                spf.treeView1.ExpandAll();
                spf.ShowDialog();
                switch (spf.Action)
                {
                    case SendG2bPreviewFormActions.Send:

                        bool sendzip = true;

                        XtraSaveFileDialog xsfd = new XtraSaveFileDialog();

                        xsfd.OverwritePrompt = true;
                        xsfd.InitialDirectory = @"c:\test";
                        xsfd.Filter = sendzip == true ? "ZIp datoteka (*.zip)|*.zip" : "xml datoteka (*.xml)|*.xml";
                        // With an LRN of "LRN1", the default file name is "IE3F50_LRN1.zip" and
                        // the entry inside it is "IE3F50_LRN1.xml".
                        xsfd.FileName = "IE3F50_" + ((ICS2FXXData)data).declaration.LRN.Trim() + (sendzip == true ? ".zip" : ".xml");
                        if (xsfd.ShowDialog() != DialogResult.OK)
                            break;

                        if (sendzip == true)
                        {
                            using (Stream st = xsfd.OpenFile())
                            {
                                using (var memoryStream = new MemoryStream())
                                {
                                    using (var archive = new System.IO.Compression.ZipArchive(memoryStream, System.IO.Compression.ZipArchiveMode.Create, true))
                                    {
                                        var zipArchiveEntry = archive.CreateEntry("IE3F50_" + ((ICS2FXXData)data).declaration.LRN.Trim() + ".xml");

                                        using (var zipStream = zipArchiveEntry.Open())
                                        using (MemoryStream newms = ICS2MessageGenerator.SerializeToIE3F50_A50("IE3F50", data, sender_eori, ""))
                                            newms.CopyTo(zipStream);
                                    }
                                    memoryStream.Seek(0, SeekOrigin.Begin);
                                    memoryStream.CopyTo(st);
                                }
                            }
                        }
                        else
                        {   //send xml
                            using (Stream st = xsfd.OpenFile())
                            {
                                if (st != null)
                                {

                                    st.Seek(0, SeekOrigin.Begin);

                                    using (MemoryStream newms = ICS2MessageGenerator.SerializeToIE3F50_A50("IE3F50", data, sender_eori, ""))
                                    {
                                        newms.CopyTo(st);
                                    }
                                    st.Close();
                                }
                            }
                        }
                        break;
                    case SendG2bPreviewFormActions.None:
                        //ignore
                        break;

                }
            }
            return true;
        }
        void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();
            // With the resolver set to null, loading does not fetch any external resource that the
            // XML refers to.
            doc.XmlResolver = null;
            doc.Load(memoryStream);
            // Its children fill the tree under a root node named after the document element. This
            // presumes one node, such as the XML declaration, comes before the root element, so
            // index 1 lands on the root.
            XmlNode node = doc.ChildNodes[1];


            tv.Nodes.Clear();

            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));
            TreeNode tNode;
            tNode = tv.Nodes[0];

            AddNode(node, tNode);
        }

        /// <summary>
        /// Recursively mirrors XML child nodes as tree nodes, in document order. A node without
        /// children replaces its tree node's text with its InnerText. So &lt;LRN&gt;ABC&lt;/LRN&gt;
        /// becomes a node "LRN" whose child, first added as "#text", is relabelled "ABC".
        /// Attributes are not part of ChildNodes and do not appear.
        /// </summary>
        void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList;
                int i;

                nodeList = inXmlNode.ChildNodes;
                for (i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // The tree node was created fresh by the caller, so the child just added sits
                    // at index i, in step with the XML list.
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                inTreeNode.Text = (inXmlNode.InnerText);
            }
        }

        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            
            bool f = true;
            // The action itself requires a single selected object. When the count is not one, f
            // stays false and no message is built.
            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                f = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                f = false;
            }

            // The selected header is loaded into this separate object space with GetObject, so the
            // message data does not hold the list view's own instance.
            IObjectSpace gos = Application.CreateObjectSpace(typeof(ICS2ENSHeader));


            var cbencompany = litModule.CurrentUserBusinessEnvironmentObject; ;


            if (f)
                switch (e.SelectedChoiceActionItem.Id)
                {
                    case "IE3F50":
                        
                        ICS2IE3F50_A50Data IE3F50_data = new ICS2IE3F50_A50Data();
                        // MessageSender is the company's NatId, taken from the current user's
                        // business environment.
                        IE3F50_data.MessageSender = cbencompany.Company.BasicData.NatId;
                        IE3F50_data.declaration = (ICS2ENSHeader)gos.GetObject(e.SelectedObjects[0]);
                        f = send_IE3F50(IE3F50_data);
                        break;
                    case "IE3A50":
                        ICS2IE3F50_A50Data IE3A50_data = new ICS2IE3F50_A50Data();
                        // The amendment data differs from the initial request only in this
                        // AmendmentType value.
                        IE3A50_data.AmendmentType = Gen6AmendmentType._;
                        IE3A50_data.MessageSender = cbencompany.Company.BasicData.NatId;
                        IE3A50_data.declaration = (ICS2ENSHeader)gos.GetObject(e.SelectedObjects[0]);
                        f = send_IE3A50(IE3A50_data);
                        break;
                    case "IE3Q04":
                        {
                            ICS2ENSHeader ens0 = (ICS2ENSHeader)gos.GetObject(e.SelectedObjects[0]);
                            // The event args are passed on so the method can set
                            // ShowViewParameters; the dialog opens after this handler returns.
                            send_ie3q04dlg(e, ens0);
                            break;
                        }

                    default:
                        // Items without a case here, IE3Q05 and IE3R02, only show their caption
                        // and id.
                        XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                        break;
                }

        }

        /// <summary>
        /// Refuses to start when the declarant is missing, has no EORI, or the declaration has no
        /// MRN, checked in that order with a message for each.
        /// </summary>
        private void send_ie3q04dlg(SingleChoiceActionExecuteEventArgs e, ICS2ENSHeader declaration)
        {
            if (declaration.Declarant == null)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return;
            }
            if (String.IsNullOrEmpty(declaration.Declarant.EORI))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return;
            }
            if (String.IsNullOrWhiteSpace(declaration.MRN))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return;
            }

            IObjectSpace gos = Application.CreateObjectSpace(typeof(IE3Q04Data));

            // The request object is created in its own object space, and the declaration is
            // brought into that space so both belong to it.
            IE3Q04Data IE3Q04_data = gos.CreateObject<IE3Q04Data>();
            IE3Q04_data.DocumentIssueDate = System.DateTime.Now;
            IE3Q04_data.declaration = gos.GetObject<ICS2ENSHeader>(declaration);

            // Committing here stores the new IE3Q04Data before the dialog opens, so the record
            // exists even if the dialog is then cancelled.
            gos.CommitChanges();
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(gos, IE3Q04_data);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            // The dialog's Accepting event is where the request is actually validated, previewed
            // and sent.
            DialogController dialogController = Application.CreateController<DialogController>();

            dialogController.Accepting += ie3q04dlg_Accepting;
            e.ShowViewParameters.Controllers.Add(dialogController);
        }

        private void ie3q04dlg_Accepting(object sender, DevExpress.ExpressApp.SystemModule.DialogControllerAcceptingEventArgs e)
        {
            ((Controller)sender).Frame.View.ObjectSpace.CommitChanges();


            IE3Q04Data IE3Q04_data = (IE3Q04Data)e.AcceptActionArgs.CurrentObject;
            var tcbe = litModule.CurrentUserBusinessEnvironmentObject;
            // The carrier is passed as GetDelegatorId's Importer parameter and the current company
            // as the message sender, whose EORI it is compared against.
            string did = GetDelegatorId(IE3Q04_data.declaration.ConsignmentMasterLevel.Carrier, IE3Q04_data.declaration.Declarant, IE3Q04_data.declaration.Representative, tcbe.Company);

            IE3Q04_data.MessageSender = GetMessageSender();

            // CUSTOM CONTROL SCHEMA CHECKER
            using (MemoryStream mm = InteractiveXafCustomsG2BClient.serialize_msg<IE3Q04Data>("IE3Q04", did, IE3Q04_data.declaration.Oid.ToString(), IE3Q04_data, ICS2MessageGenerator.SerializeToIE3Q04))
            {
                // The check uses a stream of its own, which the using block disposes. The preview
                // below serializes the message again into a new stream, so it starts at position
                // zero.
                string e1 = new HRAIS2H1H5MessageShemaValidator().check("IE3Q04", mm);
                if (!String.IsNullOrWhiteSpace(e1))
                {
                    ShowXmlValidationResults scvr = new ShowXmlValidationResults(e1);
                    scvr.ShowDialog();
                    // Returning here skips the preview and the send. The changes committed above
                    // stay saved.
                    return; //not valid
                }
            }

            using (MemoryStream mm = InteractiveXafCustomsG2BClient.serialize_msg<IE3Q04Data>("IE3Q04", did, IE3Q04_data.declaration.Oid.ToString(), IE3Q04_data, ICS2MessageGenerator.SerializeToIE3Q04))
            {
                SendG2bPreviewForm spf = new SendG2bPreviewForm();
                treeView_Load(spf.treeView1, mm);
                spf.treeView1.ExpandAll();
                spf.ShowDialog();
                switch (spf.Action)
                {
                    case SendG2bPreviewFormActions.Send:
                        // Unlike IE3F50 and IE3A50, which only write a file, this message is
                        // handed to send_msg together with the company EORI, the declaration Oid,
                        // the view and the application.
                        lit.Module.Controllers.InteractiveXafCustomsG2BClient.send_msg<IE3Q04Data>("IE3Q04", "NICA", tcbe.Company.BasicData.EORI, IE3Q04_data.declaration.Oid, this.View, this.Application, IE3Q04_data, ICS2MessageGenerator.SerializeToIE3Q04);
                        break;
                    case SendG2bPreviewFormActions.None:
                        //ignore
                        break;

                }

            }
         
        }


        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id) //recv all handle
            {
                case "RECV_SEL":
                        Tracer.LogText("Starting to receive messages");

                    // RECV_SEL needs at least one selected header. With a selection it leaves the
                    // switch and continues below, while RECV_ALL and unknown items return inside
                    // the switch.
                    if (e.SelectedObjects.Count == 0)
                    {
                        XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, DevExpress.ExpressApp.Utils.CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                    }
                    break;
                case "RECV_ALL":
                    ProgressNotifier progress = new ProgressNotifier();
                    // Each message returned by recv_all is applied in the order received, and the
                    // list is refreshed once at the end.
                    foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_all("NICA.HR", this.View,this.Application, progress)) ApplyMessage(rcvdmsg);
                    this.View.RefreshDataSource();
                    return;
                default:
                    XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    return;
            }
            //must be recv_sel


            List<Guid> ids = new List<Guid>();

            foreach (var item in e.SelectedObjects)
            {
                // Each selected object is resolved in the view's object space to read its Oid, and
                // those Oids select the messages to fetch.
                ICS2ENSHeader asel = (ICS2ENSHeader)this.ObjectSpace.GetObject(item);
                ids.Add(asel.Oid);
            }

            // Ordering by PreparedOn applies older messages first. Because ApplyMessage lets an
            // equal priority overwrite the status, the latest message of the top priority ends up
            // active.
            foreach(var rcvdmsg in lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_sel("NICA.HR",ids.ToArray(), this.View,this.Application).OrderBy(x=>x.PreparedOn)) ApplyMessage(rcvdmsg);
            this.View.RefreshDataSource();
        }

        /// <summary>
        /// Traces a received message back to its declaration, then updates that declaration's
        /// CustomsStatus. A higher number means a stronger status; types not in the table, and an
        /// empty status, count as 0.
        /// </summary>
        void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            Dictionary<string, int> priorities = new Dictionary<string, int>()
                {
                    {"IE351",5},
                    {"IE328",3},
                    {"IE906",1},
                    {"IE917",1},
                    {"IE315",1},
                    {"IE313",1}
                };

            IObjectSpace tos1 = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace tos2 = Application.CreateObjectSpace(typeof(ICS2ENSHeader));

            CustomsG2BMessages msg = null;
            ICS2ENSHeader icsmsg = null;
            // Finds the stored message whose DocUuid equals the received message's CorId, whose
            // own CorId is in turn the header's Oid. If either lookup fails, nothing is changed or
            // committed.
            msg = (CustomsG2BMessages)tos1.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (msg != null)
            {
                icsmsg = (ICS2ENSHeader)tos2.FindObject(typeof(ICS2ENSHeader), CriteriaOperator.Parse("Oid=?", msg.CorId));
            }
            if (icsmsg != null)
            {
                if (icsmsg.CustomsStatus == null)
                {
                    // A missing status object is created in the header's session, so it is saved
                    // with the header on commit.
                    icsmsg.CustomsStatus = new CustomsStatus(icsmsg.Session);
                }
                string s1 = icsmsg.CustomsStatus.StatusCode ?? "";
                // The received message is loaded into the header's object space, so it can be
                // assigned to the status references.
                CustomsG2BMessages msg_mid_tos2 = tos2.GetObject<CustomsG2BMessages>(rcvdmsg);
                string s2 = msg_mid_tos2.Type == null ? "" : msg_mid_tos2.Type.Name;

                // LastMessage always follows the newest applied message, whatever its priority.
                icsmsg.CustomsStatus.LastMessage = msg_mid_tos2;

                int cb = priorities.ContainsKey(s1) ? priorities[s1] : 0;
                int cb2 = priorities.ContainsKey(s2) ? priorities[s2] : 0;

                // Example: with the status at "IE328" (3), an incoming "IE906" (1) leaves the
                // status alone, while "IE351" (5) or another "IE328" (3) replaces it. Any known or
                // unknown type replaces an empty status, since 0 >= 0.
                if (cb2 >= cb)
                {
                    icsmsg.CustomsStatus.StatusCode = s2;
                    icsmsg.CustomsStatus.ActiveMessage = msg_mid_tos2;
                    icsmsg.CustomsStatus.StatusTime = msg_mid_tos2.PreparedOn;
                }

                tos2.CommitChanges();
            }
        }





        private void viewCC328C_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "IE328":
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the NatId of the current user's company; ie3q04dlg_Accepting stores it as the
        /// IE3Q04 message sender.
        /// </summary>
        private static string GetMessageSender()
        {
            var tcbe = litModule.CurrentUserBusinessEnvironmentObject;
            return tcbe.Company.BasicData.NatId;
        }

        /// <summary>
        /// Rules are tried in order, and the first match decides. No Representative, a Declarant
        /// EORI not starting with "HR", or an Importer EORI in the fixed list each give an empty
        /// id. Otherwise, if the Importer EORI differs from the company EORI, the result is the
        /// Importer NatId when DelegatorIdIsNatId is set, else its EORI. If the two EORIs are
        /// equal, the result is empty.
        /// </summary>
        private static string GetDelegatorId(Party Importer, Party Declarant, Party Representative, OurCompany MessageSender)
        {
            /*If/else za čestice do obrazloženja tko će u odnos delegatora stavljati a tko ne*/
            string[] idsOfDelegatorsToOutput = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
            string delegatorIdResult = "";
            try
            {
                /*If there is no Representative selected then DelegatorId must not be provided */
                if (Representative == null) delegatorIdResult = String.Empty;
                /*If Declarant is NOT HR then DelegaotorId must not be provided */
                else
                if ((!string.IsNullOrWhiteSpace(Declarant.EORI)) && Declarant.EORI.Substring(0, 2) != "HR") delegatorIdResult = String.Empty;
                else
                /*If Importer/Consignor is one of the listed delegators DelegatorId must not be provided */
                if (!string.IsNullOrWhiteSpace(Importer.EORI) && idsOfDelegatorsToOutput.Contains(Importer.EORI.Trim()))
                    delegatorIdResult = String.Empty;
                else
                if (Importer.EORI != MessageSender.BasicData.EORI)
                    delegatorIdResult = Importer.DelegatorIdIsNatId ? Importer.NatId : Importer.EORI; //Ovdje ide EORI jer nema natID za spotne alate 

                // Null becomes an empty string and any other value is trimmed. For example, an
                // Importer EORI of "DE123 " with DelegatorIdIsNatId false gives "DE123".
                if (string.IsNullOrEmpty(delegatorIdResult)) delegatorIdResult = String.Empty;
                else delegatorIdResult = delegatorIdResult.Trim();

                return delegatorIdResult;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message puts a fixed prefix
                // before the original message.
                throw new Exception(string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", ex.Message));
            }
        }


        /// <summary>
        /// Writes the string through a StreamWriter with the default encoding and flushes it. The
        /// position is then reset to 0 so readers start at the beginning. The writer is not
        /// disposed, so the returned stream stays open.
        /// </summary>
        private System.IO.Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        private void createI1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            ICS2ENSHeader content_source_ens = null;
            HRAIS2I1Header target_new_hrais2i1 = null;
            HRAIS2I1Header chosen_target_tempate_hrais2i1 = null;

            IObjectSpace ToOs = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            IObjectSpace ToOs2 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));

            // The action requires one selected header, so the first selected object is the source
            // of the content.
            if (e.SelectedObjects.Count > 0)
                content_source_ens = (ICS2ENSHeader)ToOs.GetObject(e.SelectedObjects[0]);

            // The template is the row chosen in the popup list. With no choice, the else branch
            // below creates an empty I1.
            if (e.PopupWindowViewSelectedObjects.Count > 0)
                chosen_target_tempate_hrais2i1 = (HRAIS2I1Header)ToOs2.GetObject(e.PopupWindowViewSelectedObjects[0]);

            //if HRAIS2I1Header
            if (content_source_ens != null && chosen_target_tempate_hrais2i1 != null)
            {
                Cloner clon = new Cloner();
                // The new I1 starts as a copy of the template, and FillI1 then overwrites or
                // extends its fields from the declaration.
                target_new_hrais2i1 = (HRAIS2I1Header)clon.CloneTo(chosen_target_tempate_hrais2i1, typeof(HRAIS2I1Header));
                FillI1(content_source_ens, target_new_hrais2i1);
            }
            else
            {
                //empty hrais2i1
                target_new_hrais2i1 = ToOs2.CreateObject<HRAIS2I1Header>();
            }

            // The result opens in a detail view over ToOs2, so nothing is saved until the user
            // saves it there.
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(ToOs2, target_new_hrais2i1, View);
        }

        void chooseI1()
        {
            // Builds a modal form whose layout holds a text box and the controls of a new
            // HRAIS2I1Header detail view. The view and the form are disposed once the dialog
            // closes.
            var form = new XtraForm();
            form.Text = "Form with the XAF ListView";
            var layoutControl = new LayoutControl();
            layoutControl.Dock = DockStyle.Fill;
            form.Controls.Add(layoutControl);
            var hrais2i1header1 = layoutControl.Root.AddItem();
            var textBox = new TextBox();
            hrais2i1header1.Text = "Company";
            hrais2i1header1.Control = textBox;
            

            var li = Application.CreateDetailView(typeof(HRAIS2I1Header), true);
            li.CreateControls();
            var hrais2i1header2 = layoutControl.Root.AddItem();
            hrais2i1header2.Text = "Persons";
            hrais2i1header2.Control = li.Control;
            form.ShowDialog();
            li.Dispose();
            form.Dispose();
        }

        private void createI1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            //show HRAIS2I1Header
            Type objectType = typeof(HRAIS2I1Header);

            // The popup lists all HRAIS2I1Header records for picking a template.
            e.View = Application.CreateListView(objectType, isRoot: true);
            e.Size = new System.Drawing.Size(1280, 720);
            e.IsSizeable = true;
            // With SaveOnAccept off, accepting the popup does not commit its object space, and
            // hiding Cancel leaves only accept.
            e.DialogController.SaveOnAccept = false;
            e.DialogController.CancelAction.Active["NothingToCancel"] = false;
        }

        /// <summary>
        /// Copies the declaration into the target I1 by position. Document, packaging and goods
        /// item lists are trimmed or padded so their slots line up with the source. Every
        /// referenced object is fetched by key into the target's session, so the new I1 does not
        /// point at objects from another session.
        /// </summary>
        void FillI1(ICS2ENSHeader src, HRAIS2I1Header dst)
        {
            IObjectSpace os0 = Application.CreateObjectSpace(typeof(ICS2ENSHeader));
            var tcbe = litModule.CurrentUserBusinessEnvironmentObject;
            IObjectSpace os1 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            
            //Redoslijed zaglavnih podatka u skladu s XML shemom
            //*partija iz ulazne deklaracije je uvoznik i deklarant
            if (src != null && src.ConsignmentMasterLevel?.Consignee?.Oid != null)
            {
                // The consignee becomes both the Importer and the Declarant of the I1.
                dst.Importer = (Party)dst.Session.GetObjectByKey( typeof(Party),src.ConsignmentMasterLevel.Consignee.Oid);
                dst.Declarant = (Party)dst.Session.GetObjectByKey(typeof(Party),src.ConsignmentMasterLevel.Consignee.Oid);
            }


            //*izvoznik
            if (src != null && src.ConsignmentMasterLevel?.Consignor?.Oid != null)
            {
                dst.GoodsShipment.Exporter = (Party)dst.Session.GetObjectByKey(typeof(Party), src.ConsignmentMasterLevel.Consignor.Oid);
            }
            

            //*bruto masa
            dst.GoodsShipment.GrossMass = (decimal)src.GrossMass;// IE3S19 - GrossMass previously 

            if (!String.IsNullOrWhiteSpace(src?.ActiveBorderTransportMeansIdentity))
            //registarska oznaka vozila ispod u dokumentima index 0,1 retka xml-a
            {
                // Slot 0 holds the transport means identity and slot 1 holds the carrier name.
                // Both use the document type with code "7REG", and the slots are added only when
                // missing.
                if (dst.GoodsShipment.SupportingDocument.Count == 0)
                    dst.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(dst.GoodsShipment.SupportingDocument.Session));

                dst.GoodsShipment.SupportingDocument[0].Seq = 1;
                dst.GoodsShipment.SupportingDocument[0].Type = dst.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                dst.GoodsShipment.SupportingDocument[0].ReferenceNumber = src.ActiveBorderTransportMeansIdentity ?? "";
            }
            //*prijevoznik
            if (src != null && src.ConsignmentMasterLevel?.Carrier?.Oid !=null)
            {

                // Padding to two entries keeps the carrier in slot 1 even when no vehicle identity
                // filled slot 0.
                while (dst.GoodsShipment.SupportingDocument.Count < 2)
                    dst.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(dst.GoodsShipment.SupportingDocument.Session));


                dst.GoodsShipment.SupportingDocument[1].Seq = 2;
                dst.GoodsShipment.SupportingDocument[1].Type = dst.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                dst.GoodsShipment.SupportingDocument[1].ReferenceNumber = src.ConsignmentMasterLevel.Carrier.Name;
            }

            //previousdocument 
            if (dst.GoodsShipment.PreviousDocument.Count == 0)
                dst.GoodsShipment.PreviousDocument.Add(new HRAIS2I1PreviousDocument(dst.GoodsShipment.PreviousDocument.Session));

            // "N730" is chosen only when MRN is exactly "" and LRN is not "". For example, MRN ""
            // with LRN "X" gives N730, while a null MRN gives N355, because null does not equal
            // "".
            dst.GoodsShipment.PreviousDocument[0].Type = dst.Session.FindObject<RDPreviousDocumentType>(new BinaryOperator("Code", (src.MRN == "" && src.LRN != "") ? "N730" : "N355"));
            dst.GoodsShipment.PreviousDocument[0].ReferenceNumber = src.MRN ?? "";

            //*transportni dokumenti
            string[] tdocarr = new string[]{"N730"};
            
            // ToDictionary keys the entries by type code, so at most one transport document per
            // code is carried over: the first one of each code.
            var docs_wout_t = src?.ConsignmentMasterLevel.ConsignmentHouseLevel.Where(x => tdocarr.Contains(x.TransportDocumentType?.Code)).Select(x => new { Type = x.TransportDocumentType, ReferenceNumber = x.TransportDocumentNumber }).GroupBy(x => x.Type.Code).ToDictionary(x => x.Key, y => y.First().ReferenceNumber);

            // At most one template transport document is kept. tdocarr holds the single code
            // "N730", so at most one entry fills slot 0; with no match, the kept template slot is
            // left as it was.
            while (dst.GoodsShipment.TransportDocument.Count > 1)
                dst.GoodsShipment.TransportDocument.Remove(dst.GoodsShipment.TransportDocument[dst.GoodsShipment.TransportDocument.Count - 1]);

            int cntr = 0;
            foreach (var ntype in docs_wout_t)
            {
                if (dst.GoodsShipment.TransportDocument.Count < (cntr + 1))
                    dst.GoodsShipment.TransportDocument.Add(new HRAIS2I1TransportDocument(dst.GoodsShipment.TransportDocument.Session));

                dst.GoodsShipment.TransportDocument[cntr].Type = dst.Session.FindObject<RDTransportDocumentType>(new BinaryOperator("Code", ntype.Key));
                dst.GoodsShipment.TransportDocument[cntr].ReferenceNumber = ntype.Value;
                cntr++;
            }

            // Goods items from all house consignments are flattened into one list. Surplus target
            // items are removed from the end, so their count never exceeds the source's.
            var goodsItems = src.ConsignmentMasterLevel.ConsignmentHouseLevel.SelectMany(x => x.GoodsItem).ToList();
            while (dst.GoodsShipment.GoodsShipmentItem.Count > goodsItems.Count)
                dst.GoodsShipment.GoodsShipmentItem.Remove(dst.GoodsShipment.GoodsShipmentItem[dst.GoodsShipment.GoodsShipmentItem.Count - 1]);

            //*stvaranje itema goodsshipmenta u hrais2i1headeru
            cntr = 0;
            string[] packtponn = new string[] { "VQ", "VG", "VL", "VY", "VR", "VS", "VO" };
            foreach (var item in goodsItems)
            {
                if (dst.HRAIS2I1GoodsShipmentItem.Count < (cntr + 1))
                    dst.HRAIS2I1GoodsShipmentItem.Add(new HRAIS2I1GoodsShipmentItem(dst.HRAIS2I1GoodsShipmentItem.Session));

                var hrais2gsitem = dst.GoodsShipment.GoodsShipmentItem[cntr]; cntr++;
                //*opis robe
                hrais2gsitem.DescriptionOfGoods = item.DescriptionOfGoods;

                //*tariff
                if(!string.IsNullOrEmpty(item?.CommodityCode?.SID))
                    hrais2gsitem.CommodityCode = hrais2gsitem.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID);

                //*broj stavke
                hrais2gsitem.DeclarationGoodsItemNumber = string.Format("{0,3}", item.GoodsItemNumber);

                //*bruto masa
                hrais2gsitem.GrossMass = (float)item.GrossMass;


                //*neto masa (za odredene vrste pakiranja)
                if (item.Packaging.Count > 0 && packtponn.Contains(item.Packaging[0]?.TypeOfPackages?.Code ?? ""))
                    hrais2gsitem.NetMass = (float)item.GrossMass;
                else hrais2gsitem.NetMass = 0;

                //*packagging
                while (hrais2gsitem.Packaging.Count > item.Packaging.Count)
                    hrais2gsitem.Packaging.Remove(hrais2gsitem.Packaging[hrais2gsitem.Packaging.Count - 1]);

                int cntr2 = 0;
                foreach (var pack in item.Packaging)
                {
                    if (hrais2gsitem.Packaging.Count < (cntr2 + 1))
                        hrais2gsitem.Packaging.Add(new HRAIS2I1Packaging(hrais2gsitem.Packaging.Session));

                    // The package kind is looked up by its code as the key, and NumberOfPackages
                    // and ShippingMarks are copied unchanged.
                    hrais2gsitem.Packaging[cntr2].TypeOfPackages = hrais2gsitem.Packaging.Session.GetObjectByKey<RDKindOfPackages>(pack.TypeOfPackages.Code);
                    hrais2gsitem.Packaging[cntr2].NumberOfPackages = pack.NumberOfPackages;
                    hrais2gsitem.Packaging[cntr2].ShippingMarks = pack.ShippingMarks;
                    cntr2++;
                }

                while (hrais2gsitem.Packaging.Count > item.Packaging.Count)
                    hrais2gsitem.Packaging.Remove(hrais2gsitem.Packaging[hrais2gsitem.Packaging.Count - 1]);

                //*itemsDocuments
                cntr2 = 0;
                // Documents whose type is in tdocarr are skipped, since the N730 transport
                // document is already carried at shipment level.
                foreach (var doc in item.SupportingDocument.Where(x=> !tdocarr.Contains(x.Type.Code)))
                {
                    if (hrais2gsitem.SupportingDocument.Count < (cntr2 + 1))
                        hrais2gsitem.SupportingDocument.Add(new HRAIS2I1GoodsShipmentItemSupportingDocument(hrais2gsitem.SupportingDocument.Session));

                    hrais2gsitem.SupportingDocument[cntr2].Type = hrais2gsitem.Packaging.Session.GetObjectByKey<RDSupportingDocumentType>(doc.Type.Code);
                    hrais2gsitem.SupportingDocument[cntr2].ReferenceNumber = doc.ReferenceNumber;
                    cntr2++;
                }
            }
        }

        /// <summary>
        /// Disposes the container, and through it the actions built in InitializeComponent, before
        /// the base controller is disposed.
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
        /// Builds the actions and their choice items and registers them in Actions. send and
        /// createI1 require exactly one selected object. recv has no selection dependency, so
        /// RECV_ALL works with nothing selected. Both send and recv ask for confirmation before
        /// executing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChoiceActionItem choiceActionItem1 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem2 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem3 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem4 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem5 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem6 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem7 = new ChoiceActionItem();
            this.send = new SingleChoiceAction(this.components);
            this.recv = new SingleChoiceAction(this.components);
            this.createI1 = new PopupWindowShowAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Pošalji";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Da li ste sigurni ?";
            this.send.Id = "sendICS2F50msg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE3F5X Podaci ulazne sigurnosne skraćene deklaracije";
            choiceActionItem1.Id = "IE3F50";
            choiceActionItem1.ImageName = "G2B_IE315_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "IE3A5X - Zahtjev za izmjenom USSD";
            choiceActionItem2.Id = "IE3A50";
            choiceActionItem2.ImageName = "G2B_IE313_send-mail_plane";
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.BeginGroup = true;
            choiceActionItem3.Caption = "IE3Q04 - Zahtjev za poništenjem";
            choiceActionItem3.Id = "IE3Q04";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            choiceActionItem4.BeginGroup = true;
            choiceActionItem4.Caption = "IE3Q05 - Zahtjev za informacijama o USSD";
            choiceActionItem4.Id = "IE3Q05";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem5.Caption = "IE3R02 - Dodatne informacije";
            choiceActionItem5.Id = "IE3R02";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.Items.Add(choiceActionItem2);
            this.send.Items.Add(choiceActionItem3);
            this.send.Items.Add(choiceActionItem4);
            this.send.Items.Add(choiceActionItem5);
            this.send.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "";
            this.send.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(ICS2ENSHeader);
            this.send.TargetViewType = ViewType.ListView;
            this.send.ToolTip = "Pošalji podatke carinskoj administraciji";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Primi";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Da li ste sigurni ?";
            this.recv.Id = "recvICS2F50msg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem6.Caption = "za odabrane";
            choiceActionItem6.Id = "RECV_SEL";
            choiceActionItem6.ImageName = null;
            choiceActionItem6.Shortcut = null;
            choiceActionItem6.ToolTip = null;
            choiceActionItem7.Caption = "za sve";
            choiceActionItem7.Id = "RECV_ALL";
            choiceActionItem7.ImageName = null;
            choiceActionItem7.Shortcut = null;
            choiceActionItem7.ToolTip = null;
            this.recv.Items.Add(choiceActionItem6);
            this.recv.Items.Add(choiceActionItem7);
            this.recv.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(ICS2ENSHeader);
            this.recv.TargetViewType = ViewType.ListView;
            this.recv.ToolTip = "Preuzimanje podataka od carinske administracije";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // createI1
            // 
            this.createI1.AcceptButtonCaption = null;
            this.createI1.CancelButtonCaption = null;
            this.createI1.Caption = "-> I1";
            this.createI1.Category = "ObjectsCreation";
            this.createI1.ConfirmationMessage = null;
            this.createI1.Id = "6b3c4762-9752-4fbc-9df1-8df8a7cc3cc4";
            this.createI1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.createI1.TargetObjectType = typeof(ICS2ENSHeader);
            this.createI1.TargetViewId = "";
            this.createI1.ToolTip = null;
            this.createI1.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.createI1_CustomizePopupWindowParams);
            this.createI1.Execute += new PopupWindowShowActionExecuteEventHandler(this.createI1_Execute);
            // 
            // WinICS2ENSController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.createI1);
        }
    }
}
