/*
 * Sends the selected attached documents of a PNTS declaration as a PR100A message, and lets the
 * user view one attached file. The Send action gathers the selection into a committed PR100Data
 * and opens it in a modal detail view. On Accept, the user's edits are committed and the object is
 * passed to sendPR100_Execute_func. That method shows an XML preview and, only if the user picks
 * Send, uploads the PR100A with G2B headers, reads a uri from the reply and sends a GS001A message
 * carrying that uri and the uploaded bytes under the same message id.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.Controllers;
using lit.Module.Generators.PNTS;
using lit.Module.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace lit.Module.Win.Controllers.PNTS
{
    public partial class PNTSAttachedDocumentListViewController : ViewController
    {
        public PNTSAttachedDocumentListViewController()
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
        /// Opens the prepared PR100Data in a modal popup detail view with a DialogController; when
        /// getPR100AData returns null, ShowViewParameters stay untouched and no window opens.
        /// </summary>
        private void send_PR100Adlg(SimpleActionExecuteEventArgs e)
        {

            // The dialog gets its own object space, separate from the one getPR100AData creates
            // and commits.
            IObjectSpace os = Application.CreateObjectSpace(typeof(PR100Data));
            PR100Data data = getPR100AData();
            if (data == null) return;

            // os.GetObject re-reads the already committed object into the dialog's object space,
            // so edits made in the popup are saved through that space on Accept.
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, os.GetObject(data));
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            DialogController dialogController = Application.CreateController<DialogController>();
            // Accepting runs the actual send, so nothing is transmitted until the user confirms
            // the dialog.
            dialogController.Accepting += PR100Adlg_Accepting;
            e.ShowViewParameters.Controllers.Add(dialogController);

        }

        /// <summary>
        /// Builds and commits a PR100Data from the current selection, or returns null when the
        /// selection is empty, holds more than 10 items, or totals more than 60 * 1024 * 1024 =
        /// 62,914,560 bytes; the last two cases also show a message box.
        /// </summary>
        private PR100Data getPR100AData()
        {
            #region getData

            // Selected objects come from the view's object space, so each is re-fetched into this
            // new space before it is read.
            IObjectSpace os = this.Application.CreateObjectSpace(typeof(PNTSAttachedDocument));
            List<RequestedDocumentsData> requestedDocuments = new List<RequestedDocumentsData>();

            int zbroj = 0;
            int br = 0;
            PNTSAttachedDocument tempDocument;
            PNTSHeader declarationHeader = null;
            if (View.SelectedObjects.Count == 0) return null;

            foreach (object obj in View.SelectedObjects)
            {
                tempDocument = (PNTSAttachedDocument)os.GetObject(obj);

                // The declaration header is taken from the first selected document only; later
                // documents do not change it.
                if (declarationHeader == null) declarationHeader = tempDocument.PNTSHeader;
                // zbroj sums the file sizes for the size limit. For example, ten files of 7 MB
                // each total 73,400,320 bytes, which exceeds the 62,914,560-byte limit.
                zbroj = zbroj + tempDocument.Document.Size;
                br = br + 1;
                RequestedDocumentsData requestedDocument = new RequestedDocumentsData(tempDocument.Type, tempDocument.Document.FileName, tempDocument.Description, new BindingList<IETSAdditionalData>(), tempDocument.FileType, tempDocument.Document);
                // documentID numbers the documents 1, 2, 3… in the order they were selected, using
                // the running count br.
                requestedDocument.AdditionalData.Add(new IETSAdditionalData("documentID", br.ToString()));
                requestedDocuments.Add(requestedDocument);
            }

            if (br == 0) return null;
            if (br > 10)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Odabrano je više od 10 datoteka.");
                return null;
            }
            if (zbroj > (60 * 1024 * 1024))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Ukupna veličina datoteka je prevelika.");
                return null;
            }

            // The PR100Data is created in another new object space and committed there, which lets
            // send_PR100Adlg load it into the dialog's space.
            os = this.Application.CreateObjectSpace(typeof(PR100Data));

            PR100Data data = os.CreateObject<PR100Data>();
            data.declaration = (PNTSHeader)declarationHeader;
            data.MRN = data.declaration.MRN;
            CurrentUserBusinessEnvironment xafCustomsEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            // GetDelegatorId ignores its arguments, so delegatorid is always an empty string here.
            string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, xafCustomsEnvironment.Company);

            data.MessageSender = xafCustomsEnvironment.Company.BasicData.EORI;
            data.LRN = data.declaration.LRN;
            data.DocumentsAvailable = requestedDocuments.Count();
            data.RequestedDocuments = new BindingList<RequestedDocumentsData>();
            foreach (RequestedDocumentsData rd in requestedDocuments)
            {
                data.RequestedDocuments.Add(rd);
            }
            data.AdditionalData = new BindingList<IETSAdditionalData>();
            // Adds one fixed requestID entry with constant text to the message's additional data.
            data.AdditionalData.Add(new IETSAdditionalData("requestID", "upisati podatak upisan u Correlation identifier iz poruke IETS42"));
            data.Context = "PNTS.HR";
            os.CommitChanges();
            #endregion


            return data;

        }
        /// <summary>
        /// Commits the dialog's object space first, so the edited PR100Data is stored before it is
        /// serialized and sent.
        /// </summary>
        private void PR100Adlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            ((Controller)sender).Frame.View.ObjectSpace.CommitChanges();
            PR100Data data = (PR100Data)e.AcceptActionArgs.CurrentObject;
            sendPR100_Execute_func(data);



        }


        /// <summary>
        /// Builds the PR100Data directly from the selection and previews and sends it in one step,
        /// without the editable dialog. Its selection checks match getPR100AData, and its upload
        /// uses SerializeToPR100A instead of the bare serializer.
        /// </summary>
        private void sendPR100_Execute_old(object sender, SimpleActionExecuteEventArgs e)
        {
            #region getData

            IObjectSpace os = this.Application.CreateObjectSpace(typeof(PNTSAttachedDocument));
            List<RequestedDocumentsData> requestedDocuments = new List<RequestedDocumentsData>();

            int zbroj = 0;
            int br = 0;
            PNTSAttachedDocument tempDocument;
            PNTSHeader declarationHeader = null;
            if (View.SelectedObjects.Count == 0) return;

            foreach (object obj in View.SelectedObjects)
            {
                tempDocument = (PNTSAttachedDocument)os.GetObject(obj);

                if (declarationHeader == null) declarationHeader = tempDocument.PNTSHeader;
                zbroj = zbroj + tempDocument.Document.Size;
                br = br + 1;
                requestedDocuments.Add(new RequestedDocumentsData(tempDocument.Type, tempDocument.Document.FileName, tempDocument.Description, new BindingList<IETSAdditionalData>(), tempDocument.FileType, tempDocument.Document));
            }

            if (br == 0) return;
            if (br > 10)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Odabrano je više od 10 datoteka.");
                return;
            }
            if (zbroj > (60 * 1024 * 1024))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Ukupna veličina datoteka je prevelika.");
                return;
            }

            os = this.Application.CreateObjectSpace(typeof(PR100Data));

            PR100Data data = os.CreateObject<PR100Data>();
            data.declaration = (PNTSHeader)declarationHeader;
            data.MRN = data.declaration.MRN;
            CurrentUserBusinessEnvironment xafCustomsEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, xafCustomsEnvironment.Company);

            // Here the message sender is set from the company's NatId.
            data.MessageSender = xafCustomsEnvironment.Company.BasicData.NatId;
            data.LRN = data.declaration.LRN;
            data.DocumentsAvailable = requestedDocuments.Count();
            data.RequestedDocuments = new BindingList<RequestedDocumentsData>();
            foreach (RequestedDocumentsData rd in requestedDocuments)
            {
                data.RequestedDocuments.Add(rd);
            }
            os.CommitChanges();
            #endregion

            #region preview

            CustomsG2BMessages g2bmessage = null;

            if (string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                data.declaration.AssignLRN();
            }

            if (!string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                using (MemoryStream stream = InteractiveXafCustomsG2BClient.serialize_msg<PR100Data>("PR100A", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToPR100A_bare))
                {
                    SendG2bPreviewForm f = new SendG2bPreviewForm();
                    treeView_Load(f.treeView1, stream);
                    f.treeView1.ExpandAll();
                    f.ShowDialog();
                    long len = stream.Length;

                    #endregion

                    switch (f.Action)
                    {

                        case SendG2bPreviewFormActions.None:
                            break;
                        case SendG2bPreviewFormActions.Cancel:
                            break;
                        case SendG2bPreviewFormActions.Save:
                            break;
                        case SendG2bPreviewFormActions.Send:

                            #region create headers
                            Dictionary<string, string> headers = new Dictionary<string, string>();
                            string guid = Guid.NewGuid().ToString();
                            headers.Add("X-CURH-G2B-TraderMsgId", guid);
                            headers.Add("X-CURH-G2B-MimeType", "application/xml");
                            headers.Add("X-CURH-G2B-DocumentType", "PR100A-MSG.PNTS");
                            headers.Add("X-CURH-G2B-AppId", "PNTS.HR");
                            headers.Add("X-CURH-G2B-TraderId", litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId);
                            string desc = data.declaration.MRN;
                            if (!(string.IsNullOrWhiteSpace(desc)))
                            {
                                data.Description = desc;
                                headers.Add("X-CURH-G2B-Description", desc);
                            }

                            if (!string.IsNullOrWhiteSpace(delegatorid))
                            {
                                headers.Add("X-CURH-G2B-DelegatorId", delegatorid);
                            }
                            headers.Add("X-CURH-G2B-TraderAppId", "CYRILIO d.o.o. - lit");

                            #endregion

                            byte[] originalData;
                            g2bmessage = InteractiveXafCustomsG2BClient.upload_msg<PR100Data>("PR100A", "PNTS.HR", xafCustomsEnvironment.Company.BasicData.EORI, delegatorid, guid, data.declaration.Oid, headers, View, Application, data, PNTSMessageGenerator.SerializeToPR100A, out originalData, true);

                            #region proces response for InteractiveCustomsClient

                            string responseStr = System.Text.Encoding.UTF8.GetString(g2bmessage.ResponseBody);

                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(responseStr);
                            string uri = doc.DocumentElement.Attributes["uri"].Value;
                            string dataB64 = Convert.ToBase64String(originalData);

                            PNTSGS001Data documentData = new PNTSGS001Data(uri, dataB64, headers, data.declaration);

                            g2bmessage = InteractiveXafCustomsG2BClient.send_msg<PNTSGS001Data>("GS001A", "PNTS.HR", xafCustomsEnvironment.Company.BasicData.EORI, delegatorid, guid, data.declaration.Oid, View, Application, documentData, PNTSMessageGenerator.SerializeToGS001A);

                            #endregion

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Previews and then sends an already prepared PR100Data. If the declaration still has no
        /// LRN after AssignLRN, the method does nothing.
        /// </summary>
        private void sendPR100_Execute_func(PR100Data data)
        {
            #region getData



            CurrentUserBusinessEnvironment xafCustomsEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            string delegatorid = GetDelegatorId(data.declaration.Declarant, data.declaration.Representative, xafCustomsEnvironment.Company);



            #endregion

            #region preview

            CustomsG2BMessages g2bmessage = null;

            // An LRN is assigned on demand; the following check decides whether anything is
            // serialized at all.
            if (string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                data.declaration.AssignLRN();
            }

            if (!string.IsNullOrWhiteSpace(data.declaration.LRN))
            {
                // The preview uses the bare PR100A serialization, loaded into a tree view; the
                // stream is disposed once the switch finishes.
                using (MemoryStream stream = InteractiveXafCustomsG2BClient.serialize_msg<PR100Data>("PR100A", delegatorid, data.declaration.Oid.ToString(), data, PNTSMessageGenerator.SerializeToPR100A_bare))
                {
                    SendG2bPreviewForm f = new SendG2bPreviewForm();
                    treeView_Load(f.treeView1, stream);
                    f.treeView1.ExpandAll();
                    f.ShowDialog();
                    long len = stream.Length;

                    #endregion

                    // Only the Send choice leads to any network call; None, Cancel and Save all
                    // end without sending.
                    switch (f.Action)
                    {

                        case SendG2bPreviewFormActions.None:
                            break;
                        case SendG2bPreviewFormActions.Cancel:
                            break;
                        case SendG2bPreviewFormActions.Save:
                            break;
                        case SendG2bPreviewFormActions.Send:

                            #region create headers
                            Dictionary<string, string> headers = new Dictionary<string, string>();
                            // The same guid serves as the TraderMsgId header and as the message id
                            // for both the upload and the GS001A send, which ties the two messages
                            // together.
                            string guid = Guid.NewGuid().ToString();
                            headers.Add("X-CURH-G2B-TraderMsgId", guid);
                            headers.Add("X-CURH-G2B-MimeType", "application/xml");
                            headers.Add("X-CURH-G2B-DocumentType", "PR100A-MSG.PNTS");
                            headers.Add("X-CURH-G2B-AppId", "PNTS.HR");
                            headers.Add("X-CURH-G2B-TraderId", litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId);
                            // The declaration's MRN, when present, becomes both the Description
                            // header and data.Description; otherwise neither is set.
                            string desc = data.declaration.MRN;
                            if (!(string.IsNullOrWhiteSpace(desc)))
                            {
                                data.Description = desc;
                                headers.Add("X-CURH-G2B-Description", desc);
                            }

                            // With the empty delegatorid that GetDelegatorId returns, this header
                            // is never added.
                            if (!string.IsNullOrWhiteSpace(delegatorid))
                            {
                                headers.Add("X-CURH-G2B-DelegatorId", delegatorid);
                            }
                            headers.Add("X-CURH-G2B-TraderAppId", "CYRILIO d.o.o. - lit");

                            #endregion

                            // upload_msg fills originalData through its out parameter; those bytes
                            // are later Base64-encoded into the GS001A payload.
                            byte[] originalData;

                            g2bmessage = InteractiveXafCustomsG2BClient.upload_msg<PR100Data>("PR100A", "PNTS.HR", xafCustomsEnvironment.Company.BasicData.EORI, delegatorid, guid, data.declaration.Oid, headers, View, Application, data, PNTSMessageGenerator.SerializeToPR100A_bare, out originalData, true);

                            #region proces response for InteractiveCustomsClient

                            // The upload reply body is decoded as UTF-8 XML, and the root
                            // element's uri attribute is required. If the body is not XML or has
                            // no such attribute, this throws before GS001A is sent.
                            string responseStr = System.Text.Encoding.UTF8.GetString(g2bmessage.ResponseBody);

                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(responseStr);
                            string uri = doc.DocumentElement.Attributes["uri"].Value;
                            string dataB64 = Convert.ToBase64String(originalData);

                            PNTSGS001Data documentData = new PNTSGS001Data(uri, dataB64, headers, data.declaration);

                            g2bmessage = InteractiveXafCustomsG2BClient.send_msg<PNTSGS001Data>("GS001A", "PNTS.HR", xafCustomsEnvironment.Company.BasicData.EORI, delegatorid, guid, data.declaration.Oid, View, Application, documentData, PNTSMessageGenerator.SerializeToGS001A);

                            #endregion

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree view from the XML in the stream. The top node is named after the
        /// document element, and the children of the document's second top-level node are filled in
        /// beneath it.
        /// </summary>
        private void treeView_Load(TreeView tv, MemoryStream memoryStream)
        {
            XmlDocument doc = new XmlDocument();

            // XmlDocument.Load reads from the stream's current position, so the serializer must
            // hand the stream over positioned at its start.
            doc.Load(memoryStream);

            XmlNode root = doc.ChildNodes[1];
            //List Nodes
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));

            TreeNode tNode = new TreeNode();
            tNode = tv.Nodes[0];
            AddNode(root, tNode);
        }

        /// <summary>
        /// Walks the XML recursively. Each child node becomes a tree node named after the XmlNode,
        /// and a node with no children gets its tree text replaced by its InnerText. For example,
        /// &lt;MRN&gt;X&lt;/MRN&gt; yields a node "MRN" with one child "#text" renamed to "X". An
        /// empty element such as &lt;A/&gt; has no children, so its tree text becomes empty.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)  //recursive function
        {
            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                
                for (int i = 0; i <= nodeList.Count - 1; i++)
                {

                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    // The index i matches the new tree node only because inTreeNode started with
                    // no children and nodes are added in the same order.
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
        /// Shows the current record's attached file in a PDF viewer; it returns without action when
        /// there is no current object or no file.
        /// </summary>
        private void viewDocument_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var tempDocument = (PNTSAttachedDocument)View.ObjectSpace.GetObject(View.CurrentObject);
            if (tempDocument == null || tempDocument.Document == null) return;
            var fileData = tempDocument.Document;
            // The file is copied into memory first, and the stream stays open until the modal form
            // closes, because it is disposed only after ShowDialog returns.
            using (Stream myStream = new MemoryStream())
            {
                fileData.SaveToStream(myStream);
                ViewPdfForm f = new ViewPdfForm(myStream);
                f.ShowDialog();
            }

        }

        /// <summary>
        /// Returns an empty string for any arguments; the local array of identifiers plays no part
        /// in the result.
        /// </summary>
        private static string GetDelegatorId(Party Declarant, Party Representative, OurCompany MessageSender)
        {
            string[] defaultDelegatorIds = { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };

            return "";
        }

        private void sendPR100_1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            send_PR100Adlg(e);
        }

        /// <summary>
        /// Handler wired to the sendPR100 action in InitializeComponent; the action first asks for
        /// confirmation, then this opens the PR100 dialog.
        /// </summary>
        private void sendPR100_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            send_PR100Adlg(e);

        }
    }
}
