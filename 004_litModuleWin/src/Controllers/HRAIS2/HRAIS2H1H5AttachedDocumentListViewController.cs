/*
 * Lets users of HRAIS2H1H5AttachedDocument lists send the selected attachments to customs as an
 * IE446 message, or view one attachment as a PDF. The send action checks the selection limits and
 * builds and commits an IE446Data record tied to the declaration of the first selected attachment.
 * It then works out the delegator id from the declaration's parties and passes everything to Send.
 * Send shows an XML tree preview, uploads the CC446H15A message and, using the uri returned by the
 * upload, sends a GS001A message that carries the uploaded bytes in base64. Both messages share
 * one trader message id.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.LookAndFeel;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects;
using lit.Module.Clients;
using lit.Module.Controllers;
using lit.Module.Generators;
using lit.Module.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace lit.Module.Win.Controllers.HRAIS2 {
    public class HRAIS2H1H5AttachedDocumentListViewController : ViewController {
        private IContainer components;
        private SimpleAction sendIE446;
        private SimpleAction viewDocument;

        public HRAIS2H1H5AttachedDocumentListViewController() => InitializeComponent();

        protected override void OnActivated() => base.OnActivated();

        protected override void OnViewControlsCreated() => base.OnViewControlsCreated();

        protected override void OnDeactivated() => base.OnDeactivated();

        private void sendIE446_Execute(object sender, SimpleActionExecuteEventArgs e) {
            IObjectSpace hraisCombinedDocumentsObjectSpace = this.Application.CreateObjectSpace(typeof(HRAIS2H1H5AttachedDocument));
            List<HRAIS2H1H5AttachedDocument> attachedDocuments = new List<HRAIS2H1H5AttachedDocument>();
            int sum = 0;
            int count = 0;
            // Each selected attachment is reloaded into the new object space and counted, and its
            // Document Size is added to sum.
            foreach (object selected in this.View.SelectedObjects) {
                HRAIS2H1H5AttachedDocument doc = (HRAIS2H1H5AttachedDocument)hraisCombinedDocumentsObjectSpace.GetObject(selected);
                sum += doc.Document.Size;
                count++;
                attachedDocuments.Add(doc);
            }
            // Limits: an empty selection does nothing, and more than 10 files or a total Size
            // above 62914560 is refused with a message.
            if (count == 0)
                return;
            if (count > 10) {
                XtraMessageBox.Show(UserLookAndFeel.Default, "Odabrano je više od 10 datoteka.");
                return;
            }
            if (sum > 62914560) {
                XtraMessageBox.Show(UserLookAndFeel.Default, "Ukupna veličina datoteka je prevelika.");
                return;
            }

            IObjectSpace space = this.Application.CreateObjectSpace(typeof(IE446Data));
            IE446Data ie446 = space.CreateObject<IE446Data>();
            // The declaration comes only from the first selected attachment and is fetched into
            // the IE446 object space; its MRN and LRN are copied onto the message.
            ie446.declaration = space.GetObject<HRAIS2H1H5Header>(attachedDocuments[0].HRAIS2H1H5Header);
            ie446.MRN = ie446.declaration.MRN;

            CurrentUserBusinessEnvironment currentUserBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;

            string DelegatorId = GetDelegatorId(ie446.declaration.Importer, ie446.declaration.Declarant, ie446.declaration.Representative, currentUserBusinessEnvironment.Company);

            ie446.MessageSender = currentUserBusinessEnvironment.Company.BasicData.NatId;
            ie446.LRN = ie446.declaration.LRN;
            ie446.DocumentsAvailable = true;
            ie446.AttachedDocuments = attachedDocuments.ToArray();

            // The record is committed before Send, which reads it and may commit the declaration's
            // session on its own.
            space.CommitChanges();

            Send(ie446, DelegatorId, currentUserBusinessEnvironment, View, Application);
        }

        /// <summary>
        /// Uploads the IE446 (after assigning a missing LRN and showing the preview) and sends the
        /// GS001A that refers to the uploaded copy. Also the accept step of the IE446 item of the
        /// declaration's send action.
        /// </summary>
        internal static void Send(IE446Data ie446, string DelegatorId, CurrentUserBusinessEnvironment currentUserBusinessEnvironment, DevExpress.ExpressApp.View View, XafApplication Application) {
            // Holds the upload response first and is then overwritten with the response to the
            // GS001A send.
            CustomsG2BMessages messages = null;

            // A declaration without an LRN gets one assigned and committed through its own
            // UnitOfWork, and the IE446 copy is updated; if the LRN is still blank afterwards,
            // nothing is sent.
            if (string.IsNullOrWhiteSpace(ie446.declaration.LRN)) {
                ie446.declaration.AssignLRN();
                ie446.LRN = ie446.declaration.LRN;
                ((UnitOfWork)ie446.declaration.Session).CommitChanges();
            }

            if (!string.IsNullOrWhiteSpace(ie446.declaration.LRN)) {
                // This stream feeds only the preview; the upload call receives ie446 and the
                // serializer itself, and returns the bytes it uploaded through upload_msg.
                MemoryStream template_stream = InteractiveXafCustomsG2BClient.serialize_msg(
                  "CC446H15A",
                  DelegatorId,
                  ie446.declaration.Oid.ToString(),
                  ie446,
                  HRAIS2H1H5MessageGenerator.SerializeToCC446H15A_bare);
                // The finally block disposes the preview stream whether the user sends, cancels or
                // an exception is thrown.
                try {
                    SendG2bPreviewForm formG2bPreview = new ();
                    treeView_Load(formG2bPreview.treeView1, template_stream);
                    formG2bPreview.treeView1.ExpandAll();
                    formG2bPreview.ShowDialog();
                    long messageSize = template_stream.Length;

                    switch (formG2bPreview.Action) {
                        case SendG2bPreviewFormActions.None: break;
                        case SendG2bPreviewFormActions.Send: {
                            // The headers go with the upload and are also stored in GS001Data; the
                            // same Guid trader message id is reused for the GS001A send.
                            var headers = new Dictionary<string, string>();
                            var x_trader_msg_id = Guid.NewGuid().ToString();
                            headers.Add("X-CURH-G2B-TraderMsgId", x_trader_msg_id);
                            headers.Add("X-CURH-G2B-MimeType", "application/xml");
                            headers.Add("X-CURH-G2B-DocumentType", "CC446H15A-MSG.HRAIS2");
                            headers.Add("X-CURH-G2B-AppId", "NAIA2.HR");
                            headers.Add("X-CURH-G2B-TraderId", litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId);
                            var mrn = ie446.declaration.MRN;
                            // The Description header is added only when the declaration already
                            // has an MRN, and the DelegatorId header only when the id is not
                            // blank.
                            if (!string.IsNullOrWhiteSpace(mrn)) {
                                ie446.Description = mrn;
                                headers.Add("X-CURH-G2B-Description", mrn);
                            }
                            if (!string.IsNullOrWhiteSpace(DelegatorId)) {
                                headers.Add("X-CURH-G2B-DelegatorId", DelegatorId);
                            }
                            headers.Add("X-CURH-G2B-TraderAppId", "Example Software d.o.o. - lit");


                            byte[] upload_msg;
                            messages = InteractiveXafCustomsG2BClient.upload_msg(
                                "CC446H15A",
                                "NAIA2",
                                currentUserBusinessEnvironment.Company.BasicData.EORI,
                                DelegatorId,
                                x_trader_msg_id,
                                ie446.declaration.Oid,
                                headers,
                                View,
                                Application,
                                ie446,
                                HRAIS2H1H5MessageGenerator.SerializeToCC446H15A_bare,
                                out upload_msg, true);

                            // The upload response body is UTF-8 XML whose root element carries a
                            // uri attribute naming the uploaded copy; if that attribute is
                            // missing, this line throws.
                            var responseString = System.Text.Encoding.UTF8.GetString(messages.ResponseBody);
                            var xdoc = new XmlDocument();
                            xdoc.LoadXml(responseString);
                            var messageAttribute = xdoc.DocumentElement.Attributes["uri"].Value;
                            var base64 = Convert.ToBase64String(upload_msg);

                            // GS001Data combines that uri, the base64 form of the exact uploaded
                            // bytes, the headers and the declaration.
                            GS001Data gs001 = new (messageAttribute, base64, headers, ie446.declaration);

                            messages = InteractiveXafCustomsG2BClient.send_msg(
                                "GS001A",
                                "NAIA2",
                                currentUserBusinessEnvironment.Company.BasicData.EORI,
                                DelegatorId,
                                x_trader_msg_id,
                                ie446.declaration.Oid,
                                View,
                                Application,
                                gs001,
                                HRAIS2H1H5MessageGenerator.SerializeToGS001A);

                            break;
                        }
                    }

                }
                finally {
                    template_stream?.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes the document's second child node as the root element, which holds when an XML
        /// declaration comes first; the root's name becomes the single top tree node.
        /// </summary>
        private static void treeView_Load(TreeView tv, MemoryStream memoryStream) {
            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            XmlNode node = doc.ChildNodes[1];
            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(doc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];
            AddNode(node, tNode);
        }

        /// <summary>
        /// Each XML child becomes a tree node named after it, and the tree is built recursively. A
        /// node with no children has its text replaced by its InnerText, so a "#text" child shows
        /// its value; for example, &lt;MRN&gt;X&lt;/MRN&gt; appears as MRN with a child X.
        /// </summary>
        private static void AddNode(XmlNode inXmlNode, TreeNode inTreeNode) {
            if (inXmlNode.HasChildNodes) {
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                // Index i matches the tree node index because the children are added in the same
                // order to the new, empty tree node.
                for (int i = 0; i <= nodeList.Count - 1; i++) {
                    XmlNode xNode = inXmlNode.ChildNodes[i];
                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                    TreeNode tNode = inTreeNode.Nodes[i];
                    AddNode(xNode, tNode);
                }
            }
            else
                inTreeNode.Text = inXmlNode.InnerText.ToString();
        }


        /// <summary>
        /// Works on the current object only: the attachment content is written to a memory stream
        /// and handed to the PDF viewer form, and nothing happens if there is no attachment or no
        /// file.
        /// </summary>
        private void viewDocument_Execute(object sender, SimpleActionExecuteEventArgs e) {
            var doc = (HRAIS2H1H5AttachedDocument)this.View.ObjectSpace.GetObject(this.View.CurrentObject);

            if (doc is null || doc.Document is null)
                return;

            var document = doc.Document;
            using (Stream stream = new MemoryStream()) {
                doc.Document.SaveToStream(stream);
                ViewPdfForm viewPdfForm = new (stream);
                viewPdfForm.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the delegator id, or an empty string when none applies; the first matching rule
        /// decides the result.
        /// </summary>
        private static string GetDelegatorId(Party Importer, Party Declarant, Party Representative, OurCompany MessageSender) {
            string[] importerNatIdExceptions = [
                "HR1111111",
                "HR2222222",
                "HR3333333",
                "HR4444444"
                ];

            string? delegatorId = "";
            try {
                // Rules in order: no representative gives ""; a declarant EORI not starting with
                // "HR" gives ""; a trimmed importer EORI that is one of the four listed values
                // gives "". An importer EORI that differs from the sender company's EORI gives the
                // importer's NatId when DelegatorIdIsNatId is set, and its EORI otherwise;
                // anything else gives "". For example, with a representative present, declarant
                // EORI "HR1", importer EORI "HR9" unlike the sender's, and the flag false, the
                // result is "HR9".
                if (Representative is null) {
                    delegatorId = "";
                }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI) && Declarant.EORI.Substring(0, 2) != "HR") {
                    delegatorId = "";
                }
                else if (!string.IsNullOrWhiteSpace(Importer.EORI) && importerNatIdExceptions.Contains(Importer.EORI.Trim()))
                { // posebni slučaj imporeter koji ima identičnu kodnu situaciju
                    delegatorId = "";
                }
                else if (Importer.EORI != MessageSender.BasicData.EORI) {
                    delegatorId = Importer.DelegatorIdIsNatId ? Importer.NatId : Importer.EORI;
                }

                // A null taken from the importer's fields becomes "", and any other result is
                // trimmed.
                if (string.IsNullOrEmpty(delegatorId))
                    delegatorId = "";
                else
                    delegatorId = delegatorId.Trim();

                return delegatorId;
            }
            catch (Exception ex) {
                throw new Exception($"{"DelegatorId nije moguće kreirati."} {ex.Message}");
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// sendIE446 asks for confirmation and works on the view's selection, while viewDocument
        /// works on the current object; both apply only to HRAIS2H1H5AttachedDocument views.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.sendIE446 = new SimpleAction(this.components);
            this.viewDocument = new SimpleAction(this.components);
            // 
            // sendIE446
            // 
            this.sendIE446.ActionMeaning = ActionMeaning.Accept;
            this.sendIE446.Caption = "Pošalji IE446";
            this.sendIE446.Category = "G2B";
            this.sendIE446.ConfirmationMessage = "Da li ste sigurni ?";
            this.sendIE446.Id = "c26b105f-82e7-4afc-81af-ef8d15f942b3";
            this.sendIE446.ToolTip = null;
            this.sendIE446.Execute += new SimpleActionExecuteEventHandler(this.sendIE446_Execute);
            // 
            // viewDocument
            // 
            this.viewDocument.Caption = "Vidi dokument";
            this.viewDocument.ConfirmationMessage = null;
            this.viewDocument.Id = "viewDocument";
            this.viewDocument.ToolTip = null;
            this.viewDocument.Execute += new SimpleActionExecuteEventHandler(this.viewDocument_Execute);
            // 
            // HRAIS2H1H5AttachedDocumentListViewController
            // 
            this.Actions.Add(this.sendIE446);
            this.Actions.Add(this.viewDocument);
            this.TargetObjectType = typeof(HRAIS2H1H5AttachedDocument);
        }

    }
}
