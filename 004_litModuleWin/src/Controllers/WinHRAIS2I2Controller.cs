/*
 * Adds the customs message actions for HRAIS2I2 declarations to the list and detail views, and
 * reacts to each. Sending builds a CC415I2A message for one declaration, checks it against its
 * schema, shows it as a tree for preview and sends it only if the user confirms. Receiving pulls
 * replies for the selected or all declarations and applies each one through ApplyMessage, which
 * finds the declaration by following correlation ids and updates its status by message priority.
 * The detail view action rebuilds goods shipment items from invoice lines, and the IE429 view
 * finds a received message and shows it as a report.
 */
#pragma warning disable 649

namespace lit.Module.Win.Controllers {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp.Templates;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.WinExplorer;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.ViewInfo;
    using lit.Module.BusinessObjects;
    using lit.Module.Controllers;
    using lit.Module.Generators.HRAIS2I2;
    using lit.Module.Processors;
    using lit.Module.Win.Forms;
    using lit.Module.Win.Utils;
    using DevExpress.XtraReports.UI;
    using System.Linq.Expressions;
    using CC429I2AVisualiser;
    public class WinHRAIS2I2Controller:ViewController {
        /// <summary>
        /// Container that owns the four actions built in InitializeComponent and is disposed with
        /// the controller.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SingleChoiceAction send;
        private SingleChoiceAction recv;
        private SimpleAction genItemsI2;
        private SingleChoiceAction viewCC429I2_CC493I2;

        public WinHRAIS2I2Controller() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }

