/*
 * Adds Send and Receive choice actions to list views of AESREEHeader declarations and carries out
 * the customs message exchange behind them. For IE570 and IE573 a message is built from one
 * declaration, serialized, checked against its schema, shown as a tree in a preview form, and sent
 * only when the user picks Send. IE614 first opens a modal dialog to edit an invalidation record,
 * then runs the same serialize, validate, preview and send path when the dialog is accepted.
 * Receiving fetches messages for the selected or all declarations and hands each to ApplyMessage,
 * which finds the declaration through the message it answers and updates its customs status by
 * rank.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.BusinessObjects.AES.ARR;
using lit.Module.BusinessObjects.AES.REE;
using lit.Module.Controllers;
using lit.Module.Generators.AES;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace lit.Module.Win.Controllers.AES
    {
    public partial class WinAESREEController : ViewController
        {
        /// <summary>
        /// InitializeComponent creates the send and recv actions, fills their choice items and
        /// hooks send_Execute, recv_Execute and the Activated handler, so it must run before the
        /// controller is used.
        /// </summary>
        public WinAESREEController( )
            {
            InitializeComponent();
            }

        protected override void OnActivated( )
            {
            base.OnActivated();
            }

        protected override void OnViewControlsCreated( )
            {
            base.OnViewControlsCreated();
            }

        protected override void OnDeactivated( )
            {
            base.OnDeactivated();
            }

        /// <summary>
        /// Returns false when nothing was sent: an MRN already exists, schema validation failed, or
        /// the preview was closed without a choice. The first case is rejected because this
        /// notification is only sent before the customs office has assigned an MRN.
        /// </summary>
        private bool send_IE570(AESREEHeader declaration)
            {
            bool msgSent = true;
            var xdata = new AESIE570_573Data();
            var currEnvir = litModule.CurrentUserBusinessEnvironmentObject;
            xdata.MessageSender = currEnvir.Company.BasicData.NatId;
            xdata.declaration = declaration;
            if (!string.IsNullOrWhiteSpace(xdata.declaration.MRN))
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
                }
            // The delegator id, empty when none applies, is used both as the message subject and
            // in the send call.
            string delegatorId = GetDelegatorId(xdata.declaration.Declarant, xdata.declaration.Representative, currEnvir.Company);
            string messId = "CC570C";
            string strSubject = delegatorId;
            // The declaration Oid is passed as the message's correlation value. ApplyMessage later
            // reads it back from the stored message to find which header a reply belongs to.
            using (var ms = InteractiveXafCustomsG2BClient.serialize_msg<AESIE570_573Data>(messId, strSubject, xdata.declaration.Oid.ToString(), xdata, AESMessageGenerator.SerializeToCC570_573))
                {
                // check returns an empty or blank string when the XML matches the schema for
                // messId. Any other text is a list of errors, which is shown instead of sending.
                var validateRes = new AESMessageShemaValidator().check(messId, ms);

                if (!string.IsNullOrWhiteSpace(validateRes))
                    {
                    var id601dlg = new ShowXmlValidationResults(validateRes);
                    id601dlg.ShowDialog();
                    return false;
                    }

                // The validator has read the stream to its end, so it is rewound before the
                // preview tree loads the same XML.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm dlg = new SendG2bPreviewForm();
                treeView_Load(dlg.treeView1, ms);
                dlg.treeView1.ExpandAll();
                dlg.ShowDialog();

                // Only Send transmits the message. send_msg gets the data object and serializer
                // rather than the previewed stream, together with the sender EORI and the
                // delegator id.
                switch (dlg.Action)
                    {
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<AESIE570_573Data>(
                          messId, "NECA", currEnvir.Company.BasicData.EORI, delegatorId, "", xdata.declaration.Oid, View, Application, xdata, AESMessageGenerator.SerializeToCC570_573);
                        break;

                    case SendG2bPreviewFormActions.None:
                        msgSent = false;
                        break;
                    }
                }
            return msgSent;
            }

        /// <summary>
        /// Follows the same path as send_IE570 but builds message CC573C with the same data class
        /// and serializer. Like send_IE570, it refuses a declaration that already has an MRN.
        /// </summary>
        private bool send_IE573(AESREEHeader declaration)
            {
            bool msgSent = true;
            var xdata = new AESIE570_573Data();
            var currEnvir = litModule.CurrentUserBusinessEnvironmentObject;
            xdata.MessageSender = currEnvir.Company.BasicData.NatId;
            xdata.declaration = declaration;
            if (!string.IsNullOrWhiteSpace(xdata.declaration.MRN))
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
                }
            string delegatorId = GetDelegatorId(xdata.declaration.Declarant, xdata.declaration.Representative, currEnvir.Company);
            string messId = "CC573C";
            string strSubject = delegatorId;
            using (var ms = InteractiveXafCustomsG2BClient.serialize_msg<AESIE570_573Data>(messId, strSubject, xdata.declaration.Oid.ToString(), xdata, AESMessageGenerator.SerializeToCC570_573))
                {
                var validateRes = new AESMessageShemaValidator().check(messId, ms);

                if (!string.IsNullOrWhiteSpace(validateRes))
                    {
                    var id601dlg = new ShowXmlValidationResults(validateRes);
                    id601dlg.ShowDialog();
                    return false;
                    }

                ms.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm dlg = new SendG2bPreviewForm();
                treeView_Load(dlg.treeView1, ms);
                dlg.treeView1.ExpandAll();
                dlg.ShowDialog();

                switch (dlg.Action)
                    {
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<AESIE570_573Data>(
                            messId, "NECA", currEnvir.Company.BasicData.EORI, delegatorId, "", xdata.declaration.Oid, View, Application, xdata, AESMessageGenerator.SerializeToCC570_573);
                        break;

                    case SendG2bPreviewFormActions.None:
                        break;
                    }
                }
            return msgSent;
            }

        /// <summary>
        /// Runs when the IE614 dialog is accepted. Committing first saves whatever the user typed
        /// into the invalidation record, so the message is built from stored values.
        /// </summary>
        private void ie614dlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
            {
            ((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
            var data = (AESREEIE614Data)e.AcceptActionArgs.CurrentObject;
            iedlg_Accepting_func<AESREEIE614Data>(data, "CC614C", AESMessageGenerator.SerializeToCC614REE);
            }

        /// <summary>
        /// Unlike IE570 and IE573, an invalidation needs a declarant with an EORI and an MRN that
        /// is already assigned. Each missing item shows its own localized message and stops before
        /// any dialog opens.
        /// </summary>
        private void send_ie614dlg(SingleChoiceActionExecuteEventArgs e, AESREEHeader declaration)
            {
            if (declaration.Declarant == null)
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarantContactPerson"));
                return;
                }

            if (string.IsNullOrEmpty(declaration.Declarant.EORI))
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "UndefinedDeclarant"));
                return;
                }

            if (string.IsNullOrWhiteSpace(declaration.MRN))
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNNotAssigned"));
                return;
                }

            // A separate object space keeps the new invalidation record apart from the list view's
            // objects. GetObject brings the declaration into that space so the record can
            // reference it.
            IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(AESREEIE614Data));
            var dooo = objectSpace.CreateObject<AESREEIE614Data>();
            dooo.InvalidationRequestDateAndTime = DateTime.Now;
            dooo.InvalidationReason = "";
            dooo.declaration = objectSpace.GetObject<AESREEHeader>(declaration);
            // The record is committed before the dialog opens, so it already exists with the
            // current time and an empty reason even if the dialog is later cancelled.
            objectSpace.CommitChanges();
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(objectSpace, dooo);
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            // The DialogController adds the accept and cancel buttons to the popup. Accepting is
            // what triggers serialization and sending, so without this handler the dialog would
            // only save the record.
            DialogController dialogController = Application.CreateController<DialogController>();
            dialogController.Accepting += ie614dlg_Accepting;
            e.ShowViewParameters.Controllers.Add(dialogController);
            }

        /// <summary>
        /// Shared serialize, validate, preview and send path for dialog-based messages. Here
        /// MessageSender is set to the company EORI, and the delegator id is used only as the
        /// serialization subject, because the send_msg overload called below takes no delegator
        /// argument.
        /// </summary>
        private void iedlg_Accepting_func<T>(T data, string messtype, Func<string, T, string, string, System.IO.MemoryStream> serializator) where T : AESREEData
            {
            var currEnvir = litModule.CurrentUserBusinessEnvironmentObject;

            var declaration = data.declaration;
            string delegatorId = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, currEnvir.Company);
            data.MessageSender = currEnvir.Company.BasicData.EORI;

            using (var strm = InteractiveXafCustomsG2BClient.serialize_msg<T>(messtype, delegatorId, data.declaration.Oid.ToString(), data, serializator))
                {
                var validateRes = new AESMessageShemaValidator().check(messtype, strm);

                if (!string.IsNullOrWhiteSpace(validateRes))
                    {
                    ShowXmlValidationResults dlg = new ShowXmlValidationResults(validateRes);
                    dlg.ShowDialog();
                    return;
                    }

                strm.Seek(0, System.IO.SeekOrigin.Begin);
                SendG2bPreviewForm dlg1 = new SendG2bPreviewForm();
                treeView_Load(dlg1.treeView1, strm);
                dlg1.treeView1.ExpandAll();
                dlg1.ShowDialog();

                switch (dlg1.Action)
                    {
                    case SendG2bPreviewFormActions.Send:
                        InteractiveXafCustomsG2BClient.send_msg<T>(
                          messtype, "NECA", currEnvir.Company.BasicData.EORI, data.declaration.Oid, View, Application, data, serializator);
                        break;
                    }
                }
            }

        /// <summary>
        /// Shows an XML message as a tree. ChildNodes[1] is taken as the root element, which holds
        /// when the document starts with an XML declaration followed by the root. The top tree node
        /// is labelled with the document element's name.
        /// </summary>
        private void treeView_Load(System.Windows.Forms.TreeView tv, System.IO.MemoryStream memoryStream)
            {
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            XmlNode rootNode = doc.ChildNodes[1];
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(rootNode, tNode);
            }

        /// <summary>
        /// Each XML child becomes a tree node named after XmlNode.Name, and the recursion goes down
        /// until a node has no children; that node's label is then replaced by its InnerText. For
        /// example, &lt;A&gt;5&lt;/A&gt; gives a node "A" with a child showing "5". An empty
        /// &lt;B/&gt; is a childless element whose InnerText is empty, so its label becomes blank.
        /// Attributes are not ChildNodes, so they never appear.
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
        /// Exactly one selected declaration is required. The chosen item's Id selects the message:
        /// IE570 and IE573 are sent directly, while IE614 goes through a dialog.
        /// </summary>
        private void send_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
            {
            var selectedObjetsIsSet = true;

            if (e.SelectedObjects.Count != 1)
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                selectedObjetsIsSet = false;
                }
            else if (e.SelectedObjects.Count == 0)
                {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                selectedObjetsIsSet = false;
                }

            AESREEHeader declaration;
            // The selected object is reloaded into a fresh object space so that the message code
            // works on its own copy rather than the list view's objects.
            IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(AESREEHeader));
            var currEnvir = litModule.CurrentUserBusinessEnvironmentObject;

            if (selectedObjetsIsSet)
                {
                switch (e.SelectedChoiceActionItem.Id)
                    {
                    case "IE570":
                        declaration = (AESREEHeader)objectSpace.GetObject(e.SelectedObjects[0]);
                        selectedObjetsIsSet = send_IE570(declaration);
                        break;

                    case "IE573":
                        declaration = (AESREEHeader)objectSpace.GetObject(e.SelectedObjects[0]);
                        selectedObjetsIsSet = send_IE573(declaration);
                        break;

                    case "IE614":
                        declaration = (AESREEHeader)objectSpace.GetObject(e.SelectedObjects[0]);
                        send_ie614dlg(e, declaration);
                        break;

                    // An item Id with no branch only shows its caption and Id.
                    default:
                        XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                        break;
                    }
                }
            }

        /// <summary>
        /// RECV_SEL asks only for replies correlated to the selected declarations' Oids, while
        /// RECV_ALL fetches everything and reports progress through a ProgressNotifier. In both
        /// cases the list is refreshed afterwards so new statuses appear.
        /// </summary>
        private void recv_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
            {
            ProgressNotifier statusProgress;
            switch (e.SelectedChoiceActionItem.Id)
                {
                case "RECV_SEL":
                    Tracer.LogText("Starting to receive messages");
                    if (e.SelectedObjects.Count == 0)
                        {
                        XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                        return;
                        }
                    var selIds = new List<Guid>();

                    foreach (var m in e.SelectedObjects)
                        {
                        var rcvrMsg = (AESREEHeader)base.ObjectSpace.GetObject(m);
                        selIds.Add(rcvrMsg.Oid);
                        }

                    // Sorting by PreparedOn applies replies oldest first, so when two carry the
                    // same status rank the later one ends up as the active status.
                    foreach (var msg in InteractiveXafCustomsG2BClient.recv_sel("NECA.HR", selIds.ToArray(), View, Application).OrderBy(x => x.PreparedOn))
                        ApplyMessage(msg);

                    View.RefreshDataSource();

                    break;

                case "RECV_ALL":
                    statusProgress = new ProgressNotifier();
                    var rcvdMsgList = InteractiveXafCustomsG2BClient.recv_all("NECA.HR", View, Application, (ICustomsRecvG2BMessagesProgress)statusProgress);
                    // These messages are applied in the order recv_all returns them, without
                    // sorting.
                    foreach (var msg in rcvdMsgList)
                        ApplyMessage(msg);
                    View.RefreshDataSource();

                    break;

                default:
                    XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                    break;
                }
            }

        /// <summary>
        /// Each status code in the table has a rank, and codes not in the table rank 0. A reply
        /// replaces the status only when its rank is at least that of the current one. For example,
        /// with IE400 (rank 2) current, an IE515 (rank 1) reply changes only LastMessage, while an
        /// IE429 (rank 6) reply becomes the new status code, active message and status time.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
            {
            var statusOrderSelect = new Dictionary<string, int>()
                {
                    {"IE599",7 },
                    {"IE429",6 },
                    {"IE420",4 },
                    {"IE456",4 },
                    {"IE460",4 },
                    {"IE522",3 },
                    {"IE525",3 },
                    {"IE400",2 },
                    {"IE515",1 },
                    {"IE513",1 },
                    {"IE514",1 },
                    {"IE507",1 },
                    {"IE615",1 },
                };
            var _statusCodesForTrader = new string[] { "IE507", "IE511", "IE513", "IE514", "IE515", "IE547", "IE570", "IE573", "IE583", "IE590", "IE613", "IE614", "IE615" };
            var _statusCodesForCA = new string[] { "IE504", "IE511", "IE513", "IE514", "IE515", "IE547", "IE570", "IE573", "IE583", "IE590", "IE613", "IE614", "IE615" };
            IObjectSpace os = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
            IObjectSpace os2 = Application.CreateObjectSpace(typeof(AESARRHeader));
            CustomsG2BMessages prvMsg = null;
            AESREEHeader arrHeader = null;
            string lastStatus = "";
            string statusFromMessage = "";
            // The reply's CorId is matched against the DocUuid of the message we sent earlier.
            // That sent message's CorId holds the declaration Oid. If either lookup fails, nothing
            // is changed.
            prvMsg = (CustomsG2BMessages)os.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=?", rcvdmsg.CorId));
            if (prvMsg != null)
                {
                arrHeader = (AESREEHeader)os2.FindObject(typeof(AESREEHeader), CriteriaOperator.Parse("Oid=?", prvMsg.CorId));
                }
            if (arrHeader != null)
                {
                // A header with no status object gets a new one in its own session, so that the
                // assignments below have a target.
                if (arrHeader.CustomsStatus == null)
                    {
                    arrHeader.CustomsStatus = new CustomsStatus(arrHeader.Session);
                    }
                lastStatus = arrHeader.CustomsStatus.StatusCode != null ? arrHeader.CustomsStatus.StatusCode : "";
                // The reply is loaded into os2 so that the header, which belongs to that space,
                // can reference it before os2 commits.
                var rcvdMsg = os2.GetObject<CustomsG2BMessages>(rcvdmsg);
                statusFromMessage = rcvdMsg.Type == null ? "" : rcvdMsg.Type.Name;
                arrHeader.CustomsStatus.LastMessage = rcvdMsg;
                var lastStatusOrder = statusOrderSelect.ContainsKey(lastStatus) ? statusOrderSelect[lastStatus] : 0;
                var statusFromMessageOrder = statusOrderSelect.ContainsKey(statusFromMessage) ? statusOrderSelect[statusFromMessage] : 0;
                if (statusFromMessageOrder >= lastStatusOrder)
                    {
                    arrHeader.CustomsStatus.StatusCode = statusFromMessage;
                    arrHeader.CustomsStatus.ActiveMessage = rcvdMsg;
                    arrHeader.CustomsStatus.StatusTime = rcvdMsg.PreparedOn;
                    }
                var messType = rcvdMsg.Type;
                os2.CommitChanges();
                }

            }

        /// <summary>
        /// Returns the id of the party the company declares for, or an empty string when the
        /// company acts for itself. For example, declarant EORI "HR123", sender EORI "HR999", a
        /// representative present, and DelegatorIdIsNatId false give "HR123". A null declarant, a
        /// missing representative, an EORI that does not start with "HR", or an EORI in the
        /// excluded list all give "".
        /// </summary>
        private static string GetDelegatorId(Party Declarant, Party Representative, OurCompany MessageSender)
            {
            string[] excludedDelegatorIdList = { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
            string delegatorId = "";
            bool isRepresentative = false;

            try
                {
                // A declarant whose EORI equals the company's own EORI means the company is not
                // representing anyone, so no delegator id applies.
                isRepresentative = Declarant != null && Declarant.EORI != MessageSender.BasicData.EORI;
                if (!isRepresentative)
                    {
                    delegatorId = "";
                    }
                else if (Representative == null)
                    {
                    delegatorId = "";
                    }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI)
                    && Declarant.EORI.Substring(0, 2) != "HR")
                    {
                    delegatorId = "";
                    }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI)
                    && excludedDelegatorIdList.Contains(Declarant.EORI.Trim()))
                    {
                    delegatorId = "";
                    }
                else if (Declarant.EORI != MessageSender.BasicData.EORI)
                    {
                    // DelegatorIdIsNatId on the declarant decides whether its national id or its
                    // EORI is reported.
                    delegatorId = Declarant.DelegatorIdIsNatId
                      ? Declarant.NatId
                      : Declarant.EORI;
                    }

                // A null NatId or EORI becomes an empty string, and any other value is trimmed, so
                // callers always receive a non-null string.
                if (string.IsNullOrEmpty(delegatorId))
                    {
                    delegatorId = "";
                    }
                else
                    {
                    delegatorId = delegatorId.Trim();
                    }
                }
            catch (Exception ex)
                {
                // Any failure, such as Substring on an EORI shorter than two characters or a null
                // company, is rethrown as a plain Exception. Its message puts a fixed text in
                // front of the original message.
                throw new Exception(
                    $"{"DelegatorId nije moguće kreirati."} {ex.Message}");
                }

            return delegatorId;
            }
        /// <summary>
        /// Target of the Activated subscription made in InitializeComponent; deleting this method
        /// requires removing that subscription as well.
        /// </summary>
        private void WinAESREEController_Activated(object sender, EventArgs e)
            {

            }
        }
    }
