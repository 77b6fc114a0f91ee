/*
 * Offers actions on lists of customs G2B exchange job messages: show the processed content in a
 * popup or as a regular view, reprocess, upload the raw XML to RGW and save it to a file. Each
 * handler resolves the selected CustomsG2BMessagesExchangeJobMessage in the view's object space
 * and works on its Message. The two show handlers choose a processor by acceptance status, then by
 * subsystem code and, in one handler, by message type, and wrap the returned object in a detail
 * view over a new object space. GetMRN is shared by the upload and export handlers to build file
 * names from the MRN found in the XML.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using System.ComponentModel;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.utils;
using DevExpress.ExpressApp.Editors;
using lit.Module.Clients;
using System.Xml;
using lit.Module.Processors.PNTS;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Templates;
using DevExpress.XtraEditors;
using DevExpress.Persistent.Base;
using DevExpress.LookAndFeel;
using System.IO;

namespace lit.Module.Controllers {
    public class ShowCustomsG2BMessagesControler : ViewController {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Popup variant of the show action; ShowCustomsG2BMessageAction2 below shows the same
        /// content through normal view navigation instead.
        /// </summary>
        private PopupWindowShowAction ShowCustomsG2BMessageAction;
        private SimpleAction Reprocess;
        private SimpleAction ShowCustomsG2BMessageAction2;
        private SimpleAction SendToRGW;
        private SimpleAction Export;

        public ShowCustomsG2BMessagesControler() { InitializeComponent();}
        protected override void OnActivated() {base.OnActivated();}
        protected override void OnViewControlsCreated() {base.OnViewControlsCreated();}
        protected override void OnDeactivated() {base.OnDeactivated();}

        /// <summary>
        /// Needs at least one selected object and reads only the first; the lookups before the try
        /// block are not covered by its catch.
        /// </summary>
        private void ShowCustomsG2BMessageAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            if(View == null) {return;}
            CustomsG2BMessages c = ((CustomsG2BMessagesExchangeJobMessage) View.ObjectSpace.GetObject(View.SelectedObjects[0])).Message;
            Application.CreateObjectSpace();
            // A missing Type or Subsystem becomes an empty string, so the switches below fall
            // through to their default branches.
            string strMessageType = (c.Type == null ? "" : c.Type.DocType);
            string strSubsystem = (c.Subsystem == null ? "" : c.Subsystem.Code);
            AcceptanceStatus _Status = ((CustomsG2BMessages) c).Status;
            DetailView view = null;
            try {
                // Only Accepted and Rejected produce a view; Unknown and InProcess leave view
                // null, so the popup gets no view assigned.
                switch(_Status) {
                        case AcceptanceStatus.Accepted:
                            switch(strSubsystem) {
                                // Here both INST and NAIA2.HR go to the INST processor; the second
                                // show handler routes NAIA2.HR to the HRAIS2 processor and also
                                // handles PNTS.HR.
                                case "INST" : {
                                    // obradi poruku o prihvatu 
                                    object _i = Module.Processors.INSTG2BMessageProcessor.processG2BMessage(strMessageType, c.MessageXml);
                                    // A null result from the processor leaves view null and
                                    // nothing is shown.
                                    if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                    break;
                                }
                                case "NAIA2.HR" : {
                                    // obradi poruku o prihvatu 
                                    object _i = Module.Processors.INSTG2BMessageProcessor.processG2BMessage(strMessageType, c.MessageXml);
                                    if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                    break;
                                }
                                // Any other subsystem code, including the empty string, uses the
                                // default CC processing, whose result goes to CreateDetailView
                                // without a null check.
                                default: {
                                    // ovdje je default obrada CC u2b poruka
                                    view = Application.CreateDetailView(Application.CreateObjectSpace(), Module.Processors.CustomsG2BMessageProcessor.processCCDefault(c.MessageXml));
                                    break;
                                }
                            }
                            break;
                        case AcceptanceStatus.Rejected:
                            // Rejected messages are built from RejectionReason rather than from
                            // the message XML.
                            view = Application.CreateDetailView(Application.CreateObjectSpace(), Module.Processors.CustomsG2BMessageProcessor.processCCRejected(c.RejectionReason));
                            break;
                        case AcceptanceStatus.Unknown:
                            break;
                        case AcceptanceStatus.InProcess:
                            break;
                }
                if(view != null) {
                    // Read-only mode, no commit on accept and a hidden cancel button turn the
                    // popup into a viewer with a single closing button.
                    view.ViewEditMode = ViewEditMode.View;
                    e.View = view;
                    e.DialogController.SaveOnAccept = false;
                    e.DialogController.CancelAction.Active["NothingToCancel"] = false;
                }
            } catch(Exception) {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MessageProcessingFailed"));
            }
        }
        private void ShowCustomsG2BMessageAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {}
        private void Reprocess_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // Handles every selected row; rows whose Message is null are skipped, and no
            // CommitChanges is called by this handler.
            foreach(object o in e.SelectedObjects) {
                CustomsG2BMessagesExchangeJobMessage cm = (CustomsG2BMessagesExchangeJobMessage) View.ObjectSpace.GetObject(o);
                if(cm.Message != null) {
                   cm.Message.ProcessMessage();
                }
            }
        }
        /// <summary>
        /// Follows the same status and subsystem routing as the popup handler but uses
        /// e.SelectedObjects and opens the result through ShowViewParameters.
        /// </summary>
        private void ShowCustomsG2BMessageAction2_Execute(object sender, SimpleActionExecuteEventArgs e) {
            if(View == null) {return;}
            CustomsG2BMessages c = ((CustomsG2BMessagesExchangeJobMessage) View.ObjectSpace.GetObject(e.SelectedObjects[0])).Message;
            Application.CreateObjectSpace();
            string strMessageType = (c.Type == null ? "" : c.Type.DocType);
            string strSubsystem = (c.Subsystem == null ? "" : c.Subsystem.Code);
            AcceptanceStatus _Status = ((CustomsG2BMessages) c).Status;
            DetailView view = null;
            try {
                switch(_Status) {
                        case AcceptanceStatus.Accepted:
                            switch(strSubsystem) {
                                case "INST" : {
                                    // obradi poruku o prihvatu 
                                    object _i = Module.Processors.INSTG2BMessageProcessor.processG2BMessage(strMessageType, c.MessageXml);
                                    if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                    break;
                                }
                                case "NAIA2.HR" : {
                                    // For NAIA2.HR the two listed types reach the HRAIS2 processor
                                    // with an empty message type, e.g. "CC429H15A-MSG.HRAIS2"
                                    // becomes processG2BMessage("", xml); every other type is
                                    // passed through as is.
                                    switch(strMessageType) {
                                        case ("CC429H15A-MSG.HRAIS2") : {
                                            object _i = Module.Processors.HRAIS2MessageProcessor.processG2BMessage("",c.MessageXml);
                                            if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                            break;
                                        }
                                        case ("CC493H15A-MSG.HRAIS2") : {
                                            object _i = Module.Processors.HRAIS2MessageProcessor.processG2BMessage("",c.MessageXml);
                                            if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                            break;
                                        }
                                        default: {
                                            object _i = Module.Processors.HRAIS2MessageProcessor.processG2BMessage(strMessageType, c.MessageXml);
                                            if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                            break;
                                        }
                                    }
                                    break;
                                }
                                // PNTS.HR messages use their own processor, with the same null
                                // check as the other branches.
                                case "PNTS.HR" : {
                                    // obradi poruku o prihvatu 
                                    object _i = PNTSMessageProcessor.processG2BMessage(strMessageType, c.MessageXml);
                                    if(_i != null) {view = Application.CreateDetailView(Application.CreateObjectSpace(), _i); }
                                    break;
                                }
                                default: {
                                    // ovdje je default obrada CC u2b poruka
                                    view = Application.CreateDetailView(Application.CreateObjectSpace(), Module.Processors.CustomsG2BMessageProcessor.processCCDefault(c.MessageXml));
                                    break;
                                }
                            }
                            break;
                        case AcceptanceStatus.Rejected:
                            view = Application.CreateDetailView(Application.CreateObjectSpace(), Module.Processors.CustomsG2BMessageProcessor.processCCRejected(c.RejectionReason));
                            break;
                        case AcceptanceStatus.Unknown:
                            break;
                        case AcceptanceStatus.InProcess:
                            break;
                }
                if(view != null) {
                    // Unlike the popup path, the view mode and dialog options are left at their
                    // defaults here.
                    e.ShowViewParameters.CreatedView = view;
                }
            } catch(Exception) {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "MessageProcessingFailed"));
            }
        }
        private void ShowCustomsG2BMessagesControler_Activated(object sender, EventArgs e) {}
        /// <summary>
        /// The whole upload sits in the try block, so any failure, including parsing the XML for
        /// the MRN, ends in a 10-second error message and a trace entry.
        /// </summary>
        private void SendToRGW_Execute(object sender, SimpleActionExecuteEventArgs e) {
            try {
                CustomsG2BMessages c = ((CustomsG2BMessagesExchangeJobMessage) View.ObjectSpace.GetObject(e.SelectedObjects[0])).Message;
                Application.CreateObjectSpace();
                string strMessageType = (c.Type == null ? "" : c.Type.DocType);
                string strSubsystem = (c.Subsystem == null ? "" : c.Subsystem.Code);
                string MRN = GetMRN(c.MessageXml);
                bool bTestMode = Module.litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.EORI == "HR00000000000" ? false: false;
                // Type must be non-null here; e.g. type code "IE029 " with MRN "ABC" gives
                // "IE029_ABC.txt", and an empty MRN gives "IE029_.txt".
                string strFileName = string.Format("{0}_{1}.txt", c.Type.Code.Trim(), MRN);
                if(bTestMode) {
                    XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "TestModeActive"));
                }
                // The success message and trace line are reached only after the upload returns
                // without throwing.
                Clients.RGWClient.UploadMessage(strFileName, c.MessageXml, bTestMode);
                // Confirms the upload with a 5-second info message showing the file name.
                MessageOptions options = new MessageOptions();
                options.Duration = 5000;
                options.Message = string.Format("{0}",strFileName);
                options.Web.Position = InformationPosition.Top;
                options.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "OK");
                options.Type = InformationType.Info;
                options.Win.Type = WinMessageType.Alert;
                Application.ShowViewStrategy.ShowMessage(options);
                Tracing.Tracer.LogText(string.Format("Sent to RGW: {0}", strFileName));
            } catch(Exception ex) {
                MessageOptions o = new MessageOptions();
                o.Duration = 10000;
                o.Message = string.Format("{0}", ex.Message);
                o.Web.Position = InformationPosition.Top;
                o.Win.Caption = CaptionHelper.GetLocalizedText("Messages", "Error");
                o.Type = InformationType.Error;
                o.Win.Type = WinMessageType.Alert;
                Application.ShowViewStrategy.ShowMessage(o);
                Tracing.Tracer.LogText(string.Format("Error: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Parses the message bytes and picks the MRN path by the root element's local name; IE493,
        /// IE593 and any unlisted root return an empty string.
        /// </summary>
        private string GetMRN(byte[] messageXml) {
            XmlDocument doc = new XmlDocument();
            // Malformed XML makes Load throw XmlException; SendToRGW catches it, but
            // Export_Execute does not.
            using(System.IO.MemoryStream buffer = new System.IO.MemoryStream(messageXml)) {
                doc.Load(buffer);
            }
            XmlElement u2bmessage = doc.DocumentElement;
            XmlNode MRN = null;
            switch(doc.DocumentElement.LocalName) {
                case "CC029C":
                    MRN = XMLProcessorHelper.SelectSingleChildNode(u2bmessage, "TransitOperation/MRN", true);
                    break;
                case "CC429H15A":
                    MRN = XMLProcessorHelper.SelectSingleChildNode(u2bmessage, "BusinessHeader/ImportOperation/MRN", true);
                    break;
                case "CC529C":
                    MRN = XMLProcessorHelper.SelectSingleChildNode(u2bmessage, "ExportOperation/MRN", true);
                    break;
                case "IE493":
                    break;
                case "IE593":
                    break;
            }
            // Trims surrounding whitespace from the MRN text so file names built from it carry no
            // padding.
            return MRN == null ? "" : MRN.InnerText.Trim();
        }

        /// <summary>
        /// Writes the stored message bytes unchanged to a user-chosen file, proposing "&lt;type
        /// code&gt;_&lt;MRN&gt;.xml" as the name.
        /// </summary>
        private void Export_Execute(object sender, SimpleActionExecuteEventArgs e) {
            CustomsG2BMessages c = ((CustomsG2BMessagesExchangeJobMessage) View.ObjectSpace.GetObject(e.SelectedObjects[0])).Message;
            string MRN = GetMRN(c.MessageXml);
            string filename = string.Format("{0}_{1}.xml", c.Type.Code.Trim(), MRN);
            using(XtraSaveFileDialog dialog = new XtraSaveFileDialog()) {
                dialog.CheckPathExists = true;
                dialog.OverwritePrompt = true;
                dialog.AddExtension = true;
                dialog.DefaultExt = "xml";
                dialog.FileName = filename;
                // Cancelling the dialog sets filename to null, which makes the check below return
                // without writing.
                if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    filename = dialog.FileName;
                } else {
                    filename = null;
                }
            }
            if(string.IsNullOrWhiteSpace(filename)) {
                return;
            }

            // FileMode.Create replaces an existing file; the dialog's overwrite prompt is the only
            // confirmation.
            using(FileStream file = new FileStream(filename, FileMode.Create)) {
                using(MemoryStream stream = new MemoryStream(c.MessageXml)) {
                    // Starts copying from the first byte so the file is a byte-for-byte copy of
                    // MessageXml.
                    stream.Position = 0;
                    stream.CopyTo(file);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SendToRGW is enabled only for a single selected row whose Type.Code is IE029, IE429 or
        /// IE529, and it asks for confirmation; Export also needs exactly one row, while Reprocess
        /// accepts any number.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Export = new SimpleAction(components);
            SendToRGW = new SimpleAction(components);
            ShowCustomsG2BMessageAction = new PopupWindowShowAction(components);
            Reprocess = new SimpleAction(components);
            ShowCustomsG2BMessageAction2 = new SimpleAction(components);
            // Export
            Export.Caption = "Export";
            Export.Category = "Export";
            Export.ConfirmationMessage = null;
            Export.Id = "4fde0ee2-4287-4587-babd-08710afb00f2";
            Export.ImageName = "exporttoxml";
            Export.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            Export.ToolTip = null;
            Export.Execute += new SimpleActionExecuteEventHandler(Export_Execute);
            // SendToRGW
            SendToRGW.Caption = "RGW";
            SendToRGW.Category = "Export";
            SendToRGW.ConfirmationMessage = "Da li ste sigurni ?";
            SendToRGW.Id = "SendToRGW";
            SendToRGW.ImageName = "B2B_RGW_send-mail_plane";
            SendToRGW.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            SendToRGW.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            SendToRGW.TargetObjectsCriteria = "Type.Code in ('IE029','IE429','IE529')";
            SendToRGW.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            SendToRGW.TargetObjectType = typeof(CustomsG2BMessagesExchangeJobMessage);
            SendToRGW.ToolTip = "Pošalji poruku u Rijeka Gateway informatički sistem.";
            SendToRGW.TypeOfView = typeof(DevExpress.ExpressApp.View);
            SendToRGW.Execute += new SimpleActionExecuteEventHandler(SendToRGW_Execute);
            // ShowCustomsG2BMessageAction
            ShowCustomsG2BMessageAction.AcceptButtonCaption = null;
            ShowCustomsG2BMessageAction.CancelButtonCaption = null;
            ShowCustomsG2BMessageAction.Caption = "Prikaži carinsku G2B poruku";
            ShowCustomsG2BMessageAction.Category = "x";
            ShowCustomsG2BMessageAction.ConfirmationMessage = null;
            ShowCustomsG2BMessageAction.Id = "ShowCustomsG2BMessageAction1";
            ShowCustomsG2BMessageAction.ImageName = "eye";
            ShowCustomsG2BMessageAction.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            ShowCustomsG2BMessageAction.TargetObjectType = typeof(CustomsG2BMessagesExchangeJobMessage);
            ShowCustomsG2BMessageAction.TargetViewType = ViewType.ListView;
            ShowCustomsG2BMessageAction.ToolTip = null;
            ShowCustomsG2BMessageAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            ShowCustomsG2BMessageAction.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(ShowCustomsG2BMessageAction_CustomizePopupWindowParams);
            ShowCustomsG2BMessageAction.Execute += new PopupWindowShowActionExecuteEventHandler(ShowCustomsG2BMessageAction_Execute);
            // Reprocess
            Reprocess.Caption = "Obradi";
            Reprocess.ConfirmationMessage = null;
            Reprocess.Id = "Reprocess";
            Reprocess.TargetObjectType = typeof(CustomsG2BMessagesExchangeJobMessage);
            Reprocess.TargetViewType = ViewType.ListView;
            Reprocess.ToolTip = "Ponovo obradi poruku.";
            Reprocess.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            Reprocess.Execute += new SimpleActionExecuteEventHandler(Reprocess_Execute);
            // ShowCustomsG2BMessageAction2
            ShowCustomsG2BMessageAction2.Caption = "Prikaži carinsku G2B poruku";
            ShowCustomsG2BMessageAction2.Category = "View";
            ShowCustomsG2BMessageAction2.ConfirmationMessage = null;
            ShowCustomsG2BMessageAction2.Id = "ShowCustomsG2BMessageAction2";
            ShowCustomsG2BMessageAction2.ImageName = "eye";
            ShowCustomsG2BMessageAction2.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            ShowCustomsG2BMessageAction2.TargetObjectType = typeof(CustomsG2BMessagesExchangeJobMessage);
            ShowCustomsG2BMessageAction2.TargetViewType = ViewType.ListView;
            ShowCustomsG2BMessageAction2.ToolTip = null;
            ShowCustomsG2BMessageAction2.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            ShowCustomsG2BMessageAction2.Execute += new SimpleActionExecuteEventHandler(ShowCustomsG2BMessageAction2_Execute);
            // ShowCustomsG2BMessagesControler
            Actions.Add(Export);
            Actions.Add(SendToRGW);
            Actions.Add(ShowCustomsG2BMessageAction);
            Actions.Add(Reprocess);
            Actions.Add(ShowCustomsG2BMessageAction2);
            TargetObjectType = typeof(CustomsG2BMessagesExchangeJobMessage);
            Activated += new EventHandler(ShowCustomsG2BMessagesControler_Activated);
        }
    }
}
