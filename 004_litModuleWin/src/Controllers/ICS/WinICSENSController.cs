/*
 * Adds three list-view actions for ICSENSHeader records: sending a declaration as an IE315 or
 * IE313 message, receiving replies, and creating an I1 record from a template picked in a popup. A
 * send builds an ICSIE313_315Data from the single selected header, serializes and schema-checks
 * it, shows the XML as a tree for preview, and transmits only when the user chooses Send in the
 * preview form. Receiving fetches messages through InteractiveXafCustomsG2BClient and passes each
 * to ApplyMessage, which follows the correlation ids back to the header and updates its
 * CustomsStatus using a weight ranking. The I1 action clones the chosen template and copies the
 * header's parties, masses, documents and goods items into the clone with FillI1.
 */
using DevExpress.ExpressApp;
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects.ICS;
using lit.Module.BusinessObjects.ICS2;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.Persistent.BaseImpl;
using lit.Module.Controllers;
using lit.Module.Processors;
using lit.Module.Generators.ICS;
using lit.Module.Win.Forms;
using System.Xml;
using lit.Module.Win.Utils;
using lit.Module.BusinessObjects;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.ExpressApp.Utils;
using System.Drawing;
using DevExpress.XtraLayout;
using System.IO;

namespace lit.Module.Win.Controllers.ICS
{
    // For more typical usage scenarios, be sure to check out https://docs.devexpress.com/eXpressAppFramework/DevExpress.ExpressApp.ViewController.
    public class WinICSENSController : ViewController
    {
        /// <summary>
        /// Container that owns the three actions created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SingleChoiceAction send;
        private SingleChoiceAction recv;
        private PopupWindowShowAction createI1;

        /// <summary>
        /// Builds the actions, wires their handlers and adds them to Actions, so they exist as soon
        /// as the controller is constructed.
        /// </summary>
        public WinICSENSController()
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
        /// Sends an amendment (CC313A) for a header that already has an MRN. Returns false when the
        /// MRN is missing or the schema check reports errors, and true otherwise, including when
        /// the user closes the preview without sending.
        /// </summary>
        private bool send_IE313(ICSIE313_315Data data)
        {
            if (String.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return false;
            }

            var ube = litModule.CurrentUserBusinessEnvironmentObject;

            String tmpxml = "";
            // The serialized message is a MemoryStream owned by the using block below, so it is
            // disposed on every return path inside it.
            var xxmsg = InteractiveXafCustomsG2BClient.serialize_msg<ICSIE313_315Data>("CC313A", tmpxml,  data.declaration.Oid.ToString(), data, ICSMessageGenerator.SerializeToCC315_313);

            using (var xxmsg2 = xxmsg)
            {
                // The validator returns error text; empty or whitespace text means the message
                // passed the schema check.
                var validationResufs = new ICSMessageShemaValidator().check("CC313A", xxmsg2);
                if (!string.IsNullOrWhiteSpace(validationResufs))
                {
                    var xx = new ShowXmlValidationResults(validationResufs);
                    xx.ShowDialog();
                    return false;
                }

                // Rewinds the stream after the schema check so that treeView_Load parses the
                // message from its first byte.
                xxmsg2.Seek(0, SeekOrigin.Begin);

                var dlg = new SendG2bPreviewForm();
                treeView_Load(dlg.treeView1, xxmsg2);
                dlg.treeView1.ExpandAll();
                dlg.ShowDialog();
                // Only an explicit Send choice in the preview transmits; send_msg is handed the
                // data and the serializer delegate, not the previewed stream.
                if (dlg.Action == SendG2bPreviewFormActions.Send)
                {
                    // The sender EORI is taken from the current user's company.
                    InteractiveXafCustomsG2BClient.send_msg<ICSIE313_315Data>("CC313A", "NICA", ube.Company.BasicData.EORI/*sender eori*/, tmpxml, "", data.declaration.Oid, View, Application, data, ICSMessageGenerator.SerializeToCC315_313);
                }
            }

            return true;
        }

        /// <summary>
        /// Sends a first declaration (CC315A) following the same validate, preview and send path as
        /// send_IE313, but with the opposite MRN rule.
        /// </summary>
        private bool send_IE315(ICSIE313_315Data data)
        {
            // A header receives its MRN from a CC328A reply in ApplyMessage, so a header that
            // already has one is refused here.
            if (!String.IsNullOrWhiteSpace(data.declaration.MRN))
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }

