/*
 * Adds three actions to list views of ICS2 PRE headers: sending an IE3G301 message, receiving
 * customs replies, and creating an I1 import declaration from a chosen template. Sending reloads
 * the single selected header into a new object space, serializes it, checks it against the schema,
 * shows the XML as a tree, and calls the G2B client only if the user picks Send in the preview.
 * Receiving fetches messages for the selected headers or for all of them, then applies each one.
 * Applying a message finds the header through the earlier sent message and changes the header's
 * status only when the new message ranks at least as high as the current one.
 */
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;
using System.Collections.Generic;
using DevExpress.Persistent.BaseImpl;
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.ICS2.PRE;
using lit.Module.Generators.ICS2;
using lit.Module.Processors;
using System.Linq;
using DevExpress.Persistent.Base;

namespace lit.Module.Win.Controllers.ICS2
{
    public partial class WinICS2PREController : ViewController
    {
        public WinICS2PREController()
        {
            // Builds the send, receive and "-> I1" actions and wires their handlers. Without this
            // call the controller adds no actions.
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
        /// Creates an import declaration as the ENS "-> I1" does: the template picked in the popup
        /// is cloned and filled from the presentation; without both it opens an empty one.
        /// </summary>
        private void createI1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            // Two object spaces are used. The new I1 and its detail view live in pos2, so that
            // view saves the I1 apart from the presentation held in pos.
            IObjectSpace pos = Application.CreateObjectSpace(typeof(ICS2PREHeader));
            IObjectSpace pos2 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));
            ICS2PREHeader src = e.SelectedObjects.Count > 0 ? (ICS2PREHeader)pos.GetObject(e.SelectedObjects[0]) : null;
            HRAIS2I1Header dst = e.PopupWindowViewSelectedObjects.Count > 0 ? (HRAIS2I1Header)pos2.GetObject(e.PopupWindowViewSelectedObjects[0]) : null;
            HRAIS2I1Header dstnew;
            // A template is used only when both a presentation and a popup row are selected.
            // Otherwise a blank I1 is created in pos2.
            if (src != null && dst != null)
            {
                // The picked template is cloned, and only the copy is filled and opened.
                dstnew = (HRAIS2I1Header)new Cloner().CloneTo(dst, typeof(HRAIS2I1Header));
                FillI1(src, dstnew);
            }
            else
                dstnew = pos2.CreateObject<HRAIS2I1Header>();
            // Nothing is committed here; the I1 stays unsaved until the user saves the detail
            // view.
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(pos2, dstnew, View);
        }

        private void createI1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup is a list of existing I1 headers, and the user picks the row to use as a
            // template.
            e.View = Application.CreateListView(typeof(HRAIS2I1Header), true);
            e.Size = new System.Drawing.Size(1280, 720);
            e.IsSizeable = true;
            // With SaveOnAccept off, accepting the popup only passes the selection to
            // createI1_Execute and commits nothing.
            e.DialogController.SaveOnAccept = false;
            // Turns off the popup's Cancel action.
            e.DialogController.CancelAction.Active["NothingToCancel"] = false;
        }

        /// <summary>
        /// The declarant of the presentation is importer and declarant; its previous documents (the
        /// entry summary declarations) and transport document become those of the I1, by position.
        /// </summary>
        void FillI1(ICS2PREHeader src, HRAIS2I1Header dst)
        {
            if (src.Declarant != null)
            {
                // The party is loaded by key into the I1's own session, so that the I1 refers only
                // to objects of that session. Importer and Declarant get the same party.
                dst.Importer = (Party)dst.Session.GetObjectByKey(typeof(Party), src.Declarant.Oid);
                dst.Declarant = (Party)dst.Session.GetObjectByKey(typeof(Party), src.Declarant.Oid);
            }
            var master = src.ConsignmentMasterLevel;
            // Without a master consignment level, only the parties are copied.
            if (master == null)
                return;
            var docs = master.PreviousDocument.ToList();
            // Removes rows from the end until the count is at most the number of source documents,
            // but never fewer than one. For example, with 3 template rows and 2 source documents,
            // the third row is removed. With 0 source documents, one row is kept and its template
            // values stay.
            while (dst.GoodsShipment.PreviousDocument.Count > Math.Max(docs.Count, 1))
                dst.GoodsShipment.PreviousDocument.Remove(dst.GoodsShipment.PreviousDocument[dst.GoodsShipment.PreviousDocument.Count - 1]);
            for (int i = 0; i < docs.Count; i++)
            {
                // Rows are matched by position, and a row is added when the template has fewer
                // rows than the source.
                if (dst.GoodsShipment.PreviousDocument.Count < i + 1)
                    dst.GoodsShipment.PreviousDocument.Add(new HRAIS2I1PreviousDocument(dst.GoodsShipment.PreviousDocument.Session));
                // The type is looked up by code in the I1's session. When the source has no type,
                // the code "N355" is used.
                dst.GoodsShipment.PreviousDocument[i].Type = dst.Session.FindObject<RDPreviousDocumentType>(new BinaryOperator("Code", docs[i].Type?.Code ?? "N355"));
                // A null source reference becomes an empty string.
                dst.GoodsShipment.PreviousDocument[i].ReferenceNumber = docs[i].Reference ?? "";
            }
            // A transport document is copied only when its reference is not blank. Only the first
            // row is reused or created, and any other rows are left as they are.
            if (!String.IsNullOrWhiteSpace(master.TransportDocumentReferenceNumber))
            {
                if (dst.GoodsShipment.TransportDocument.Count == 0)
                    dst.GoodsShipment.TransportDocument.Add(new HRAIS2I1TransportDocument(dst.GoodsShipment.TransportDocument.Session));
                dst.GoodsShipment.TransportDocument[0].Type = dst.Session.FindObject<RDTransportDocumentType>(new BinaryOperator("Code", master.TransportDocumentType?.Code ?? ""));
                dst.GoodsShipment.TransportDocument[0].ReferenceNumber = master.TransportDocumentReferenceNumber;
            }
        }
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool proceed = true;
            // Anything other than exactly one selected object shows a message and stops the send.
            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                proceed = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                proceed = false;
            }
            // The header is reloaded into a new object space, so serialization reads it from the
            // database rather than from the list view's space.
            IObjectSpace localobjectspace_d = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));
            CurrentUserBusinessEnvironment my = litModule.CurrentUserBusinessEnvironmentObject;
            if (proceed)
            {
                if (e.SelectedChoiceActionItem.Id == "IE3G301")
                {
                    ICS2IE3G301Data data = new ICS2IE3G301Data();
                    // The sender comes from the NatId of the current user's company.
                    data.MessageSender = my.Company.BasicData.NatId;
                    data.declaration = (ICS2PREHeader)localobjectspace_d.GetObject(e.SelectedObjects[0]);
                    proceed = send_IE3G301(data);
                }
                else
                {
                    // An item Id that is not recognized only shows its caption and Id.
                    _ = XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                }
            }
        }
        private bool send_IE3G301(ICS2IE3G301Data data)
        {
            // Without a declarant, the message cannot name one, so the send stops with a message.
            if (data.declaration.Declarant == null)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return false;
            }
            // Declarant must be non-null for EORI to be read; this check treats a null EORI
            // string as empty.
            if (String.IsNullOrEmpty(data.declaration.Declarant.EORI))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return false;
            }
            // The company EORI of the current user is passed to send_msg as the sender.
            CurrentUserBusinessEnvironment my = litModule.CurrentUserBusinessEnvironmentObject;
            // message serialization phase
            string reference = "";
            // The reference and the MRN are both empty for this message type.
            string message_type = "IE3G301";
            string mrn = reference;
            MemoryStream serialized_msg = null;
            // The header Oid is passed as a string, and ICS2MessageGenerator.SerializeToIE3G301
            // builds the XML stream.
            serialized_msg = InteractiveXafCustomsG2BClient.serialize_msg(message_type, mrn, data.declaration.Oid.ToString(), data,
                new Func<string, ICS2IE3G301Data, string, string, MemoryStream>(ICS2MessageGenerator.SerializeToIE3G301));
            // message XSD validation check
            try
            {
                ICS2MessageShemaValidator v = new ICS2MessageShemaValidator();
                // check returns the collected schema errors as text. An empty or blank result
                // means the message is valid.
                string v_errorsString = v.check("IE3G301", serialized_msg);
                if (!String.IsNullOrWhiteSpace(v_errorsString))
                {
                    // On errors, the user sees the error list, nothing is sent, and the finally
                    // block still disposes the stream.
                    ShowXmlValidationResults showErrorsForm = new ShowXmlValidationResults(v_errorsString);
                    showErrorsForm.ShowDialog();
                    return false;
                }
                // message sending phase
                serialized_msg.Seek(0, SeekOrigin.Begin);
                // The preview shows the serialized XML as a tree, and the user's choice is read
                // from form.Action after the dialog closes.
                SendG2bPreviewForm form = new SendG2bPreviewForm();
                treeView_Load(form.treeView1, serialized_msg);
                form.treeView1.ExpandAll();
                form.ShowDialog();
                // Only Send leads to transmission. None or any other value sends nothing, and the
                // method still returns true.
                switch (form.Action)
                {
                    case SendG2bPreviewFormActions.None: break;
                    case SendG2bPreviewFormActions.Send:
                        // send_msg receives the data and the serializer again instead of the
                        // preview stream, so it serializes the message on its own.
                        InteractiveXafCustomsG2BClient.send_msg(message_type, "NES", my.Company.BasicData.EORI, reference, "", data.declaration.Oid,
                        this.View, this.Application, data,
                        new Func<string, ICS2IE3G301Data, string, string, MemoryStream>(ICS2MessageGenerator.SerializeToIE3G301));
                        break;
                }
            }
            finally
            {
                // Runs on every path, including validation failure and exceptions, so the stream
                // is always released.
                if (serialized_msg != null)
                {
                    serialized_msg.Dispose();
                    serialized_msg = null;
                }
            }
            return true;
        }

        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            var xmlDoc = new XmlDocument();
            // The stream must be at position 0; the caller seeks back to the start before calling.
            xmlDoc.Load(memoryStream);
            // Takes the document's second child node. When the document starts with an XML
            // declaration, this is the root element.
            var xmlnode = xmlDoc.ChildNodes[1];
            tv.Nodes.Clear();
            // The single root tree node is labelled with the document element's name, and the XML
            // tree is added below it.
            tv.Nodes.Add(new TreeNode(xmlDoc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(xmlnode, tNode);
        }

        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            // Every child XML node becomes a child tree node with the same index, and the method
            // then recurses into it. Attributes are not part of ChildNodes, so they never show.
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
            {
                // A leaf replaces its label with its text. For example, <LRN>ABC</LRN> becomes a
                // node "LRN" with a child "#text" relabelled "ABC". An empty element such as <X/>
                // ends up with an empty label.
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }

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
                    // The Oids of the selected headers serve as correlation ids for asking which
                    // replies to fetch.
                    List<Guid> corIDs = new List<Guid>();
                    foreach (object obj in e.SelectedObjects)
                    {
                        ICS2PREHeader x = (ICS2PREHeader)ObjectSpace.GetObject(obj);
                        corIDs.Add(x.Oid);
                    }
                    // Messages are applied oldest first by PreparedOn. Because ties in rank
                    // replace the status, the latest message of equal rank wins.
                    foreach (CustomsG2BMessages msg in InteractiveXafCustomsG2BClient.recv_sel("NES.HR", corIDs.ToArray(), this.View, this.Application).OrderBy(x => x.PreparedOn))
                    {
                        ApplyMessage(msg);
                    }
                    // ApplyMessage commits in its own object spaces, so the list is refreshed to
                    // show the new statuses.
                    View.RefreshDataSource();
                    break;
                case "RECV_ALL":
                    ProgressNotifier ma_progress = new ProgressNotifier();
                    var customsmessages = InteractiveXafCustomsG2BClient.recv_all("NES.HR", this.View, this.Application, ma_progress);
                    // recv_all results are applied in the order they are returned, without
                    // sorting.
                    foreach (CustomsG2BMessages msg in customsmessages)
                    {
                        ApplyMessage(msg);
                    }
                    View.RefreshDataSource();
                    break;
                default:
                    _ = XtraMessageBox.Show(String.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                    break;
            }
        }

        /// <summary>
        /// Higher ranks are later stages in a declaration's life. Codes that are missing from the
        /// table, including an empty status, rank 0.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            // ACT, CC, FTL = 8 :: CAN, CMR = 7 :: MEC,IIS,NAC = 6
            // CRM, IMA, IMO = 6 :: RA, RMT, ROR = 4 :: BND = 3
            // RC, RES, RGC, RS = 1 :: PGA, PGD, PGF = 0
            var rankings = new Dictionary<string, int>()
            {
                // end of life statuses
                { "IE599", 8 }, // ACT message Arrived at customs office
                { "IE551", 7 }, // Release of accompanied transport
                { "IE531", 6 }, // Incident during transport
                { "IE529", 6 }, // Release of goods at the office of transit
                { "IE525", 6 }, // Message on the demand for the payment or refund
                { "IE561", 4 }, // Notice of irregularities (IN)
                { "IE556", 4 }, // IN acceptance (not present in table 6-5)
                { "IE560", 4 }, // Outcome of the control of irregularities (INF)
                { "IE528", 3 }, // BND Report of findings (only ICS)
                // regular status messages
                { "IE515", 1 }, // PRE Status of the ICS2 PRE
                { "IE513", 1 }, // PRS Status of pre-lodging of multi-ACT declaration (only for MEC, 1 moze biti 2)
                { "IE514", 1 }, // PRS Status of pre-lodging of multi-ACT declaration (only for MEC, 2 moze biti 2)
                { "IE511", 1 }, // PRC Status of harmonised consignment (CM)
                { "IE044", 1 }, // RST Status of arrival of the oceangoing vessel (only for shortsea shipping)
                { "IE432", 1 }, // NOT Status of consignment at the office of destination not this messages but the NCTS one will be the one to use to find out the status (i.e. "IE054 T1" or "IE051 T2")
                { "IE446", 1 }, // ROB Availability notification (special airline handling at office of lodgment)
                // messages missing in 6-5 and discontinued for ICS1: CUS, DRM, IAN
            };
            IObjectSpace customsMessageObjSpace = this.Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace prehObjSpace = this.Application.CreateObjectSpace(typeof(ICS2PREHeader));
            CustomsG2BMessages lookup = null;
            ICS2PREHeader referencedPreHeader = null;
            string currentStatusCode = "", receivedStatusCode = "";
            // The reply's CorId is matched to the DocUuid of the sent message. The CorId of that
            // sent message then holds the Oid of the header.
            lookup = (CustomsG2BMessages)customsMessageObjSpace.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (lookup != null)
            {
                referencedPreHeader = (ICS2PREHeader)prehObjSpace.FindObject(typeof(ICS2PREHeader), CriteriaOperator.Parse("Oid=?", lookup.CorId));
            }
            // A reply that matches no sent message or header is skipped, and nothing is committed.
            if (referencedPreHeader != null)
            {
                if (referencedPreHeader.CustomsStatus == null)
                {
                    // The status object is created on first use, in the header's session.
                    referencedPreHeader.CustomsStatus = new CustomsStatus(referencedPreHeader.Session);
                }
                currentStatusCode = referencedPreHeader.CustomsStatus.StatusCode ?? "";
                // The reply is brought into the header's object space so that the header can refer
                // to it.
                CustomsG2BMessages rcvdMessage = prehObjSpace.GetObject(rcvdmsg);
                receivedStatusCode = rcvdMessage.Type == null ? "" : rcvdMessage.Type.Name;
                // LastMessage is updated for every reply, even when the status does not change.
                referencedPreHeader.CustomsStatus.LastMessage = rcvdMessage;
                var v = rankings.ContainsKey(currentStatusCode) ? rankings[currentStatusCode] : 0;
                var r = rankings.ContainsKey(receivedStatusCode) ? rankings[receivedStatusCode] : 0;
                // For example, with a current status of IE599 (rank 8), a received IE515 (rank 1)
                // leaves the status as it is. A second IE515 (1 ≥ 1) replaces an earlier IE515,
                // and any reply replaces an unknown status (rank 0).
                if (r >= v)
                {
                    referencedPreHeader.CustomsStatus.StatusCode = receivedStatusCode;
                    referencedPreHeader.CustomsStatus.ActiveMessage = rcvdMessage;
                    referencedPreHeader.CustomsStatus.StatusTime = rcvdMessage.PreparedOn;
                }
                // Saves the header and its status, whether or not the status itself changed.
                prehObjSpace.CommitChanges();
            }
        }
    }
}
