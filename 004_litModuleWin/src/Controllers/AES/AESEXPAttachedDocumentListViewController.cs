/*
 * Lets the user preview a selected attached document as a PDF, or send the selected attachments of
 * one export declaration as a PR100A message. The send path gathers the selected documents and
 * checks their count and total size. It then builds a PR100Data record in a separate object space
 * and commits it. The message is serialized and shown as an XML tree for confirmation. Only if the
 * user chooses Send is it uploaded, and the upload's returned uri is then sent as a GS001A
 * message. GetDelegatorId supplies the delegator value used in both messages, and treeView_Load
 * with AddNode draw the preview tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.Controllers;
using lit.Module.Generators.AES;
using lit.Module.Win.Forms;
using System.Windows.Forms;
namespace lit.Module.Win.Controllers.AES
{
    public partial class AESEXPAttachedDocumentListViewController : ViewController
    {
        public AESEXPAttachedDocumentListViewController()
        {
            // Registers the view and send actions from the designer part and restricts the
            // controller to AESEXPAttachedDocument views.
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
        private void sendPR100_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // The selected objects come from the view's own object space, so each one is
            // re-fetched into this new space before it is read.
            IObjectSpace os = Application.CreateObjectSpace(typeof(AESEXPAttachedDocument));
            var selectedDocuments = new List<AESEXPAttachedDocument>();
            var selectedDocumentsSize = 0;
            var selectedDocumentsCount = 0;
            AESEXPAttachedDocument aeg;
            foreach (object o in View.SelectedObjects)
            {
                aeg = ((AESEXPAttachedDocument)os.GetObject(o));
                // Attachments without a stored file are skipped and do not count toward the
                // 10-file or size limits.
                if (aeg.Document == null) { continue; }
                selectedDocumentsSize += aeg.Document.Size;
                selectedDocumentsCount++;
                selectedDocuments.Add(aeg);
            }
            // If no selected row has a file, the action ends silently without showing a message.
            if (selectedDocumentsCount == 0) { return; }

            if (selectedDocumentsCount > 10)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Odabrano je više od 10 datoteka.");
                return;
            }

            // The bound is 62,914,560 in the units of Document.Size. For example, three files of
            // 25,000,000 each sum to 75,000,000, so the send is refused.
            if (selectedDocumentsSize > 60 * 1024 * 1024) //60 mb
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Ukupna veličina datoteka je prevelika.");
                return;
            }
            // The message data lives in a second object space so it can be committed on its own.
            // The declaration header is taken from the first selected document only.
            IObjectSpace os2 = Application.CreateObjectSpace(typeof(PR100Data));
            var obj = os2.CreateObject<PR100Data>();
            obj.declaration = os2.GetObject<AESEXPHeader>(selectedDocuments[0].Header);
            obj.MRN = obj.declaration.MRN;
            var cube = litModule.CurrentUserBusinessEnvironmentObject;
            var delegatorId = GetDelegatorId(obj.declaration.Exporter, obj.declaration.Declarant, obj.declaration.Representative, cube.Company);
            obj.MessageSender = cube.Company.BasicData.NatId;
            obj.LRN = obj.declaration.LRN;
            obj.DocumentsAvailable = selectedDocuments.Count;
            obj.AttachedDocuments = selectedDocuments.ToArray();
            // Each attachment becomes one requested-document entry carrying its type, file name,
            // description, file type and file content, with no additional data.
            obj.RequestedDocuments = selectedDocuments.Select(x => new RequestedDocumentsData(x.Type, x.Document.FileName, x.Description, new AdditionalData[0] { }, x.FileType, x.Document)).ToArray();
            obj.AdditionalData = new AdditionalData[0] { };
            // The PR100Data record is committed before the message is built. It therefore stays
            // saved even if the user later cancels the preview.
            os2.CommitChanges();
            CustomsG2BMessages cm = null;

            {
                // The LRN is read from the declaration in os2; a missing one is assigned here, and
                // the message is built only if an LRN exists afterwards.
                if (string.IsNullOrWhiteSpace(obj.declaration.LRN))
                {
                    obj.declaration.AssignLRN();
                }

                if (!string.IsNullOrWhiteSpace(obj.declaration.LRN))
                {
                    // The serialized message is a MemoryStream. It feeds the preview tree and is
                    // disposed in the finally block whichever way the dialog is closed.
                    var poruka = InteractiveXafCustomsG2BClient.serialize_msg<PR100Data>(
                        "PR100A",
                        delegatorId,
                        obj.declaration.Oid.ToString(),
                        obj,
                        AESMessageGenerator.SerializeToPR100A_bare);
                    try
                    {
                        var df = new SendG2bPreviewForm();
                        treeView_Load(df.treeView1, poruka);
                        df.treeView1.ExpandAll();
                        df.ShowDialog();
                        var razmjer = poruka.Length;
                        var share_and_continue = true;
                        // The preview dialog's result decides the path: only Send transmits
                        // anything, while None or any other value just closes.
                        switch (df.Action)
                        {
                            case SendG2bPreviewFormActions.Send:
                                {
                                    var additional_parameters = new Dictionary<string, string>();
                                    // A fresh GUID is used both as the trader message id header
                                    // and as the id passed to the upload and the follow-up GS001A
                                    // send, linking the two calls.
                                    var master_id = Guid.NewGuid().ToString();
                                    additional_parameters.Add("X-CURH-G2B-TraderMsgId", master_id);
                                    additional_parameters.Add("X-CURH-G2B-MimeType", "application/xml");
                                    additional_parameters.Add("X-CURH-G2B-DocumentType", "PR100A-MSG.ECS");
                                    additional_parameters.Add("X-CURH-G2B-AppId", "NECA.HR");
                                    additional_parameters.Add("X-CURH-G2B-TraderId", cube.Company.BasicData.NatId);
                                    var description = obj.declaration.MRN;
                                    // The MRN becomes the description header and the record's
                                    // Description only when it is not blank.
                                    if (!string.IsNullOrWhiteSpace(description))
                                    {
                                        obj.Description = description;
                                        additional_parameters.Add("X-CURH-G2B-Description", description);
                                    }
                                    if (!string.IsNullOrWhiteSpace(delegatorId))
                                    {
                                        additional_parameters.Add("X-CURH-G2B-DelegatorId", delegatorId);
                                    }
                                    additional_parameters.Add("X-CURH-G2B-TraderAppId", "CYRILIO d.o.o. - lit");

                                    // The upload returns the response record and, through
                                    // inner_body, the bytes that were uploaded.
                                    cm = InteractiveXafCustomsG2BClient.upload_msg<PR100Data>(
                                        "PR100A",
                                        "NECA",
                                        cube.Company.BasicData.EORI,
                                        delegatorId,
                                        master_id,
                                        obj.declaration.Oid,
                                        additional_parameters,
                                        View,
                                        Application,
                                        obj,
                                        AESMessageGenerator.SerializeToPR100A_bare,
                                        out var inner_body,
                                        share_and_continue);
                                    // The response body is read as UTF-8 XML whose root element
                                    // must carry a uri attribute. If that attribute is missing,
                                    // the Value lookup throws a NullReferenceException.
                                    var respstr = System.Text.Encoding.UTF8.GetString(cm.ResponseBody);
                                    XmlDocument loadmsg = new XmlDocument();
                                    loadmsg.LoadXml(respstr);
                                    var endp = loadmsg.DocumentElement.Attributes["uri"].Value;
                                    // The uploaded bytes are Base64-encoded and packed with the
                                    // endpoint, headers and declaration into the GS001A payload.
                                    var inner_body_str = Convert.ToBase64String(inner_body);
                                    AESEXPGS001Data pr = new AESEXPGS001Data(endp, inner_body_str, additional_parameters, obj.declaration);
                                    cm = InteractiveXafCustomsG2BClient.send_msg<AESEXPGS001Data>(
                                        "GS001A",
                                        "NECA",
                                        cube.Company.BasicData.EORI,
                                        delegatorId,
                                        master_id,
                                        obj.declaration.Oid,
                                        View,
                                        Application,
                                        pr,
                                        AESMessageGenerator.SerializeToGS001A);
                                }
                                break;
                            case SendG2bPreviewFormActions.None:
                            default:
                                break;
                        }

                    }
                    finally
                    {
                        if (poruka != null)
                        {
                            poruka.Dispose();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Clears the tree and adds one top node named after the document element. The XML's
        /// structure is then copied beneath it.
        /// </summary>
        private void treeView_Load(System.Windows.Forms.TreeView tv, System.IO.MemoryStream memoryStream)
        {

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(memoryStream);
            // Parse the root node
            XmlNode rootNode = xmldoc.ChildNodes[1];

            tv.Nodes.Clear();
            tv.Nodes.Add(new TreeNode(xmldoc.DocumentElement.Name));
            TreeNode tNode = tv.Nodes[0];

            AddNode(rootNode, tNode);
        }

        /// <summary>
        /// Each XML child becomes a tree node labelled with its name, recursing depth-first. A node
        /// with no children has its label replaced by its inner text. For example,
        /// &lt;MRN&gt;ABC&lt;/MRN&gt; gives a node "MRN" with a child "#text" relabelled "ABC".
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {

            if (inXmlNode.HasChildNodes)
            {
                XmlNodeList nodeList;

                XmlNode xNode;

                TreeNode tNode;

                nodeList = inXmlNode.ChildNodes;

                for (int i = 0; i <= nodeList.Count - 1; i++)
                {

                    xNode = inXmlNode.ChildNodes[i];

                    inTreeNode.Nodes.Add(new TreeNode(xNode.Name));

                    // Children are added in order to an initially empty node collection, so index
                    // i always points at the node just added.
                    tNode = inTreeNode.Nodes[i];

                    AddNode(xNode, tNode);

                }

            }
            else
            {

                inTreeNode.Text = inXmlNode.InnerText.ToString();
            }

        }

        /// <summary>
        /// Decides which party, if any, is named as delegator. The result is an empty string unless
        /// is_representative_enabled is true. When enabled, the result is also empty if there is no
        /// representative, if the declarant's EORI is non-blank and does not start with HR, or if
        /// the exporter's trimmed EORI is in the listed set. Otherwise, an exporter whose EORI
        /// differs from the company's yields its NatId or EORI.
        /// </summary>
        private static string GetDelegatorId(Party Exporter, Party Declarant, Party Representative, OurCompany MessageSender)
        {
            var special_registered_parties = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };


            var obj = string.Empty;

            var is_representative_enabled = false;
            try
            {
                if (!is_representative_enabled)
                {
                    obj = string.Empty; // not enabled for representative
                }
                else
                    if (Representative == null)
                {
                    obj = string.Empty; // HR (when needed representative party) but not have been assigned
                }
                else if (!string.IsNullOrWhiteSpace(Declarant.EORI) && (Declarant.EORI).Substring(0, 2) != @"HR")
                {
                    obj = string.Empty; // declarant not resident in Croatia
                }
                else if (!string.IsNullOrWhiteSpace(Exporter.EORI) && special_registered_parties.Contains(Exporter.EORI.Trim()))
                {
                    obj = string.Empty; // special registered party
                }
                else if (Exporter.EORI != MessageSender.BasicData.EORI)
                {
                    // DelegatorIdIsNatId on the exporter chooses which of its identifiers is used.
                    obj = Exporter.DelegatorIdIsNatId ? Exporter.NatId : Exporter.EORI;
                }

                if (string.IsNullOrEmpty(obj))
                {
                    obj = String.Empty;
                }
                else
                {
                    // Non-empty results are trimmed, so padded identifiers do not reach the
                    // message headers.
                    obj = obj.Trim();
                }

                return obj;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a fixed prefix and the original message. This
                // includes a null party, or an EORI shorter than two characters making Substring
                // throw.
                throw new Exception(string.Format("{0} {1}", "DelegatorId nije moguće kreirati.", ex.Message));
            }
        }

        private void viewDocument_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Works on the focused row only, not the whole selection.
            AESEXPAttachedDocument aesExpAttachedDocument = ((AESEXPAttachedDocument)this.View.ObjectSpace.GetObject(View.CurrentObject));

            if (aesExpAttachedDocument == null || aesExpAttachedDocument.Document == null) { return; }

            // The file content is copied into memory and handed to the PDF viewer. The stream is
            // disposed once the modal dialog closes.
            using (System.IO.Stream m = new System.IO.MemoryStream())
            {
                aesExpAttachedDocument.Document.SaveToStream(m);
                var z = new ViewPdfForm(m);
                z.ShowDialog();
            }
        }

    }
}