        /// <summary>
        /// Handles the Receive choices; both branches hand each received message to ApplyMessage
        /// and then refresh the list so the new status values appear.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            switch (e.SelectedChoiceActionItem.Id) {
            case "RECV_SEL":
            Tracing.Tracer.LogText("Starting to receive messages");
            if (e.SelectedObjects.Count == 0) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                return;
            }
            // Collects the Oids of the selected declarations, which are the correlation ids the
            // outgoing messages were sent with.
            var sels = new List<Guid>();
            foreach (Object o in e.SelectedObjects) {
                var i = (HRAIS2I2Header) ObjectSpace.GetObject(o);
                sels.Add(i.Oid);
                Tracing.Tracer.LogText(string.Format("LRN: {0}", i.LRN));
            }
            // Messages are applied oldest first by PreparedOn, because ApplyMessage lets a message
            // of equal priority replace the current status, so the latest one wins.
            foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_sel("NAIA2.HR", sels.ToArray(), View, Application).OrderBy(x => x.PreparedOn)) {
                ApplyMessage(rcvdmsg);
            }
            View.RefreshDataSource();
            break;
            case "RECV_ALL":
            var pn = new ProgressNotifier();
            // The ProgressNotifier is handed to recv_all, and the messages are applied in the
            // order it returns them, with no sorting here.
            foreach (var rcvdmsg in InteractiveXafCustomsG2BClient.recv_all("NAIA2.HR", View, Application, pn)) {
                ApplyMessage(rcvdmsg);
            }
            View.RefreshDataSource();
            break;
            default:
            XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
            break;
            }
        }

        /// <summary>
        /// Links a received message to its declaration in two steps: the received CorId matches the
        /// DocUuid of an earlier stored message, and that message's CorId is the declaration's Oid.
        /// If either lookup finds nothing, the message is ignored.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg) {
            // Higher numbers mean a later or more final stage, and codes missing from the table
            // count as 0. For example, with status IE429 (6), an incoming IE420 (4) only becomes
            // LastMessage, but an incoming IE493 (8) also becomes the status code and the active
            // message.
            Dictionary<string, int> priorities = new Dictionary<string, int>() {
                { "IE493", 8},
                { "IE490", 7},
                { "IE429", 6},
                { "IE420", 4},
                { "IE456", 4},
                { "IE460", 4},
                { "IE428", 3},
                { "IE400", 2},
                { "IE415", 1},
                { "IE413", 1},
                { "IE414", 1},
                { "IE423", 1},
                { "IE432", 1},
                { "IE446", 1},
            };
            // Two separate object spaces are used: cc only for the lookup and obs for the changes,
            // and only obs is committed.
            IObjectSpace cc = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace obs = Application.CreateObjectSpace(typeof(HRAIS2I2Header));
            CustomsG2BMessages rm = null;
            HRAIS2I2Header h = null;
            string lastMsg = "";
            string MsgCode = "";
            rm = (CustomsG2BMessages)cc.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (rm != null) {
                h = (HRAIS2I2Header)obs.FindObject(typeof(HRAIS2I2Header), CriteriaOperator.Parse("Oid=?", rm.CorId));
            }
            if (h != null) {
                // Creates the status record on first use so the code below can always write to it.
                if (h.CustomsStatus == null) {
                    h.CustomsStatus = new CustomsStatus(h.Session);
                }
                 lastMsg = (h.CustomsStatus.StatusCode??"");
                // Loads the received message into obs so it can be linked to the declaration,
                // which lives in the same object space.
                var nrm = obs.GetObject(rcvdmsg);
                MsgCode = (nrm.Type == null ? "" : nrm.Type.Name);
                h.CustomsStatus.LastMessage = nrm;
                int prio = priorities.ContainsKey(lastMsg) ? priorities[lastMsg] : 0;
                int newprio = priorities.ContainsKey(MsgCode) ? priorities[MsgCode] : 0;
                // The check uses >=, so a message of equal priority replaces the current one, and
                // any known message replaces an empty status.
                if (newprio >= prio) {
                    h.CustomsStatus.StatusCode = MsgCode;
                    h.CustomsStatus.ActiveMessage = nrm;
                    h.CustomsStatus.StatusTime = nrm.PreparedOn;
                }
                // A CC428I2A reply carries the assigned MRN, which is copied only when its LRN
                // matches the declaration's, so a reply meant for another declaration cannot set
                // it.
                if ((nrm.Type != null) && (nrm.Type.DocType == "CC428I2A-MSG.HRAIS2")) {
                    var data = (CC428I2AData) HRAIS2MessageProcessor.processG2BMessage("CC428I2A-MSG.HRAIS2", nrm.MessageXml);
                    if (h.LRN == data.LRN) {
                        h.MRN = data.MRN;
                    }
                }
                obs.CommitChanges();
            }
        }

        /// <summary>
        /// Returns false when a check fails or schema validation reports problems, and true
        /// otherwise, even if the user closes the preview without sending.
        /// </summary>
        private bool send_IE415 (HRAIS2I2IE413_415Data data)
        {
            if (data.declaration.Declarant == null) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return false;
            }

            if (string.IsNullOrEmpty(data.declaration.Declarant.EORI)) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return false;
            }
            // A declaration that already has an MRN has already been accepted, so it is not sent
            // again.
            if (!string.IsNullOrWhiteSpace(data.declaration.MRN)) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                     CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }
            // A missing LRN is generated first. If it is still blank afterwards, nothing is sent
            // and the method still returns true.
            if (string.IsNullOrWhiteSpace(data.declaration.LRN)) {
                data.declaration.AssignLRN();
            }
            if (!string.IsNullOrWhiteSpace(data.declaration.LRN)) {
                var ubc = litModule.CurrentUserBusinessEnvironmentObject;
                var delegatorId = GetDelegatorId(data.declaration.Importer, data.declaration.Declarant, data.declaration.Representative, ubc.Company);
                var messageCode = "CC415I2A";
                // The delegator id doubles as the sender passed to serialization, and it can be an
                // empty string.
                string MsgSender = delegatorId;

                // Serializes into memory only to validate and preview it; send_msg below
                // serializes again with the same serializer for the real transmission.
                using (var ms = InteractiveXafCustomsG2BClient.serialize_msg<HRAIS2I2IE413_415Data>(messageCode, MsgSender, data.declaration.Oid.ToString(), data, HRAIS2I2MessageGenerator.SerializeToCC415_413I2A)) {
                    var ver = new HRAIS2I2MessageShemaValidator();
                    var validationResult = ver.check(messageCode, ms);
                    if (!String.IsNullOrWhiteSpace(validationResult)) {
                        var frm = new ShowXmlValidationResults(validationResult);
                        frm.ShowDialog();
                        return false;
                    }
                    // The validator has read the stream, so it is rewound before the XML is loaded
                    // into the preview tree.
                    ms.Seek(0, SeekOrigin.Begin);
                     var frmpw = new SendG2bPreviewForm();
                    treeView_Load(frmpw.treeView1, ms);
                    frmpw.treeView1.ExpandAll();
                    frmpw.ShowDialog();
                    // Only the Send choice transmits; None, or any other action, leaves the
                    // message unsent.
                    switch (frmpw.Action) {
                    case SendG2bPreviewFormActions.None:
                        break;
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<HRAIS2I2IE413_415Data>("CC415I2A", "NAIA2", ubc.Company.BasicData.EORI, delegatorId, "", data.declaration.Oid, View, Application, data, HRAIS2I2MessageGenerator.SerializeToCC415_413I2A);
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Assumes the serialized XML starts with a declaration node, so ChildNodes[1] is the
        /// document element; the top tree node shows that element's name, and its children are
        /// added below it.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);

            XmlNode root = doc.ChildNodes[1];

            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(root, tNode);
        }

        /// <summary>
        /// Builds one tree node per XML child, using the node name, and recurses. A node with no
        /// children puts its InnerText on the tree node, so &lt;LRN&gt;ABC&lt;/LRN&gt; shows as an
        /// "LRN" node with a child whose text is "ABC".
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
                    // The new node was just added at index i of a tree node that started empty, so
                    // this fetches the node that matches xNode.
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
        /// Works on a single selected declaration, and reloads it into a fresh object space before
        /// building the message data.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            bool proceed = true;
            // This check catches every count other than one, zero included, so the branch below it
            // never runs.
            if (e.SelectedObjects.Count != 1) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                proceed = false;
            }
            else if (e.SelectedObjects.Count == 0) {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                    CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                proceed = false;
            }
            var obs = Application.CreateObjectSpace(typeof(HRAIS2I2Header));
            if (proceed) {
                switch (e.SelectedChoiceActionItem.Id) {
                case "IE415":
                var data = new HRAIS2I2IE413_415Data();
                var ubc = litModule.CurrentUserBusinessEnvironmentObject;
                // The company's EORI is set as the message sender here, while send_IE415 passes a
                // separately computed delegator id to the client.
                data.MessageSender = ubc.Company.BasicData.EORI;
                data.declaration = (HRAIS2I2Header) obs.GetObject(e.SelectedObjects[0]);
                proceed = send_IE415(data);
                break;
                default:
                XtraMessageBox.Show(string.Format("{0} ({1})", e.SelectedChoiceActionItem.Caption, e.SelectedChoiceActionItem.Id));
                break;
                }
            }
        }
        /// <summary>
        /// Shows received customs decisions for the selected declaration; only the IE429 choice
        /// produces output.
        /// </summary>
        private void viewCC429i2_CC493I2_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            switch (e.SelectedChoiceActionItem.Id) {
            case "IE429":
            ShowIE429(e);
            break;
            case "IE493":
            break;
            }
        }
        /// <summary>
        /// Follows the same correlation chain as ApplyMessage, in reverse: messages whose CorId is
        /// the declaration's Oid, then replies whose CorId is their DocUuid. It uses the first
        /// CC429I2A reply it finds, and shows nothing if there is none.
        /// </summary>
        private void ShowIE429(SimpleActionExecuteEventArgs e) {
            IObjectSpace obs = Application.CreateObjectSpace(typeof(HRAIS2I2Header));
            HRAIS2I2Header h = (HRAIS2I2Header) obs.GetObject(e.SelectedObjects[0]);
            obs = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            byte[] doc = null;
            foreach (CustomsG2BMessages cgm1 in obs.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", h.Oid))) {
                foreach (CustomsG2BMessages cgm2 in obs.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", cgm1.DocUuid))) {
                    // Once a document is found, each remaining inner loop stops at once, so the
                    // outer loop only runs through the rest of its messages without doing any more
                    // work.
                    if (doc != null)
                        break;
                    if ((cgm2.Type != null) && (cgm2.Type.DocType == "CC429I2A-MSG.HRAIS2")) {
                        doc = cgm2.Message;
                        break;
                    }
                }
            }
            if (doc != null) {
                CC429I2AVisualisation report = new CC429I2AVisualisation();
                report.DataSource = CreateData(doc);
                new ReportPrintTool(report, false).ShowPreview();
            }
        }

        /// <summary>
        /// Wraps the single decoded message in a list because the report's DataSource expects a
        /// collection; the bytes are read as UTF-8.
        /// </summary>
        private List<CC429I2A> CreateData(byte[] data)
        {
            List<CC429I2A> vals = new List<CC429I2A>();
            UTF8Encoding encoding = new UTF8Encoding(false);
            string doc = encoding.GetString(data);
            vals.Add(dser429(doc));
            return vals;
        }

        /// <summary>
        /// Deserializes the message XML into the CC429I2A type used by the report, and any error in
        /// reading it reaches the caller unchanged.
        /// </summary>
        private static CC429I2A dser429(string xml) {
            try {
                var x = new XmlSerializer(typeof(CC429I2A));
                CC429I2A a;
                using (var rdr = GenerateStreamFromString(xml)) {
                    a = (CC429I2A) x.Deserialize(rdr);
                }
                var tmp=a.TechnicalHeader.CorrelationIdentifier;
                return a;
            }
            catch (Exception) {
                throw;
            }
        }
        /// <summary>
        /// The writer is flushed before the position is rewound, so the stream holds all the text
        /// and is read from the start.
        /// </summary>
        private static Stream GenerateStreamFromString(string s) {
            var stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
        /// <summary>
        /// Works out the id of the party for whom the declaration is sent, or an empty string when
        /// none is needed. The result is empty when there is no representative, when the importer's
        /// EORI is in the fixed list, when the declarant's EORI does not start with "HR", or when
        /// the importer is the sending company. Otherwise it is the importer's NatId or EORI, as
        /// its DelegatorIdIsNatId flag chooses.
        /// </summary>
        private static string GetDelegatorId(lit.Module.BusinessObjects.Party Importer, lit.Module.BusinessObjects.Party Declarant, lit.Module.BusinessObjects.Party Representative, OurCompany MessageSender) {
            string[] lstHRAOURCODE1 = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
            string sRetVal = "";
            try {
                if (Representative == null) {
                    sRetVal = "";
                }
                else if (lstHRAOURCODE1.Contains(Importer.EORI.Trim())) {
                    sRetVal = "";
                }
                else if (Declarant.EORI.Substring(0, 2) != "HR") {
                    sRetVal = "";
                }
                else {
                    // For example, an importer whose EORI differs from the company's, with
                    // DelegatorIdIsNatId false, gives its trimmed EORI.
                    if (Importer.EORI != MessageSender.BasicData.EORI) {
                        if (Importer.DelegatorIdIsNatId)
                            sRetVal = Importer.NatId;
                        else
                            sRetVal = Importer.EORI;
                    }
                }
                if (string.IsNullOrEmpty(sRetVal)) {
                    sRetVal = "";
                }
                else {
                    sRetVal = sRetVal.Trim();
                }
                return sRetVal;
            }
            catch (Exception Err) {
                throw new Exception(string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", Err.Message));
            }
        }
        /// <summary>
        /// Rebuilds the header's goods shipment items from all invoice lines: it maps each line to
        /// an item, drops items no line uses, then recomputes mass, description and numbering on
        /// the items left.
        /// </summary>
        private void genItems_Execute(object sender, SimpleActionExecuteEventArgs e) {
            int nogsi=1;
            var hdr = (HRAIS2I2Header)e.CurrentObject;

            var iitem2gsi = new Dictionary<HRAIS2I2InvoiceItem, HRAIS2I2GoodsShipmentItem>();
            // Lines from all invoices are flattened into one sequence, and each line can be added
            // to the map only once.
            foreach (var item in hdr.HRAIS2I2Invoice.SelectMany(x => x.InvoiceLine)) {
                var gsic = new gsicomp(item.CommodityCode, item.TARICAddCode1, item.TARICAddCode2, item.NatAddCode1, item.NatAddCode2, item.QuotaOrderNumber, item.MeursingCode);
                // A line without an item, or one whose codes gsicomp reports as different, gets a
                // new item attached to the header and its goods shipment; otherwise it keeps its
                // current item.
                if (item.GoodsShipmentItem == null || !gsic.IsEqual(item.GoodsShipmentItem)) {
                    HRAIS2I2GoodsShipmentItem gsinew = null;
                    if (gsinew == null) {
                        gsinew = gsic.FillAndReturnGsi(new HRAIS2I2GoodsShipmentItem(hdr.Session));
                        hdr.HRAIS2I2GoodsShipmentItem.Add(gsinew);
                        if (gsinew.GoodsShipment == null) {
                            gsinew.GoodsShipment = hdr.GoodsShipment;
                        }
                        if (gsinew.HRAIS2I2Header == null) {
                            gsinew.HRAIS2I2Header = hdr;
                        }
                    }
                    iitem2gsi.Add(item, gsinew);
                }
                else {
                    iitem2gsi.Add(item, item.GoodsShipmentItem);
                }

            }
            // Pruning only runs when the header has invoices, so a header without invoices keeps
            // the items it already has.
            if (hdr.HRAIS2I2Invoice.Count > 0) {
                // prebrisati preostale gsi
                var usedgsi = iitem2gsi.Select(x => x.Value).Distinct().ToList();
                foreach (var gsi in hdr.HRAIS2I2GoodsShipmentItem.Where(x => !usedgsi.Contains(x)).ToList()) {
                    // Only items that were actually removed from the collection lose their goods
                    // shipment link.
                    if (hdr.HRAIS2I2GoodsShipmentItem.Remove(gsi))
                        gsi.GoodsShipment = null;
                }               
            }
            // The links are written back only after the map is complete, so the pruning above sees
            // the old and new items together.
            foreach (var itemgsi in iitem2gsi) {
                itemgsi.Key.GoodsShipmentItem = itemgsi.Value;
            }
            // resetovati velicinu robe na gsi
            var usedgsinew = iitem2gsi.Select(x => x.Value).Distinct().ToArray();
            // Mass is set to zero before the sum so that running the action again does not add to
            // old totals. For example, two lines of 10 and 5 on one item give 15.
            foreach (var gsi in usedgsinew) {
                gsi.GrossMass = 0;
            };
            foreach (var item in iitem2gsi) {
                item.Value.GrossMass += item.Key.GrossMass;
            }
            // assign description
            var descs = new Dictionary<HRAIS2I2GoodsShipmentItem, List<string>>();
            // Trimmed line descriptions are collected per item without repeats and joined with ",
            // ", so "Bolts", "Nuts", "Bolts " become "Bolts, Nuts".
            foreach (var item in iitem2gsi) {
                if (!descs.ContainsKey(item.Value))
                    descs.Add(item.Value, new List<string>());
                var desc = item.Key.Description.Trim();
                if (!descs[item.Value].Contains(desc))
                    descs[item.Value].Add(desc);
            }
            foreach (var item in descs) {
                item.Key.DescriptionOfGoods = string.Join(", ", item.Value);
            }
            nogsi = 1;
            foreach (var gsi in hdr.HRAIS2I2GoodsShipmentItem) {
                // Items are numbered from 1 in collection order, right-aligned to width 3: 1
                // becomes "  1", 12 becomes " 12", and 1000 keeps all four digits.
                gsi.DeclarationGoodsItemNumber = string.Format("{0,3}", nogsi);
                ++nogsi;
            }
            // Each item is saved; the header itself is not saved here.
            foreach (var gsi in hdr.HRAIS2I2GoodsShipmentItem) {
                gsi.Save();
            }

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four actions and their choice items and adds them to the controller. Send
        /// needs exactly one selected declaration with a non-empty Declarant and asks for
        /// confirmation, Receive works on the list view, and the item rebuild runs in the detail
        /// view.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ChoiceActionItem choiceActionItem1 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem2 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem3 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem4 = new ChoiceActionItem();
            ChoiceActionItem choiceActionItem5 = new ChoiceActionItem();
            this.send = new SingleChoiceAction(this.components);
            this.recv = new SingleChoiceAction(this.components);
            this.genItemsI2 = new SimpleAction(this.components);
            this.viewCC429I2_CC493I2 = new SingleChoiceAction(this.components);
            // 
            // send
            // 
            this.send.Caption = "Send";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Are you Sure ?";
            this.send.Id = "sendHRAIS2I2msg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem1.Caption = "IE415 - Customs Declaration ";
            choiceActionItem1.Id = "IE415";
            choiceActionItem1.ImageName = "G2B_IE415_send-mail_plane";
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.send.Items.Add(choiceActionItem1);
            this.send.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(HRAIS2I2Header);
            this.send.TargetViewType = ViewType.ListView;
            this.send.ToolTip = "Send data to  Customs Administration";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new SingleChoiceActionExecuteEventHandler(this.send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Receive";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Are you Sure ?";
            this.recv.Id = "recvHRAIS2I2msg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem2.Caption = "for Selected";
            choiceActionItem2.Id = "RECV_SEL";
            choiceActionItem2.ImageName = null;
            choiceActionItem2.Shortcut = null;
            choiceActionItem2.ToolTip = null;
            choiceActionItem3.Caption = "for All";
            choiceActionItem3.Id = "RECV_ALL";
            choiceActionItem3.ImageName = null;
            choiceActionItem3.Shortcut = null;
            choiceActionItem3.ToolTip = null;
            this.recv.Items.Add(choiceActionItem2);
            this.recv.Items.Add(choiceActionItem3);
            this.recv.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.recv.TargetObjectType = typeof(HRAIS2I2Header);
            this.recv.TargetViewType = ViewType.ListView;
            this.recv.ToolTip = "Receive data from  Customs Administration";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new SingleChoiceActionExecuteEventHandler(this.recv_Execute);
            // 
            // genItemsI2
            // 
            this.genItemsI2.Caption = "Create/Refresh Items";
            this.genItemsI2.Category = "Processing";
            this.genItemsI2.ConfirmationMessage = null;
            this.genItemsI2.Id = "genItemsI2";
            this.genItemsI2.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.genItemsI2.TargetObjectType = typeof(HRAIS2I2Header);
            this.genItemsI2.TargetViewType = ViewType.DetailView;
            this.genItemsI2.ToolTip = "Create or refresh GoodsShipment and  GoodsShipmentItems";
            this.genItemsI2.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.genItemsI2.Execute += new SimpleActionExecuteEventHandler(this.genItems_Execute);
            // 
            // viewCC429I2_CC493I2
            // 
            this.viewCC429I2_CC493I2.Caption = "IE429/IE493";
            this.viewCC429I2_CC493I2.Category = "G2B";
            this.viewCC429I2_CC493I2.ConfirmationMessage = null;
            this.viewCC429I2_CC493I2.Id = "viewCC429I2_CC493I2";
            this.viewCC429I2_CC493I2.ImageName = "eye";
            choiceActionItem4.Caption = "ie429";
            choiceActionItem4.Id = "IE429";
            choiceActionItem4.ImageName = null;
            choiceActionItem4.Shortcut = null;
            choiceActionItem4.ToolTip = null;
            choiceActionItem5.Caption = "ie493";
            choiceActionItem5.Id = "IE493";
            choiceActionItem5.ImageName = null;
            choiceActionItem5.Shortcut = null;
            choiceActionItem5.ToolTip = null;
            this.viewCC429I2_CC493I2.Items.Add(choiceActionItem4);
            this.viewCC429I2_CC493I2.Items.Add(choiceActionItem5);
            this.viewCC429I2_CC493I2.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            this.viewCC429I2_CC493I2.PaintStyle = ActionItemPaintStyle.Caption;
            this.viewCC429I2_CC493I2.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.viewCC429I2_CC493I2.TargetObjectType = typeof(HRAIS2I2Header);
            this.viewCC429I2_CC493I2.TargetViewType = ViewType.ListView;
            this.viewCC429I2_CC493I2.ToolTip = null;
            this.viewCC429I2_CC493I2.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.viewCC429I2_CC493I2.Execute += new SingleChoiceActionExecuteEventHandler(this.viewCC429i2_CC493I2_Execute);
            // 
            // WinHRAIS2I2Controller
            // 
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);
            this.Actions.Add(this.genItemsI2);
            this.Actions.Add(this.viewCC429I2_CC493I2);
        }

        /// <summary>
        /// Holds the tariff and additional codes of one invoice line, which decide whether the line
        /// can keep its current goods shipment item and how a new item is filled.
        /// </summary>
        private struct gsicomp {
            private lit.Module.BusinessObjects.Country ctyorig;
            private lit.Module.BusinessObjects.Country ctypreforig;
            private TARICGoodsNomenclature gdnomecode;
            private string QuotaOrderNumber;
            private string MeursingCode;
            private RDNationalAdditionalCode NatAddCode1;
            private RDNationalAdditionalCode NatAddCode2;
            private TARICAdditionalCode TARICAddCode1;
            private TARICAdditionalCode TARICAddCode2;
            public gsicomp(TARICGoodsNomenclature gdnomecode) {
                this.ctyorig = null;
                this.ctypreforig = null;
                this.gdnomecode = gdnomecode;
                this.TARICAddCode1 = null;
                this.TARICAddCode2 = null;
                this.NatAddCode1 = null;
                this.NatAddCode2 = null;
                this.QuotaOrderNumber = null;
                this.MeursingCode = null;
            }
            /// <summary>
            /// Calls the one-argument constructor first, then sets every field again, so all fields
            /// have their value before the struct is used.
            /// </summary>
            public gsicomp(TARICGoodsNomenclature gdnomecode, TARICAdditionalCode tARICAddCode1, TARICAdditionalCode tARICAddCode2, RDNationalAdditionalCode natAddCode1, RDNationalAdditionalCode natAddCode2, string quotaOrderNumber, string meursingCode)
                : this(gdnomecode) {
                this.ctyorig = null;
                this.ctypreforig = null;
                this.gdnomecode = gdnomecode;
                this.TARICAddCode1 = tARICAddCode1;
                this.TARICAddCode2 = tARICAddCode2;
                this.NatAddCode1 = natAddCode1;
                this.NatAddCode2 = natAddCode2;
                this.QuotaOrderNumber = quotaOrderNumber;
                this.MeursingCode = meursingCode;
            }
            public bool IsEqual(HRAIS2I2GoodsShipmentItem gsi) {
                return true;
            }
            public HRAIS2I2GoodsShipmentItem FillAndReturnGsi(HRAIS2I2GoodsShipmentItem gsi) {
                return gsi;
            }
        }
    }
}