            var ube = litModule.CurrentUserBusinessEnvironmentObject;

            String tmpxml = "";
            var xxmsg = InteractiveXafCustomsG2BClient.serialize_msg<ICSIE313_315Data>("CC315A", tmpxml,  data.declaration.Oid.ToString(), data, ICSMessageGenerator.SerializeToCC315_313);

            using (var xxmsg2 = xxmsg)
            {
                var validationResufs = new ICSMessageShemaValidator().check("CC315A", xxmsg2);
                if (!string.IsNullOrWhiteSpace(validationResufs))
                {
                    var xx = new ShowXmlValidationResults(validationResufs);
                    xx.ShowDialog();
                    return false;
                }

                xxmsg2.Seek(0, SeekOrigin.Begin);

                var dlg = new SendG2bPreviewForm();
                treeView_Load(dlg.treeView1, xxmsg2);
                dlg.treeView1.ExpandAll();
                dlg.ShowDialog();
                if (dlg.Action == SendG2bPreviewFormActions.Send)
                {
                    InteractiveXafCustomsG2BClient.send_msg<ICSIE313_315Data>("CC315A", "NICA", ube.Company.BasicData.EORI /*sender eori*/, tmpxml, "" , data.declaration.Oid, View, Application, data, ICSMessageGenerator.SerializeToCC315_313);
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the message XML in a tree view. It expects the stream to hold a leading node, such
        /// as an XML declaration, followed by the root element, because ChildNodes[1] is taken as
        /// the element to expand.
        /// </summary>
        private void treeView_Load(System.Windows.Forms.TreeView tv, System.IO.MemoryStream memoryStream)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(memoryStream);

            XmlNode xmlnode = xmldoc.ChildNodes[1];
            tv.Nodes.Clear();
            // The root tree node is labelled with the document element's name; AddNode then fills
            // in its children.
            tv.Nodes.Add(new System.Windows.Forms.TreeNode(xmldoc.DocumentElement.Name));
            System.Windows.Forms.TreeNode tNode = tv.Nodes[0];

            AddNode(xmlnode, tNode);
        }

        /// <summary>
        /// Recursively mirrors an XML node into a tree node. Each child becomes a tree node named
        /// after it, and a node without children replaces its tree node's text with its inner text.
        /// For &lt;LRN&gt;ABC&lt;/LRN&gt; the loop adds a "#text" node under "LRN", and the
        /// recursion then relabels it "ABC", so the value appears one level below its element name.
        /// An empty element has no children, so its own label is replaced with empty text.
        /// Attributes are not child nodes and do not appear.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, System.Windows.Forms.TreeNode inTreeNode)
        {

            if (inXmlNode.HasChildNodes)
            {

                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {

                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new System.Windows.Forms.TreeNode(xNode.Name));
                    // Index i matches the node just added, because each tree node starts out empty
                    // and children are appended in the same order as the XML children.
                    System.Windows.Forms.TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }

            else
            {
                inTreeNode.Text = inXmlNode.InnerText;
            }
        }

        /// <summary>
        /// Runs the chosen send item for the selected header. doit stays true only when exactly one
        /// object is selected; the chosen Id then selects IE315 or IE313.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            bool doit = true;
            if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                doit = false;
            }
            else if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                doit = false;
            }

            // The header is loaded into a fresh object space rather than the view's, so the send
            // code works on its own copy of it.
            var pos = Application.CreateObjectSpace(typeof(ICSENSHeader));

            var ube = litModule.CurrentUserBusinessEnvironmentObject;

