/*
 * Turns a selected sales invoice into an outgoing electronic delivery record that holds the
 * invoice serialized as a UBL Invoice or CreditNote document. The designer-built SimpleAction,
 * enabled only for invoices matching PaymentType.Code = 'T', runs PrepareToSendAction_Execute.
 * That handler opens a modal popup over a new eInvoiceSendPara parameter object and hooks
 * PrepareToSendActiondlg_Accepting to the dialog's Accepting event. On accept, the handler finds
 * or creates the invoice's eDelivery and adds a ReadyToSend status. It converts the invoice to the
 * UBL type, adds PDF and uploaded attachments through AddAttachmentsData, stores the serialized
 * bytes and commits the invoice view's object space.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators.Sales;
using System.Globalization;
using System.IO;
using DevExpress.ExpressApp.SystemModule;
using SecureBlackbox.PKI;
using SecureBlackbox.XML;
using FINAConnector;
using DevExpress.Xpo.Logger;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Utils;
using DevExpress.Utils.Diagnostics;
using DevExpress.Persistent.BaseImpl;
using cc429Visualiser;
using CC429H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A;
using CC529AVisualiser;
using lit.Module.BusinessObjects.AES.EXP;
using CC029AVisualiser;

namespace lit.Module.Controllers.Sales
{


    public partial class eInvoicing : ViewController
    {
        /// <summary>
        /// Builds the action and sets TargetObjectType to Invoice, so this controller only
        /// activates in views of invoices.
        /// </summary>
        public eInvoicing()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.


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
        /// Supplies a read-only detail view of a fresh eInvoiceSendPara as the popup view.
        /// Accepting it does not save, and its Cancel action is switched off under the
        /// "NothingToCancel" key.
        /// </summary>
        private void PreparetoSendAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            Invoice invToProcess = null;
            // Resolves the invoice from the popup view's selection when there is one, else from
            // the controller's view. Index 0 needs at least one selected object.
            if (e.View != null && e.View.SelectedObjects != null)
                invToProcess = (Invoice)(View.ObjectSpace.GetObject(e.View.SelectedObjects[0]));
            else if (View != null)
                invToProcess = (Invoice)(View.ObjectSpace.GetObject(View.SelectedObjects[0]));
            else
                return;

            Application.CreateObjectSpace();
            eInvoiceSendPara data1 = new eInvoiceSendPara();
            DetailView detailView = null;
            try
            {
                detailView = Application.CreateDetailView(Application.CreateObjectSpace(), data1);

                if (detailView != null)
                {

                    detailView.ViewEditMode = ViewEditMode.View;
                    // Use the created DetailView as a Dialog Controller target.
                    e.View = detailView;
                    // The parameter object only carries choices for this send, so accepting the
                    // popup must not commit it.
                    e.DialogController.SaveOnAccept = false;
                    e.DialogController.CancelAction.Active["NothingToCancel"] = false;
                }
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText(@"Messages", "MessageProcessingFailed"));
            }

        }

        /// <summary>
        /// Entry point of the action. It stops if there is no view; otherwise it sets up the popup
        /// dialog. The catch only covers dialog setup: the Accepting handler runs later, outside
        /// this try block.
        /// </summary>
        private void PrepareToSendAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {

            Invoice invToProcess = null;
            if (View != null)
                invToProcess = (Invoice)(View.ObjectSpace.GetObject(View.SelectedObjects[0]));
            else
                return;
            Application.CreateObjectSpace();
            eInvoiceSendPara data1 = new eInvoiceSendPara();

            try
            {
                PrepareToSendActiondlg(e, data1);
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText(@"Messages", "MessageProcessingFailed"));
            }
        }

        /// <summary>
        /// Runs when the user accepts the parameter dialog. It works in the invoice view's object
        /// space, so the delivery, status and content objects are all saved by the single
        /// CommitChanges at the end.
        /// </summary>
        private void PrepareToSendActiondlg_Accepting(object sender, DialogControllerAcceptingEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            Invoice invToProcess = (Invoice)(os.GetObject(View.SelectedObjects[0]));
            ((DialogController)sender).Frame.View.ObjectSpace.CommitChanges();
            // The accepted dialog's current object is the eInvoiceSendPara the user filled in. Its
            // flags and attachment list drive AddAttachmentsData.
            eInvoiceSendPara data = (eInvoiceSendPara)e.AcceptActionArgs.CurrentObject;

            var user = litModule.CurrentUserBusinessEnvironmentObject;

            eDelivery ed;
            // An invoice keeps one eDelivery. A repeated send reuses it and appends another
            // status, but it gets a newly created content object.
            if (invToProcess.eDelivery == null)
            {
                ed = os.CreateObject<eDelivery>();
                invToProcess.eDelivery = ed;
            }
            else
            {

                ed = invToProcess.eDelivery;
            }
            if (invToProcess.SendAseReporting)
            {
                ed.eDeliveryChannel = eDeliveryChannel.eReporting;
            }
            else
            {
                ed.eDeliveryChannel = eDeliveryChannel.eInvoice;
            }


            ed.Party = os.GetObject<lit.Module.BusinessObjects.Party>(invToProcess.Customer);
            // This value is provisional. PopulateeDeliveryObject overwrites PartyID with the first
            // PartyIdentification ID of the UBL customer party when that array is not empty.
            ed.PartyID = ed.Party.NatId;

            eDeliveryContent edc = os.CreateObject<eDeliveryContent>();

            eDeliveryStatus ss = os.CreateObject<eDeliveryStatus>();
            ss.Code = eDeliveryStatusCode.ReadyToSend;
            // The status time is stored in UTC, while PopulateeDeliveryObject stamps ed.Date with
            // local time.
            ss.Date = DateTime.UtcNow;
            ss.Desc = "";

            ed.Status.Add(ss);
            // The new status is both appended to the history and made current, so the delivery
            // reads as ReadyToSend after the commit.
            ed.CurrentStatus = ss;

            lit.Module.Generators.Sales.InvoiceType toSend = default(lit.Module.Generators.Sales.InvoiceType);
            // Only Invoice and CreditNote_Storno produce content. Any other document type leaves
            // the delivery fields unset and an empty content object, and these are still
            // committed.
            switch (invToProcess.DocumentType)
            {
                case (eDocumentType.Invoice):
                    toSend = eInvoiceMessageGenerator.ConvertToInvoiceType((Invoice)(View.ObjectSpace.GetObject(View.SelectedObjects[0])));
                    PopulateeDeliveryObject(ed, toSend);

                    // Attachments must be placed on the UBL object before serialization on the
                    // next line, so that they end up inside the stored XML bytes.
                    toSend.AdditionalDocumentReference = AddAttachmentsData(invToProcess, data);
                    PopulateeDeliveryContentObject(edc, toSend);
                    break;
                case (eDocumentType.CreditNote_Storno):
                    lit.Module.Generators.Sales.CreditNoteType toSend1 = eInvoiceMessageGenerator.ConvertToCreditNoteType((Invoice)(View.ObjectSpace.GetObject(View.SelectedObjects[0])));
                    PopulateeDeliveryObject(ed, toSend1);
                    toSend1.AdditionalDocumentReference = AddAttachmentsData(invToProcess, data);
                    PopulateeDeliveryContentObject(edc, toSend1);
                    break;
                default:
                    break;
            }

            ed.Content = edc;



            os.CommitChanges();
            // When a c:\test directory exists, the serialized XML is also written there as
            // eRacunTest.xml, replacing any earlier file.
            bool test = Directory.Exists(@"c:\test");
            if (test)
            {
                System.IO.File.WriteAllBytes(@"c:\test\eRacunTest.xml", ed.Content.Content);
            }
        }
        /// <summary>
        /// Collects the UBL additional document references in a fixed order: invoice PDF, customs
        /// declaration PDF, then uploaded files. It never returns null; with nothing selected it
        /// returns an empty array.
        /// </summary>
        private lit.Module.Generators.Sales.DocumentReferenceType[] AddAttachmentsData(Invoice inv, eInvoiceSendPara data)
        {
            List<lit.Module.Generators.Sales.DocumentReferenceType> toSend = new List<lit.Module.Generators.Sales.DocumentReferenceType>();
            if (data.AttachInvoice)
            {
                // The invoice PDF is rendered with the report set on the invoice's type, with a
                // one-item list as data source.
                ReportDataV2 rd = inv.Type.Report;
                var l = GetReport(rd);
                string docType = "RN";
                string docId = "";
                docId = inv.ReferenceNumber;
                List<Invoice> a = new List<Invoice>() { inv };
                using (MemoryStream mem = ExportReportAsPdf<Invoice>(l, a))
                {
                    // The reference ID and file name both come from "RN" plus the trimmed
                    // reference number. For example, " 123 " gives ID RN_123 and file RN_123.pdf.
                    toSend.Add(new lit.Module.Generators.Sales.DocumentReferenceType(string.Format("{0}_{1}", docType, docId.Trim()), new lit.Module.Generators.Sales.AttachmentType(new lit.Module.Generators.Sales.BinaryObjectType(mem.ToArray(), "", "application/pdf", "", "", "", string.Format("{0}_{1}.pdf", docType, docId.Trim())))));
                }
            }

            if (data.AttachCustomDeclaration)
            {
                // A missing declaration, type or code all collapse to "", which matches no case,
                // so nothing is attached.
                string mrnType = inv?.GoodsDeclaration?.DeclarationType?.Code ?? "";
                switch (mrnType)
                {

                    case ("HRAIS2H1H5"):
                        generateDeclarationdata<lit.Module.BusinessObjects.HRAIS2H1H5Header, CC429H15A>(inv, toSend);
                        break;
                    case ("AESEXP"):
                        generateDeclarationdata<lit.Module.BusinessObjects.AES.EXP.AESEXPHeader, CC529CType>(inv, toSend);
                        break;
                    case ("NCTSTRA"):
                        generateDeclarationdata<lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAHeader, CC029CType>(inv, toSend);
                        break;
                }
            }

            // Uploaded files are added whenever the list holds items. An empty Type defaults to
            // application/pdf, and only the file name part of Path is used, so C:\docs\a.pdf
            // becomes a.pdf.
            if (data.Attachments.Count > 0)
            {
                toSend.AddRange(from x in data.Attachments
                                select new lit.Module.Generators.Sales.DocumentReferenceType(x.Name, new lit.Module.Generators.Sales.AttachmentType(new lit.Module.Generators.Sales.BinaryObjectType(x.Content, "", (!string.IsNullOrEmpty(x.Type) ? x.Type : "application/pdf"), "", "", "", Path.GetFileName(x.Path)))
                                ));
            }
            if (toSend.Count > 0)
                return toSend.ToArray();

            return new lit.Module.Generators.Sales.DocumentReferenceType[0] { };
        }
        /// <summary>
        /// Builds the report either by instantiating the predefined report class, which must derive
        /// from XtraReport, or by loading a stored XML layout from the Content bytes.
        /// </summary>
        public XtraReport GetReport(ReportDataV2 reportData)
        {
            XtraReport report = null;
            if (reportData.IsPredefined)
            {
                Type reportType = reportData.PredefinedReportType;
                if (reportType == null)
                {
                    throw new InvalidOperationException("PredefinedReportType is null.");
                }
                object instance = Activator.CreateInstance(reportType);
                if (!(instance is XtraReport))
                {
                    throw new InvalidOperationException("PredefinedReportType is not an XtraReport.");
                }
                report = (XtraReport)instance;
            }
            else
            {
                report = new XtraReport();
                using (MemoryStream stream = new MemoryStream(reportData.Content))
                {
                    report.LoadLayoutFromXml(stream);
                }
            }
            return report;
        }

        /// <summary>
        /// Finds the declaration header of type T whose MRN equals the invoice declaration's MRN.
        /// It renders that header's stored customs message, deserialized as S, into a PDF
        /// reference. It adds nothing when T is not one of the three header types, the header is
        /// missing, or no message data is found.
        /// </summary>
        private void generateDeclarationdata<T, S>(Invoice inv, List<lit.Module.Generators.Sales.DocumentReferenceType> docs) where T : DevExpress.Persistent.BaseImpl.BaseObject
        {
            byte[] mrnData = null;
            string id = "";
            string msgFly = "";
            XtraReport l = null;
            
            string pName = inv.GoodsDeclaration.MRN;
            
                
                T mrn;
                // The type name of T selects three things: the message document type passed to
                // GetG2BMessageData, the visualisation report, and the prefix used in the
                // attachment name.
                switch (typeof(T).Name)
                {
                    case "HRAIS2H1H5Header":
                        id = "CC429H15A-MSG.HRAIS2";
                        l = new cc429Visualiser.CC429H15AVisualisation();
                        msgFly = "IE429";
                        break;
                    case "AESEXPHeader":
                        id = "CC529C-MSG.ECS";
                        l = new CC529AAVisualisation();
                        msgFly = "IE529";
                        break;
                    case "NCTSTRAHeader":
                        id = "CC029C-MSG.NCTS";
                        l = new CC029AAVisualisation();
                        msgFly = "IE029";
                        break;
                    default:
                        return;
                }
                // A new object space for T is used for this lookup, separate from the invoice
                // view's object space.
                mrn = this.Application.CreateObjectSpace(typeof(T)).FindObject<T>(new BinaryOperator("MRN", pName));
                if (mrn != null)
                {
                    mrnData = lit.Module.Utils.BOHelpers.GetG2BMessageData<T>(id, mrn, this.Application);

                    if (mrnData != null)
                    {
                        using (MemoryStream mem = ExportReportAsPdf<S>(l, lit.Module.Utils.BOHelpers.CreateG2BMessageData<S>(mrnData)))
                        {
                            // The ID uses the trimmed MRN but the file name does not. For example,
                            // NCTS with MRN "X1 " gives ID IE029_X1 and file IE029_X1 .pdf.
                            docs.Add(new lit.Module.Generators.Sales.DocumentReferenceType(string.Format("{0}_{1}", msgFly, pName.Trim()), new lit.Module.Generators.Sales.AttachmentType(new lit.Module.Generators.Sales.BinaryObjectType(mem.ToArray(), "", "application/pdf", "", "", "", string.Format("{0}_{1}.pdf", msgFly, pName)))));
                        }
                    }
                }
            
            
        }
        /// <summary>
        /// Data that is not already an IList&lt;T&gt; is copied into a List&lt;T&gt; before
        /// binding. The document is generated, exported to a new stream, and the stream is rewound
        /// to the start for the caller, who owns and disposes it.
        /// </summary>
        private static MemoryStream ExportReportAsPdf<T>(XtraReport report, IEnumerable<T> data)
        {
            report.DataSource = (data is IList<T>) ? data : new List<T>(data);
            report.CreateDocument();
            MemoryStream memoryStream = new MemoryStream();
            report.ExportToPdf(memoryStream);
            memoryStream.Position = 0;

            return memoryStream;
        }
        /// <summary>
        /// Same export, but it binds a single Invoice object directly as the data source instead of
        /// a list.
        /// </summary>
        private static MemoryStream ExportReportAsPdf(XtraReport report, Invoice data)
        {
            report.DataSource = data;
            report.CreateDocument();
            MemoryStream memoryStream = new MemoryStream();
            report.ExportToPdf(memoryStream);
            memoryStream.Position = 0;

            return memoryStream;
        }
        /// <summary>
        /// Popunjava eDeliveryContent objekat sa binarnim sadrzajem UBL objekta eInvoice tipa
        /// </summary>
        private void PopulateeDeliveryContentObject(eDeliveryContent ed, lit.Module.Generators.Sales.InvoiceType inv)
        {


            // The serializer's stream is disposed once its bytes have been copied into the content
            // object.
            using (MemoryStream st = eInvoiceMessageGenerator.SerializeToeInvoice(inv))
            {
                PopulateeDeliveryContentObject(ed, st);

            }
        }
        /// <summary>
        /// Popunjava eDeliveryContent objekat sa binarnim sadrzajem UBL objekta eCreditNote tipa
        /// </summary>
        private void PopulateeDeliveryContentObject(eDeliveryContent ed, lit.Module.Generators.Sales.CreditNoteType inv)
        {


            using (MemoryStream st = eInvoiceMessageGenerator.SerializeToCreditNote(inv))
            {
                PopulateeDeliveryContentObject(ed, st);

            }
        }
        /// <summary>
        /// ToArray copies the whole stream whatever its position, so the array allocated first is
        /// replaced by a copy of all serialized bytes.
        /// </summary>
        private void PopulateeDeliveryContentObject(eDeliveryContent ed, MemoryStream st)
        {
            int bytesToRead = (int)st.Length;
            ed.Content = new byte[bytesToRead];
            st.Position = 0;
            ed.Content = st.ToArray();


        }
        /// <summary>
        /// Shows the parameter object in a modal popup with a fresh DialogController. Clicking
        /// Accept then reaches PrepareToSendActiondlg_Accepting, which does the actual preparation.
        /// </summary>
        private void PrepareToSendActiondlg(SimpleActionExecuteEventArgs e, eInvoiceSendPara data1)
        {
            //  Get the new object and its View. The ObjectSpace must be different from the current one.  
            IObjectSpace os = Application.CreateObjectSpace(typeof(eInvoiceSendPara));
            os.CommitChanges();
            e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, (object)data1);
            // Specify how the created View is displayed in the UI.
            e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
            e.ShowViewParameters.Context = TemplateContext.PopupWindow;
            // Create the Dialog Controller by using the Controller's creator The Controller is instantiated based on the default Controller list.  
            DialogController dialogController = Application.CreateController<DialogController>();
            // Subscribe to the standard Controller's events.  
            dialogController.Accepting += new EventHandler<DialogControllerAcceptingEventArgs>(PrepareToSendActiondlg_Accepting);
            // Pass the CreateController to the View's Controller list.  
            e.ShowViewParameters.Controllers.Add(dialogController);
        }
        private void PopulateeDeliveryObject(eDelivery ed, lit.Module.Generators.Sales.InvoiceType inv)
        {
            ed.Date = DateTime.Now;
            ed.Direction = eDeliveryDirectionType.Outgoing;

            // IssueDate must be exactly four-digit year, month and day joined by dashes. Any other
            // form throws FormatException, which the Accepting handler does not catch.
            ed.DocumentDate = DateTime.ParseExact(inv.IssueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

            ed.DocumentId = inv.ID;

            ed.DocumentType = eDocumentType.Invoice;



            // EndpointID must be present on the customer party. A null customer party, party or
            // endpoint throws here.
            ed.EndPointId = inv.AccountingCustomerParty.Party.EndpointID.Value;



            if (inv.AccountingCustomerParty.Party.PartyIdentification.Length > 0)
            {
                ed.PartyID = inv.AccountingCustomerParty.Party.PartyIdentification[0].ID;
            }

        }
        /// <summary>
        /// Mirrors the invoice overload for a UBL credit note, but marks the delivery as
        /// CreditNote_Storno.
        /// </summary>
        private void PopulateeDeliveryObject(eDelivery ed, lit.Module.Generators.Sales.CreditNoteType inv)
        {
            ed.Date = DateTime.Now;
            ed.Direction = eDeliveryDirectionType.Outgoing;

            ed.DocumentDate = DateTime.ParseExact(inv.IssueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

            ed.DocumentId = inv.ID;

            ed.DocumentType = eDocumentType.CreditNote_Storno;



            ed.EndPointId = inv.AccountingCustomerParty.Party.EndpointID.Value;



            if (inv.AccountingCustomerParty.Party.PartyIdentification.Length > 0)
            {
                ed.PartyID = inv.AccountingCustomerParty.Party.PartyIdentification[0].ID;
            }

        }
        /// <summary>
        /// Same popup setup as PreparetoSendAction1_CustomizePopupWindowParams: a read-only
        /// parameter view, no save on accept, and Cancel disabled.
        /// </summary>
        private void PrepareToSendAction2_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            Invoice invToProcess = null;

            if (e.View != null && e.View.SelectedObjects != null)
            {
                invToProcess = (Invoice)View.ObjectSpace.GetObject(e.View.SelectedObjects[0]);
            }
            else if (View != null)
                invToProcess = (Invoice)(View.ObjectSpace.GetObject(View.SelectedObjects[0]));
            else
                return;
            Application.CreateObjectSpace();
            eInvoiceSendPara data1 = new eInvoiceSendPara();

            DetailView detailView = null;
            try
            {
                detailView = Application.CreateDetailView(Application.CreateObjectSpace(), data1);
                if (detailView != null)
                {
                    detailView.ViewEditMode = ViewEditMode.View;
                    // Use the created DetailView as a Dialog Controller target.
                    e.View = detailView;
                    e.DialogController.SaveOnAccept = false;
                    e.DialogController.CancelAction.Active["NothingToCancel"] = false;
                }

            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, CaptionHelper.GetLocalizedText(@"Messages", "MessageProcessingFailed"));
            }

        }
    }
    /// <summary>
    /// A non-persistent parameter object shown in the send dialog. Id is its hidden key.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent]
    public class eInvoiceSendPara
    {
        [DevExpress.ExpressApp.Data.Key]
        [System.ComponentModel.Browsable(false)]
        public System.Guid Id;
        public bool AttachInvoice { get; set; }
        public bool AttachCustomDeclaration { get; set; } = false;
        public bool AttachDocuments { get; set; }

        private System.ComponentModel.BindingList<eInvoiceSendParaAttachedDocuments> _Attachments;
        /// <summary>
        /// The list is created on first read, so callers such as AddAttachmentsData get an empty
        /// list rather than null.
        /// </summary>
        public System.ComponentModel.BindingList<eInvoiceSendParaAttachedDocuments> Attachments
        {
            get
            {
                if (_Attachments == null)
                {
                    _Attachments = new System.ComponentModel.BindingList<eInvoiceSendParaAttachedDocuments>();
                }

                return _Attachments;
            }

        }


    }

    [DevExpress.ExpressApp.DC.DomainComponent]
    public class eInvoiceSendParaAttachedDocuments
    {

        [DevExpress.ExpressApp.Data.Key]
        [System.ComponentModel.Browsable(false)]
        public System.Guid Id;
        public string Name { get; set; }

        /// <summary>
        /// The editor offers these three MIME types as predefined choices.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefault("PredefinedValues", "application/pdf;image/gif;image/jpeg")]
        public string Type { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Holds the raw file bytes. It is hidden and read-only in the UI, and its size is
        /// unlimited.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "False")]
        [DevExpress.Xpo.Size(-1)]
        [System.ComponentModel.Browsable(false)]
        public byte[] Content { get; set; }

    }

    public static class eDeliveryHelpers
    {
        /// <summary>
        /// Looks for an HRAIS2 message: it first takes G2B messages whose CorId is the
        /// declaration's Oid, then messages whose CorId is each of those messages' DocUuid. It
        /// returns the Message of the first one of type CC429H15A-MSG.HRAIS2.
        /// </summary>
        public static byte[] Get429Data(byte[] data, lit.Module.BusinessObjects.HRAIS2H1H5Header declaration, XafApplication app)
        {
            IObjectSpace os2 = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
            os2 = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));
            foreach (lit.Module.BusinessObjects.CustomsG2BMessages resp in os2.GetObjects((typeof(lit.Module.BusinessObjects.CustomsG2BMessages)), DevExpress.Data.Filtering.CriteriaOperator.Parse("CorId=?", declaration.Oid)))
            {
                foreach (lit.Module.BusinessObjects.CustomsG2BMessages response in os2.GetObjects((typeof(lit.Module.BusinessObjects.CustomsG2BMessages)), DevExpress.Data.Filtering.CriteriaOperator.Parse("CorId=?", resp.DocUuid)))
                {
                    // Once data is non-null, each later inner loop exits at once. As a result, the
                    // first match is kept, and a non-null argument passed in is returned
                    // unchanged.
                    if (data != null)
                        break;
                    if (response.Type != null)
                    {
                        if (response.Type.DocType == "CC429H15A-MSG.HRAIS2")
                        {
                            data = response.Message;
                            break;
                        }
                    }
                }
            }

            return data;
        }
    }



}
