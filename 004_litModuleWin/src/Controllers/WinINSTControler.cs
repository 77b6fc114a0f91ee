/*
 * Adds three actions for Intrastat declarations in list views. The first runs a modal wizard and,
 * if the wizard ends in its finish mode, builds a new declaration for the chosen period, flow of
 * goods and party, then opens it for editing. The second serializes one selected declaration as an
 * IR002A message, checks it, shows it as a tree and sends it only if the user confirms. The third
 * fetches customs replies, either for the selected declarations or for all, and uses each reply to
 * update its declaration's customs status. Declarations are matched to replies through the
 * outgoing message that the reply correlates to.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using lit.Module.Controllers;
using lit.Module.Generators.INST;
using lit.Module.Processors;
using lit.Module.Win.Forms;
using lit.Module.Win.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;


namespace lit.Module.Win.Controllers
{
    public class WinINSTControler : IntrastatDetailViewExtraActions
    {
        /// <summary>
        /// Container that owns the three actions created in InitializeComponent; Dispose releases
        /// it.
        /// </summary>
        private IContainer components;

        private SimpleAction IntrastatGenerateFormWin;
        private SingleChoiceAction send;
        private SingleChoiceAction recv;


        public WinINSTControler()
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
        /// The wizard and this method share one WizardData instance: defaults are written before
        /// the modal dialog, and results such as finishexitmode and oid are read from it after
        /// ShowDialog returns.
        /// </summary>
        private void IntrastatGenerateForm1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IntrastatGenerateWizard form = new IntrastatGenerateWizard();
            // The view's object space must be an XPObjectSpace, because its session's data layer
            // is handed to the wizard; with any other kind, os is null and the next line throws.
            XPObjectSpace os = View.ObjectSpace as XPObjectSpace;
            form.Dal = os.Session.DataLayer;
            WizardData data = new WizardData();

            // The default period is the previous month, with month and year both taken from the
            // same shifted date; run in January, this gives December of the year before.
            data.reportingMonth = DateTime.Now.AddMonths(-1).Month.ToString();
            data.reportingYear = DateTime.Now.AddMonths(-1).Year.ToString();
            data.flowofgoods = "1";

            data.PSI = null;

            form.data = data;
            form.reportingMonth.Text = data.reportingMonth;
            form.reportingYear.Text = data.reportingYear;
            form.flowofgoods.EditValue = data.flowofgoods;

            form.ShowDialog();
            if (data.finishexitmode)
            {
                try
                {
                    // A separate object space holds the new declaration, so nothing is committed
                    // here; the detail view opened below works in that same space.
                    IObjectSpace os1 = Application.CreateObjectSpace();
                    Intrastat newINST = os1.CreateObject<Intrastat>();

                    // int.Parse and Guid.Parse throw on values that are not numeric or not a GUID,
                    // and data.oid must hold a string for the cast; any such exception is rethrown
                    // by the catch below.
                    newINST.ReferencePeriodYear = int.Parse(data.reportingYear);
                    newINST.ReferencePeriodMonth = int.Parse(data.reportingMonth);
                    newINST.LookupFlowOfGoods = os1.FindObject<IntrastatFlowOfGoods>(CriteriaOperator.Parse("Code=?", data.flowofgoods));

                    newINST.PSI = os1.FindObject<Party>(CriteriaOperator.Parse("oid=?", Guid.Parse((string)data.oid)));

                    var env = litModule.CurrentUserBusinessEnvironmentObject;

                    // The two VATID checks only write to the trace log and do not stop the
                    // declaration from being created.
                    if (String.IsNullOrEmpty(newINST?.PSI?.VATID))
                    {
                        Tracer.LogError(" obj.PSI.VATID is null ");
                    }

                    if (String.IsNullOrEmpty(env?.Company?.BasicData?.VATID))
                    {
                        Tracer.LogError(" env?.Company?.BasicData?.VATID is null ");
                    }

                    // Null VATIDs count as empty strings, so a missing party VATID and a missing
                    // company VATID are treated as equal and no Declarant is set. When they
                    // differ, the company's basic data is brought into os1, so the reference
                    // belongs to the new declaration's object space.
                    if ((newINST?.PSI?.VATID ?? "") != (env?.Company?.BasicData?.VATID ?? ""))
                    {
                        newINST.Declarant = os1.GetObject(env.Company.BasicData);
                    }

                    newINST.Reportdate = DateTime.Now;
                    // Recreate runs after the period, flow, party, report date and report type
                    // (code "I") have all been assigned.
                    newINST.ReportType = os1.FindObject<IntrastatReportType>(new BinaryOperator("Code", "I"));

                    newINST.Recreate();

                    ShowViewParameters svp = new ShowViewParameters();
                    // The new declaration opens in edit mode through ShowViewStrategy with an
                    // empty ShowViewSource.
                    DetailView NewObjectDetailView = Application.CreateDetailView(os1, newINST);
                    NewObjectDetailView.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;

                    svp.CreatedView = NewObjectDetailView;
                    Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }


        }

        /// <summary>
        /// If none or more than one object is selected, a localized message is shown and nothing is
        /// sent. A choice item other than IR002 only shows its caption and id.
        /// </summary>
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            Boolean doSend = true;

            if (e.SelectedObjects.Count == 0)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                doSend = false;
            }
            else if (e.SelectedObjects.Count != 1)
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "ActionIsAlowedOnlyForOneObject"));
                doSend = false;
            }
            // The selected declaration is re-fetched with GetObject into this new object space
            // before it is serialized.
            IObjectSpace os = Application.CreateObjectSpace(typeof(HRAIS2H1H5Header));

            if (doSend)
            {
                if (e.SelectedChoiceActionItem.Id == "IR002")
                {
                    IR002Data data = new IR002Data();

                    var env = litModule.CurrentUserBusinessEnvironmentObject;
                    // The message sender comes from the company's NatId; env, Company and
                    // BasicData are dereferenced without null checks.
                    data.MessageSender = env.Company.BasicData.NatId;
                    data.declaration = (Intrastat)os.GetObject(e.SelectedObjects[0]);


                    doSend = send_IR002(data);
                }
                else
                {
                    XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                }
            }



        }

        /// <summary>
        /// Returns false when a registration number is already present or when checking the message
        /// produces errors. Otherwise it returns true, even if the user closes the preview without
        /// sending.
        /// </summary>
        private bool send_IR002(IR002Data data)
        {
            if (!string.IsNullOrWhiteSpace(data.declaration?.Registration?.RegistrationNumber))
            {
                XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MRNAssigned"));
                return false;
            }
            
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            var x = "";
            // The message is serialized into a MemoryStream keyed by the declaration's Oid; the
            // using block disposes it after preview and send.
            using (var memstr = InteractiveXafCustomsG2BClient.serialize_msg<IR002Data>("IR002A", x, data.declaration.Oid.ToString(), data, INSTMessageGenerator.SerializeToIR002))
            {
                // A non-empty result is treated as a list of errors: they are shown in a dialog
                // and sending stops.
                var msgErr = new INSTMessageShemaValidator().check("IR002A", memstr);
                if (!String.IsNullOrWhiteSpace(msgErr))
                {
                    ShowXmlValidationResults f1 = new ShowXmlValidationResults(msgErr);
                    f1.ShowDialog();

                    return false;
                }

                // The stream is rewound because checking it may have moved its position, and
                // XmlDocument.Load reads from the current position.
                memstr.Seek(0, System.IO.SeekOrigin.Begin);
                var f2 = new SendG2bPreviewForm();
                this.treeView_Load(f2.treeView1, memstr);
                f2.treeView1.ExpandAll();
                f2.ShowDialog();
                // Only the Send choice in the preview transmits. send_msg gets the data and the
                // serializer again, not the previewed stream, and addresses the message with the
                // company's EORI.
                switch (f2.Action)
                {
                    case SendG2bPreviewFormActions.Send:
                        {
                            InteractiveXafCustomsG2BClient.send_msg<IR002Data>("IR002A", "ISA", env.Company.BasicData.EORI, data.declaration.Oid, this.View, this.Application, data, INSTMessageGenerator.SerializeToIR002);
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Expects the document's second top-level node to be the root element, as when an XML
        /// declaration comes first. The tree's root node takes the root element's name, and that
        /// element's children are added beneath it.
        /// </summary>
        private void treeView_Load(System.Windows.Forms.TreeView tv, System.IO.MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);

            // Refer to the parent node.
            XmlNode xParentNode = doc.ChildNodes[1];

            // Add the root node. 
            tv.Nodes.Clear();
            tv.Nodes.Add(new System.Windows.Forms.TreeNode(doc.DocumentElement.Name));

            // Refer to the newly created root node. 
            System.Windows.Forms.TreeNode tNode;
            tNode = tv.Nodes[0];
            // Go recursively through all child nodes.
            AddNode(xParentNode, tNode);
        }

        /// <summary>
        /// Each child node becomes a tree node labelled with its name, and a node with no children
        /// takes its InnerText as its label. For example, &lt;A&gt;5&lt;/A&gt; gives a node "A"
        /// holding a "#text" node relabelled "5". An empty &lt;B/&gt; ends up with an empty label,
        /// and attributes are not shown, since they are not child nodes.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, System.Windows.Forms.TreeNode inTreeNode)
        {
            // Loop through the XML nodes until the leaf is reached.
            // Add the nodes to the TreeView during the looping process.
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList;
                System.Windows.Forms.TreeNode tNode;
                nodeList = inXmlNode.ChildNodes;
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new System.Windows.Forms.TreeNode(xNode.Name));
                    // Indexing with i works because inTreeNode has no children before this loop,
                    // so position i is the node just added.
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
        /// RECV_SEL sends the Oids of the selected declarations and applies the replies oldest
        /// first by PreparedOn, so later replies are applied last. RECV_ALL applies replies in the
        /// order returned. Both refresh the list afterwards.
        /// </summary>
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            switch (e.SelectedChoiceActionItem.Id)
            {
                case "RECV_SEL":
                    {
                        Tracer.LogText("Starting to receive messages");
                        var x1 = new List<Guid>();

                        if (e.SelectedObjects.Count == 0)
                        {
                            XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoSelectedObject"));
                            return;
                        }

                        foreach (var so in e.SelectedObjects)
                        {
                            // Each selection is resolved in the controller's object space so its
                            // Oid and LRN can be read and logged.
                            var obj = (Intrastat)this.ObjectSpace.GetObject(so);
                            x1.Add(obj.Oid);
                            Tracer.LogText($"LRN: {obj.LRN}");
                        }
                        var recv = InteractiveXafCustomsG2BClient.recv_sel("ISA.HR", x1.ToArray(), this.View, this.Application);


                        foreach (var x in recv.OrderBy(x => x.PreparedOn))
                        {
                            ApplyMessage(x);
                        }
                        this.View.RefreshDataSource();
                    }
                    break;
                case "RECV_ALL":
                    {
                        var ProgressNotifier = new ProgressNotifier();

                        var recv = InteractiveXafCustomsG2BClient.recv_all("ISA.HR", this.View, this.Application, ProgressNotifier);


                        foreach (var x in recv)
                        {
                            ApplyMessage(x);
                        }
                        this.View.RefreshDataSource();
                    }
                    break;
                default:
                    {
                        XtraMessageBox.Show($"{e.SelectedChoiceActionItem.Caption} ({e.SelectedChoiceActionItem.Id})");
                    }
                    break;
            }
        }

        /// <summary>
        /// Priorities decide whether a reply replaces the current status: IR905 is 8, IR906 is 4,
        /// IR001 and IR002 are 1, and any other or empty code is 0. The status changes only if the
        /// current status is not IR905 and the new priority is at least the old one. For example,
        /// an IR001 reply after IR906 (1 &lt; 4) leaves the status as it is, but an IR905 reply (8
        /// &gt;= 4) replaces it.
        /// </summary>
        private void ApplyMessage(CustomsG2BMessages rcvdmsg)
        {
            var MessageTypePriority = new Dictionary<string, int>
            {
                {"IR905", 8 },
                {"IR906", 4 },
                {"IR001", 1 },
                {"IR002", 1 }
            };
            {
                IObjectSpace os1 = Application.CreateObjectSpace(typeof(CustomsG2BMessages));
                IObjectSpace os2 = Application.CreateObjectSpace(typeof(Intrastat));

                CustomsG2BMessages obj = null;
                Intrastat inst = null;
                var oldStatus = "";
                var receivedStatus = "";
                {
                    // Finds the stored outgoing message whose DocUuid equals the reply's CorId,
                    // leaving out self-correlated messages. That message's CorId is the
                    // declaration's Oid; replies with no match change nothing.
                    obj = (CustomsG2BMessages)os1.FindObject(typeof(CustomsG2BMessages), CriteriaOperator.Parse("DocUuid=? AND DocUuid != CorId", rcvdmsg.CorId));
                    if (obj != null)
                    {
                        inst = (Intrastat)os2.FindObject(typeof(Intrastat), CriteriaOperator.Parse("Oid=?", obj.CorId));
                    }
                    if (inst != null)
                    {
                        if (inst.CustomsStatus == null)
                        {
                            // A missing status object is created in the declaration's own session,
                            // so the commit on os2 stores it with the declaration.
                            inst.CustomsStatus = new IntrastatCustomsStatus(inst.Session);
                        }
                        oldStatus = inst.CustomsStatus.StatusCode ?? "";
                        CustomsG2BMessages dechdr = os2.GetObject<CustomsG2BMessages>(rcvdmsg);
                        // A reply with no Type gives an empty status, which has priority 0. It
                        // still overwrites a status that is also empty, since 0 >= 0.
                        receivedStatus = ((dechdr.Type == null) ? "" : dechdr.Type.Name);
                        // LastMessage is updated for every matched reply, whatever its priority.
                        inst.CustomsStatus.LastMessage = dechdr;
                        var olden = MessageTypePriority.ContainsKey(oldStatus) ? MessageTypePriority[oldStatus] : 0;
                        var newen = MessageTypePriority.ContainsKey(receivedStatus) ? MessageTypePriority[receivedStatus] : 0;
                        if (oldStatus != "IR905" && newen >= olden)
                        {
                            inst.CustomsStatus.StatusCode = receivedStatus;
                            inst.CustomsStatus.ActiveMessage = dechdr;
                            inst.CustomsStatus.StatusTime = dechdr.PreparedOn;
                        }
                        // An IR905A reply is parsed for a registration number, which is written
                        // only if none is set yet. In that case status, active message and time
                        // are set again, as part of the same step.
                        if (dechdr.Type != null && dechdr.Type.DocType == "IR905A-MSG.INST")
                        {
                            var ir905 = INSTG2BMessageProcessor.processIR905A(dechdr.MessageXml);
                            if (inst.Registration == null)
                            {
                                inst.Registration = new IntrastatRegistration(inst.Session);
                            }
                            if (String.IsNullOrWhiteSpace(inst.Registration.RegistrationNumber))
                            {
                                inst.Registration.RegistrationNumber = ir905.RegistrationNumber;
                                inst.CustomsStatus.StatusCode = receivedStatus;
                                inst.CustomsStatus.ActiveMessage = dechdr;
                                inst.CustomsStatus.StatusTime = dechdr.PreparedOn;
                            }

                        }
                        // Only os2 is committed; os1 is used only to look up the stored message.
                        os2.CommitChanges();
                    }
                }
            }

        }


        /// <summary>
        /// Disposing the container also disposes the actions it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            };
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controller targets any view type, but each action limits itself to list views. The
        /// send action requires exactly one selected object and keeps a criteria string in Tag. The
        /// receive action has no selection dependency, so RECV_ALL works with nothing selected,
        /// while RECV_SEL checks the selection itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var choiceActionItem1_generirajinst = new ChoiceActionItem();
            var choiceActionItem2_send = new ChoiceActionItem();
            var choiceActionItem3_send = new ChoiceActionItem();
            this.IntrastatGenerateFormWin = new SimpleAction(this.components);
            this.send = new SingleChoiceAction(this.components);
            this.recv = new SingleChoiceAction(this.components);
            // 
            // IntrastatGenerateFormWin
            // 
            this.IntrastatGenerateFormWin.Caption = "Generate Intrastat report";
            this.IntrastatGenerateFormWin.ConfirmationMessage = null;
            this.IntrastatGenerateFormWin.Id = "IntrastatGenerateFormWin";
            this.IntrastatGenerateFormWin.ImageName = "tools-wizard-2";
            this.IntrastatGenerateFormWin.PaintStyle = ActionItemPaintStyle.Image;
            this.IntrastatGenerateFormWin.TargetViewType = ViewType.ListView; // A ListView is viewed by this action.
            this.IntrastatGenerateFormWin.ToolTip = null;
            this.IntrastatGenerateFormWin.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.IntrastatGenerateFormWin.Execute += new SimpleActionExecuteEventHandler(IntrastatGenerateForm1_Execute);
            // 
            // send
            // 
            this.send.Caption = "Šalji";
            this.send.Category = "G2B";
            this.send.ConfirmationMessage = "Da li ste sigurni ?";
            this.send.Id = "sendINSTmsg";
            this.send.ImageName = "G2B_send-mail_plane";
            choiceActionItem2_send.Caption = "IR002";
            choiceActionItem2_send.Id = "IR002";
            choiceActionItem2_send.ImageName = "G2B_IR002_send-mail_plane";
            choiceActionItem2_send.Shortcut = null;
            choiceActionItem2_send.ToolTip = null;
            this.send.Items.Add(choiceActionItem2_send);

            this.send.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.send.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.send.ShowItemsOnClick = true;
            this.send.Tag = "!IsNullOrEmpty(Declarant)";
            this.send.TargetObjectsCriteria = "";
            this.send.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.send.TargetObjectType = typeof(Intrastat);
            this.send.TargetViewType = ViewType.ListView; // A ListView is viewed by this action.
            this.send.ToolTip = "Pošalji podatke carinskoj administraciji";
            this.send.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.send.Execute += new SingleChoiceActionExecuteEventHandler(send_Execute);
            // 
            // recv
            // 
            this.recv.Caption = "Preuzmi";
            this.recv.Category = "G2B";
            this.recv.ConfirmationMessage = "Da li ste sigurni ?";
            this.recv.Id = "recvINSTmsg";
            this.recv.ImageName = "G2B_receive-mail";
            choiceActionItem1_generirajinst.Caption = "za odabrane";
            choiceActionItem1_generirajinst.Id = "RECV_SEL";
            choiceActionItem1_generirajinst.ImageName = null;
            choiceActionItem1_generirajinst.Shortcut = null;
            choiceActionItem1_generirajinst.ToolTip = null;
            choiceActionItem3_send.Caption = "za sve";
            choiceActionItem3_send.Id = "RECV_ALL";
            choiceActionItem3_send.ImageName = null;
            choiceActionItem3_send.Shortcut = null;
            choiceActionItem3_send.ToolTip = null;
            this.recv.Items.Add(choiceActionItem1_generirajinst);
            this.recv.Items.Add(choiceActionItem3_send);
            this.recv.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.recv.ShowItemsOnClick = true;
            this.recv.TargetObjectType = typeof(Intrastat);
            this.recv.TargetViewType = ViewType.ListView; // A ListView is viewed by this action.
            this.recv.ToolTip = "Preuzmi podatke od carinske administracije.";
            this.recv.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.recv.Execute += new SingleChoiceActionExecuteEventHandler(recv_Execute);
            // 
            // WinINSTControler
            // 
            this.Actions.Add(this.IntrastatGenerateFormWin);
            this.Actions.Add(this.send);
            this.Actions.Add(this.recv);


            this.TargetViewType = ViewType.Any;
        }
    }
}