            if (doit)
            {
                switch (e.SelectedChoiceActionItem.Id)
                {
                    case "IE315":
                        {
                            // The IE315 payload carries the company's NatId as MessageSender and
                            // the header as the declaration.
                            var data = new ICSIE313_315Data();
                            data.MessageSender = ube.Company.BasicData.NatId;
                            data.declaration = (ICSENSHeader)pos.GetObject(e.SelectedObjects[0]);
                            doit = send_IE315(data);
                        }

                        break;


                    case "IE313":
                        {
                            var data = new ICSIE313_315Data();
                            // Only the IE313 branch assigns AmendmentType.
                            data.AmendmentType = 0;
                            data.MessageSender = ube.Company.BasicData.NatId;
                            data.declaration = (ICSENSHeader)pos.GetObject(e.SelectedObjects[0]);
                            doit = send_IE313(data);
                        }
                        break;

                    default:
                        // Any Id not handled above just displays the item's caption and Id.
                        XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                        break;
                }
            }
        }

        /// <summary>
        /// Receives replies either for the selected headers (RECV_SEL) or for all (RECV_ALL),
        /// applies each through ApplyMessage, and then refreshes the list.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    {
                        Tracing.Tracer.LogText("Starting to receive messages");
                        if (e.SelectedObjects.Count == 0)
                        {
                            XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                            return;
                        }
                        var cncr = new List<Guid>();
                        foreach (var so in e.SelectedObjects)
                        {
                            // Each selected item is resolved in the controller's object space only
                            // to read its Oid for the request.
                            var sd = (ICSENSHeader)base.ObjectSpace.GetObject(so);
                            cncr.Add(sd.Oid);
                        }
                        var results = InteractiveXafCustomsG2BClient.recv_sel("NICA.HR", cncr.ToArray(), this.View, Application);
                        // Order matters. ApplyMessage replaces the status whenever the new weight
                        // is greater than or equal to the current one, so among two IE906 replies
                        // (weight 1 each) the one prepared later ends up active.
                        foreach (var rcvdmsg in results.OrderBy(x => x.PreparedOn))
                        {
                            ApplyMessage(rcvdmsg);
                        }
                        // The changes were committed in other object spaces, so the list is
                        // reloaded to show the new statuses.
                        View.RefreshDataSource();
                    }
                    break;

                case "RECV_ALL":
                    {
                        var nn = new ProgressNotifier();
                        // Unlike RECV_SEL, results are applied in the order returned, without
                        // sorting by PreparedOn, and a ProgressNotifier is passed to the client.
                        var results = InteractiveXafCustomsG2BClient.recv_all("NICA.HR", this.View, Application, nn);
                        foreach (var rcvdmsg in results)
                        {
                            ApplyMessage(rcvdmsg);
                        }
                        View.RefreshDataSource();
                    }
                    break;

                default:
                    XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                    break;
            }
        }

        /// <summary>
        /// Links a received message to its header and updates the header's CustomsStatus. Weights
        /// rank status codes, and unknown codes count as 0. Example: a header at IE328 (3) that
        /// receives IE906 (1) keeps IE328 because 1 &lt; 3, but LastMessage still points to the
        /// IE906 reply; a later IE351 (5) replaces the status.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            Dictionary<String, int> weight = new Dictionary<string, int>()
            {
                { "IE351", 5},
                { "IE328", 3},
                { "IE906", 1},
                { "IE917", 1},
                { "IE315", 1} ,
                { "IE313", 1} ,
            };

            // asd is used only to look up the message that was sent; all changes are made and
            // committed in pos.
            var asd = Application.CreateObjectSpace(typeof(CustomsG2BMessages));

            var pos = Application.CreateObjectSpace(typeof(ICSENSHeader));

            CustomsG2BMessages rmsgorig = null;
            ICSENSHeader hdrorig = null;
            var newStatusCode = "";
            var origStatusCode = "";

            // A reply's CorId equals the DocUuid of the message that was sent, and that message's
            // CorId holds the header's Oid. If either lookup fails, nothing is changed or
            // committed.
            rmsgorig = (CustomsG2BMessages)asd.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (rmsgorig != null)
                hdrorig = (ICSENSHeader)pos.FindObject(typeof(ICSENSHeader), CriteriaOperator.Parse("Oid=?", rmsgorig.CorId));

            if (hdrorig != null)
            {
                // A missing CustomsStatus is created in the header's session before it is read or
                // written.
                if (hdrorig.CustomsStatus == null)
                    hdrorig.CustomsStatus = new CustomsStatus(hdrorig.Session);

                origStatusCode = hdrorig.CustomsStatus.StatusCode ?? "";

                // The reply is brought into pos so that the header can reference it within the
                // same session.
                var rcvdmsgorig = (CustomsG2BMessages)pos.GetObject(rcvdmsg);
                // The status code is the message type's name; a message without a type gives ""
                // and weight 0.
                newStatusCode = rcvdmsgorig.Type == null ? "" : rcvdmsgorig.Type.Name;

                // LastMessage is updated for every reply, whatever its weight.
                hdrorig.CustomsStatus.LastMessage = rcvdmsgorig;

                var weightOrig = (weight.ContainsKey(origStatusCode) ? weight[origStatusCode] : 0);
                var weightNew = (weight.ContainsKey(newStatusCode) ? weight[newStatusCode] : 0);

                // Ties go to the new message, so equally weighted replies overwrite each other in
                // processing order.
                if (weightNew >= weightOrig)
                {
                    hdrorig.CustomsStatus.StatusCode = newStatusCode;
                    hdrorig.CustomsStatus.ActiveMessage = rcvdmsgorig;
                    hdrorig.CustomsStatus.StatusTime = rcvdmsgorig.PreparedOn;
                }

                // For a CC328A reply, the MRN is copied only when its LRN matches the header and
                // the header has none yet. In that case the status is forced to this reply even if
                // it weighs less, for example when the header is already at IE351 (5).
                if (rcvdmsgorig.Type != null && rcvdmsgorig.Type.DocType == "CC328A-MSG.ICS")
                {
                    var iie328data = (ICSIE328Data)ICSMessageProcessor.processG2BMessage("CC328A-MSG.ICS", rcvdmsgorig.MessageXml);

                    if (hdrorig.LRN == iie328data.LRN && String.IsNullOrWhiteSpace(hdrorig.MRN))
                    {
                        hdrorig.MRN = iie328data.MRN;
                        hdrorig.CustomsStatus.StatusCode = newStatusCode;
                        hdrorig.CustomsStatus.ActiveMessage = rcvdmsgorig;
                        hdrorig.CustomsStatus.StatusTime = rcvdmsgorig.PreparedOn;
                    }
                }

                // Header, status and MRN changes are saved together in one commit of pos.
                pos.CommitChanges();
            }
        }

        private void viewCC328C_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "IE328":
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes the string into a new MemoryStream with StreamWriter's default encoding and
        /// rewinds it. The writer is flushed rather than disposed, since disposing it would close
        /// the stream being returned.
        /// </summary>
        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Runs when the popup is accepted. The selected header is the source and the row picked in
        /// the popup list is the template; with both present the template is cloned and filled,
        /// otherwise a blank HRAIS2I1Header is created. Nothing is committed here: the detail view
        /// over pos2 shows the result and leaves saving to the user.
        /// </summary>
        private void createI1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            ICSENSHeader src = null;

            HRAIS2I1Header dst = null;
            HRAIS2I1Header dstnew = null;

            var pos = Application.CreateObjectSpace(typeof(ICSENSHeader));
            var pos2 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));

            if (e.SelectedObjects.Count > 0)
            {
                src = (ICSENSHeader)pos.GetObject(e.SelectedObjects[0]);
            }

            if (e.PopupWindowViewSelectedObjects.Count > 0)
            {
                dst = (HRAIS2I1Header)pos2.GetObject(e.PopupWindowViewSelectedObjects[0]);
            }

            if (src != null && dst != null)
            {
                var cloner = new Cloner();
                dstnew = (HRAIS2I1Header)cloner.CloneTo(dst, typeof(HRAIS2I1Header));
                FillI1(src, dstnew);
            }
            else
            {
                dstnew = pos2.CreateObject<HRAIS2I1Header>();
            }

            e.ShowViewParameters.CreatedView = Application.CreateDetailView(pos2, dstnew, this.View);
        }

        /// <summary>
        /// Builds a modal form with a layout control holding a text box and the control of a new
        /// HRAIS2I1Header detail view. After the form closes, the view and the form are disposed.
        /// </summary>
        private void chooseI1()
        {
            XtraForm form = new XtraForm();
            form.Text = "Form with the XAF ListView";
            LayoutControl lc = new LayoutControl();
            lc.Dock = System.Windows.Forms.DockStyle.Fill;
            form.Controls.Add(lc);

            var litemx = lc.Root.AddItem();
            var tbx = new System.Windows.Forms.TextBox();
            litemx.Text = "Company";
            litemx.Control = tbx;

            var x = Application.CreateDetailView(typeof(HRAIS2I1Header), true);
            x.CreateControls();

            LayoutControlItem item = lc.Root.AddItem();
            item.Text = "Persons";
            item.Control = (System.Windows.Forms.Control)x.Control;

            form.ShowDialog();
            x.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// Sets up the popup as a resizable 1280x720 list of HRAIS2I1Header records to pick a
        /// template from. SaveOnAccept is off so that accepting does not commit the popup's object
        /// space, and the Cancel action is deactivated under the "NothingToCancel" key.
        /// </summary>
        private void createI1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            Type type = typeof(HRAIS2I1Header);
            e.View = Application.CreateListView(type, true);

            e.Size = new Size(1280, 720);
            e.IsSizeable = true;
            e.DialogController.SaveOnAccept = false;
            e.DialogController.CancelAction.Active["NothingToCancel"] = false;
        }

        /// <summary>
        /// Copies data from the ENS header into the cloned I1 header, reusing the template's
        /// collection entries by position and trimming or extending them to fit. Referenced objects
        /// are fetched by key through dst.Session so that every reference lives in dst's session.
        /// </summary>
        private void FillI1(ICSENSHeader src, HRAIS2I1Header dst)
        {
            var asd = Application.CreateObjectSpace(typeof(ICSENSHeader));
            var ube = litModule.CurrentUserBusinessEnvironmentObject;
            var dst2 = Application.CreateObjectSpace(typeof(HRAIS2I1Header));

            if (src != null)
            {
                if (src.Consignee?.Oid != null)
                {
                    // The consignee becomes both importer and declarant, and the consignor becomes
                    // the exporter.
                    dst.Importer = (Party)dst.Session.GetObjectByKey(typeof(Party), src.Consignee.Oid);
                    dst.Declarant = (Party)dst.Session.GetObjectByKey(typeof(Party), src.Consignee.Oid);
                }
            }

            if (src != null)
            {
                if (src.Consignor?.Oid != null)
                {
                    dst.GoodsShipment.Exporter = (Party)dst.Session.GetObjectByKey(typeof(Party), src.Consignor.Oid);
                }
            }

            dst.GoodsShipment.GrossMass = (decimal)src.GrossMass;

            // The invoiced amount and currency are copied only when the source has a currency.
            if (src.InvoiceCurrency != null)
            {
                dst.GoodsShipment.TotalAmountInvoiced = src.TotalAmountInvoiced;
                dst.GoodsShipment.InvoiceCurrency = (Currency)dst.Session.GetObjectByKey(typeof(Currency), src.InvoiceCurrency.Oid);
            }

            // Header supporting document slot 0 holds the border transport identity and slot 1
            // holds the carrier name. If there is a carrier but no identity, the while loop below
            // still creates slot 0 and leaves it unset.
            if (string.IsNullOrWhiteSpace(src?.MeansOfTransportCrossingBorderIdentity) == false)
            {
                if (dst.GoodsShipment.SupportingDocument.Count == 0)
                {
                    dst.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(dst.GoodsShipment.SupportingDocument.Session));
                }
                dst.GoodsShipment.SupportingDocument[0].Seq = 1;
                dst.GoodsShipment.SupportingDocument[0].Type = dst.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                dst.GoodsShipment.SupportingDocument[0].ReferenceNumber = src.MeansOfTransportCrossingBorderIdentity ?? "";
            }

            if (src != null)
            {
                if (src.Carrier?.Oid != null)
                {
                    while (dst.GoodsShipment.SupportingDocument.Count < 2)
                    {
                        dst.GoodsShipment.SupportingDocument.Add(new HRAIS2I1SupportingDocument(dst.GoodsShipment.SupportingDocument.Session));
                    }
                    dst.GoodsShipment.SupportingDocument[1].Seq = 2;
                    dst.GoodsShipment.SupportingDocument[1].Type = dst.Session.FindObject<RDSupportingDocumentType>(new BinaryOperator("Code", "7REG"));
                    dst.GoodsShipment.SupportingDocument[1].ReferenceNumber = src.Carrier.Name;
                }
            }

            if (dst.GoodsShipment.PreviousDocument.Count == 0)
            {
                dst.GoodsShipment.PreviousDocument.Add(new HRAIS2I1PreviousDocument(dst.GoodsShipment.PreviousDocument.Session));
            }

            // The previous document slot 0 receives the source MRN, or "" when there is none.
            dst.GoodsShipment.PreviousDocument[0].Type = dst.Session.FindObject<RDPreviousDocumentType>(new BinaryOperator("Code", "N355"));
            dst.GoodsShipment.PreviousDocument[0].ReferenceNumber = src.MRN ?? "";

            String[] tdocarr = { "N730" };

            // The dictionary is keyed by type code, keeping the first certificate of each type
            // found across the items.
            var tdocs = src == null ? null : src.GoodsItem
                .SelectMany(x => x.ProducedDocumentCertificates)
                .Where(x => tdocarr.Contains<String>(x.Type.Code))
                .Select(x => new { Type = x.Type, ReferenceNumber = x.ReferenceNumber })
                .GroupBy(x => x.Type.Code)
                .ToDictionary(x => x.Key, x => x.First().ReferenceNumber);

            // Transport documents are cut to at most one before being refilled.
            while (dst.GoodsShipment.TransportDocument.Count > 1)
            {
                dst.GoodsShipment.TransportDocument.Remove(dst.GoodsShipment.TransportDocument[dst.GoodsShipment.TransportDocument.Count - 1]);
            }

            int dxr = 0;
            // tdocarr holds a single code, so tdocs has at most one entry and tdocs.First() is the
            // current entry. When no certificate has that code, the template's remaining transport
            // document is left as it was.
            foreach (var tdoc in tdocs)
            {
                if (dst.GoodsShipment.TransportDocument.Count < dxr + 1)
                {
                    dst.GoodsShipment.TransportDocument.Add(new HRAIS2I1TransportDocument(dst.GoodsShipment.TransportDocument.Session));
                }

                dst.GoodsShipment.TransportDocument[dxr].Type = dst.Session.FindObject<RDTransportDocumentType>(new BinaryOperator("Code", tdocs.First().Key));
                dst.GoodsShipment.TransportDocument[dxr].ReferenceNumber = tdocs.First().Value;
                dxr++;
            }

            // Goods items beyond the source item count are removed from the end, so positions line
            // up with the source items.
            while (dst.GoodsShipment.GoodsShipmentItem.Count > src.GoodsItem.Count)
            {
                dst.GoodsShipment.GoodsShipmentItem.Remove(dst.GoodsShipment.GoodsShipmentItem[dst.GoodsShipment.GoodsShipmentItem.Count - 1]);
            }

            int congs = 0;
            String[] tpackaging = { "VQ", "VG", "VL", "VY", "VR", "VS", "VO" };
            foreach (var src2 in src.GoodsItem)
            {
                if (dst.HRAIS2I1GoodsShipmentItem.Count < congs + 1)
                {
                    dst.HRAIS2I1GoodsShipmentItem.Add(new HRAIS2I1GoodsShipmentItem(dst.HRAIS2I1GoodsShipmentItem.Session));
                }
                var nset = dst.GoodsShipment.GoodsShipmentItem[congs];
                congs++;

                nset.DescriptionOfGoods = src2.DescriptionOfGoods;
                if (!String.IsNullOrEmpty(src2?.CommodityCode?.SID))
                {
                    nset.CommodityCode = nset.Session.GetObjectByKey<TARICGoodsNomenclature>(src2.CommodityCode.SID);
                }
                // The item number is right-aligned in a width of 3, so item 7 becomes "  7".
                nset.DeclarationGoodsItemNumber = $"{src2.GoodsItemNumber,3}";
                nset.GrossMass = (float)src2.GrossMass;
                nset.ItemAmountInvoiced = src2.ItemAmountInvoiced;

                // This is checked before packaging is copied, so it reads the source's first
                // packaging, not the template's stale one. Net mass equals gross mass only for
                // the listed packaging codes; otherwise it is 0.
                if (src2.Packaging.Count > 0 && tpackaging.Contains(src2.Packaging[0]?.KindOfPackages?.Code ?? ""))
                {
                    nset.NetMass = (float)src2.GrossMass;
                }
                else
                {
                    nset.NetMass = 0;
                }


                while (nset.Packaging.Count > src2.Packaging.Count)
                {
                    nset.Packaging.Remove(nset.Packaging[nset.Packaging.Count - 1]);
                }

                int cc = 0;
                foreach (var zzz in src2.Packaging)
                {
                    if (nset.Packaging.Count < cc + 1)
                    {
                        nset.Packaging.Add(new HRAIS2I1Packaging(nset.Packaging.Session));
                    }
                    // The source package kind's Code is used as the key of RDKindOfPackages.
                    nset.Packaging[cc].TypeOfPackages = nset.Packaging.Session.GetObjectByKey<RDKindOfPackages>(zzz.KindOfPackages.Code);
                    nset.Packaging[cc].NumberOfPackages = zzz.NumberOfPackages;
                    nset.Packaging[cc].ShippingMarks = zzz.ShippingMarks;
                    cc++;
                }

                while (nset.SupportingDocument.Count > src2.ProducedDocumentCertificates.Count)
                {
                    nset.SupportingDocument.Remove(nset.SupportingDocument[nset.SupportingDocument.Count - 1]);
                }

                cc = 0;
                // Item supporting documents receive every certificate except the transport codes
                // in tdocarr, and each type is looked up by its code as key.
                foreach (var pdoc in src2.ProducedDocumentCertificates.Where(x => tdocarr.Contains<String>(x.Type.Code) == false))
                {
                    if (nset.SupportingDocument.Count < cc + 1)
                    {
                        nset.SupportingDocument.Add(new HRAIS2I1GoodsShipmentItemSupportingDocument(nset.SupportingDocument.Session));
                    }
                    nset.SupportingDocument[cc].Type = nset.Packaging.Session.GetObjectByKey<RDSupportingDocumentType>(pdoc.Type.Code);
                    nset.SupportingDocument[cc].ReferenceNumber = pdoc.ReferenceNumber;
                    cc++;
                }

            }

        }

        /// <summary>
        /// Disposes the components container, and with it the actions it owns, before the base
        /// cleanup.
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
        /// Creates the three actions, their choice items and their handlers. The item Ids set here
        /// ("IE315", "IE313", "RECV_SEL", "RECV_ALL") are the strings the Execute handlers switch
        /// on, so renaming one requires changing both places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChoiceActionItem choiceActionItem1 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem2 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem3 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem4 = new ChoiceActionItem();
            this.send = new SingleChoiceAction(this.components);
            this.recv = new SingleChoiceAction(this.components);
            this.createI1 = new PopupWindowShowAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Pošalji";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Da li ste sigurni ?";
            this.send.Id = "sendICSENSmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE315 Podaci ulazne sigurnosne skraćene deklaracije";
            choiceActionItem1.Id = "IE315";
            choiceActionItem1.ImageName = "G2B_IE315_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            choiceActionItem2.Caption = "IE313 - Zahtjev za izmjenom USSD";
            choiceActionItem2.Id = "IE313";
            choiceActionItem2.ImageName = "G2B_IE313_send-mail_plane";
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.Items.Add(choiceActionItem2);
            this.send.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(HolderOfTheTransitProcedure)";
            this.send.TargetObjectsCriteria = "";
            this.send.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(ICSENSHeader);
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
            this.recv.Id = "recvICSENSmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem3.Caption = "za odabrane";
            choiceActionItem3.Id = "RECV_SEL";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            choiceActionItem4.Caption = "za sve";
            choiceActionItem4.Id = "RECV_ALL";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            this.recv.Items.Add(choiceActionItem3);
            this.recv.Items.Add(choiceActionItem4);
            this.recv.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(ICSENSHeader);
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
            this.createI1.Id = "a5f85ae8-fd46-4dab-9bfc-6e6d60824cef";
            this.createI1.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.createI1.TargetObjectType = typeof(ICSENSHeader);
            this.createI1.TargetViewId = "";
            this.createI1.ToolTip = null;
            this.createI1.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.createI1_CustomizePopupWindowParams);
            this.createI1.Execute += new PopupWindowShowActionExecuteEventHandler(this.createI1_Execute);
            // 
            // WinICSENSController
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.createI1);
        }
    }
}
