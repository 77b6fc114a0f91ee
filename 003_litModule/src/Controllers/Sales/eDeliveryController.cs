/*
 * Drives electronic document exchange for eDelivery records from list views. Every handler that
 * talks to the provider gets its client through GeteDeliveryClient, which builds the client once
 * from the current company's G2B settings and caches it in Client. Handlers that change data copy
 * the selected records into a fresh object space, or query them there by date. The client then
 * updates or creates records in that space, and the handler commits only after the client call
 * returns. Period-based actions share the parameters object and popup built by
 * getIncomingDocuments_CustomizePopupWindowParams. Export writes stored XML content to disk
 * through a save dialog, either as one file or as a zip archive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Clients;
using lit.Module.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using System.IO;
using System.IO.Compression;

namespace lit.Module.Controllers.Sales {
    public partial class eDeliveryController : ViewController {

        /// <summary>
        /// Cached provider client, kept for the life of this controller instance; once set, later
        /// calls of GeteDeliveryClient return it without rereading company settings.
        /// </summary>
        private IeDeliveryClient Client { get; set; }

        public eDeliveryController() {
            // InitializeComponent creates the seven actions, wires the handlers below and limits
            // the controller to list views of eDelivery.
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

        private void sendOutgoingDocument_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // A separate object space keeps the client's changes apart from the list view's object
            // space until CommitChanges.
            IObjectSpace os = Application.CreateObjectSpace();

            var eDeliveryClient = GeteDeliveryClient();
            // Selected objects are reloaded into os so the client works on copies owned by that
            // space; the designer criteria allow this action only for records whose
            // eDeliveryChannel is not 2.
            var eDeliveries = View.SelectedObjects.GetInObjectSpace<eDelivery>(View.ObjectSpace, os);

            eDeliveryClient.SendOutgoingDocument(eDeliveries.ToArray(), os);
            // Reached only if SendOutgoingDocument returns; an exception from the client skips
            // this commit.
            os.CommitChanges();
        }

        /// <summary>
        /// Builds the client from the current user's company G2B data. When the provider is None no
        /// client is created and a UserFriendlyException is thrown, so callers never receive null.
        /// </summary>
        private IeDeliveryClient GeteDeliveryClient() {
            // The first call builds the client; every later call takes the else branch and returns
            // the same instance.
            if (Client == null) {
                IObjectSpace _localOS = Application.CreateObjectSpace();

                CurrentUserBusinessEnvironment _business = litModule.CurrentUserBusinessEnvironmentObject;

                OurCompanyG2BData _g2bdata = _business.Company.G2BData;
                eDeliveryProvider _provider = _business.Company.G2BData.eDeliveryProvider;
                // The certificate FileData is loaded into a fresh object space; when none is
                // linked, the null-conditional below passes null content instead of throwing.
                FileData certificateContent = _localOS.GetObject<FileData>(_g2bdata.eDeliveryProviderCertificate);

                IeDeliveryClientSetup _Client =
                    new eDeliveryClientSetup(
                        _g2bdata.eDeliveryProvider,
                        _g2bdata.eDeliveryProviderUserName,
                        _g2bdata.eDeliveryProviderPassword,
                        _g2bdata.eDeliveryProviderCertificatePassword,
                        _g2bdata.eDeliveryProviderCertificateThumbprint,
                        certificateContent?.Content,
                        _g2bdata.eDeliveryProviderApiKey,
                        _g2bdata.eDeliveryModeIsTest);

                // The setup object is built before this check, so all G2B fields are read even for
                // provider None; Client stays null and the next call tries again.
                if (_provider == eDeliveryProvider.None) {
                    throw new UserFriendlyException("No eDelivery provider is set for the company.");
                }
                Client = new eDeliveryFactory().Create(_Client);

                return Client;
            }
            else {
                return Client;
            }

        }

        /// <summary>
        /// Period handler, called from the "PER" dialog's Accepting event: it reads the dates from
        /// the popup's parameters object and asks the client for the status of every eDelivery
        /// whose Date lies between them, both ends included.
        /// </summary>
        private void getOutgoingDocumentStatus_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            getOutgoingDocumentStatusParameters _params = (getOutgoingDocumentStatusParameters)e.PopupWindowViewCurrentObject;
            DateTime start = _params.StartDate;
            DateTime end = _params.EndDate;

            IObjectSpace os = Application.CreateObjectSpace();
            var eDeliveryClient = GeteDeliveryClient();

            var eDeliveries = os.GetObjects<eDelivery>(new BetweenOperator("Date", start, end));
            if (eDeliveries != null) {
                eDeliveryClient.GetDocumentStatus(eDeliveries.ToArray(), os);
            }
            os.CommitChanges();
        }

        private void getIncomingDocuments_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e) {
            // The parameters object gets its own object space for its type; StartDate is today's
            // midnight and EndDate the current time, so the default range is today so far, e.g.
            // 00:00 to 14:30.
            IObjectSpace os = Application.CreateObjectSpace(typeof(getOutgoingDocumentStatusParameters));
            getOutgoingDocumentStatusParameters @params = os.CreateObject<getOutgoingDocumentStatusParameters>();
            @params.StartDate = DateTime.Today;
            @params.EndDate = DateTime.Now;
            // The true argument makes the detail view the root view of that object space.
            e.View = Application.CreateDetailView(os, @params, true);
        }

        /// <summary>
        /// Fetches the incoming document ids for the chosen period and the company's NatId, then
        /// loads each one through the client into os; the commit after the loop runs only if every
        /// call returns.
        /// </summary>
        private void getIncomingDocuments_Execute(object sender, PopupWindowShowActionExecuteEventArgs e) {
            CurrentUserBusinessEnvironment _business = litModule.CurrentUserBusinessEnvironmentObject;
            getOutgoingDocumentStatusParameters _params = (getOutgoingDocumentStatusParameters)e.PopupWindowViewCurrentObject;
            DateTime start = _params.StartDate;
            DateTime end = _params.EndDate;

            IObjectSpace os = Application.CreateObjectSpace();
            var eDeliveryClient = GeteDeliveryClient();

            os.GetObjects<eDelivery>(new BetweenOperator("Date", start, end));

            // The list is requested for the company's own NatId; an empty list simply skips the
            // loop.
            var list = eDeliveryClient.GetIncomingDocumentList(start, end, 0, 1000, 0, _business.Company.BasicData.NatId);

            foreach(var documentId in list) { 
                eDeliveryClient.GetIncomingDocument(documentId, os, _business.Company.BasicData.NatId, _business.Company.BasicData.NatId);
            }
            os.CommitChanges();
        }

        private void getIncomingDocuments_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            var text = e.ShowViewParameters.ToString();
        }

        /// <summary>
        /// "SEL" checks the current selection; "PER" asks for the period in Preuzmi's parameters
        /// view and on OK runs the period handler above.
        /// </summary>
        private void getOutgoingDocumentStatus_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            if (e.SelectedChoiceActionItem.Id == "PER") {
                // For "PER" nothing is queried yet: a DialogController and the shared parameters
                // view from getIncomingDocuments_CustomizePopupWindowParams are set up to open as
                // a modal window.
                DialogController dialogController = Application.CreateController<DialogController>();
                CustomizePopupWindowParamsEventArgs popup = new CustomizePopupWindowParamsEventArgs(Application, dialogController);
                getIncomingDocuments_CustomizePopupWindowParams(sender, popup);
                e.ShowViewParameters.CreatedView = popup.View;
                e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                // On OK the lambda wraps popup.View in PopupWindowShowActionExecuteEventArgs, so
                // the period overload can read the dates from the view's current object.
                dialogController.Accepting += (s, a) => getOutgoingDocumentStatus_Execute(sender, new PopupWindowShowActionExecuteEventArgs(getOutgoingDocumentStatus, e.CurrentObject, e.SelectedObjects, popup.View));
                e.ShowViewParameters.Controllers.Add(dialogController);
                // Returning here keeps the selection path below from also running.
                return;
            }
            IObjectSpace os = Application.CreateObjectSpace();

            var eDeliveryClient = GeteDeliveryClient();
            // "SEL" path: the selected records are reloaded into os and their status is refreshed
            // through the client.
            var eDeliveries = View.SelectedObjects.GetInObjectSpace<eDelivery>(View.ObjectSpace, os);

            eDeliveryClient.GetDocumentStatus(eDeliveries.ToArray(), os);
            os.CommitChanges();
        }

        private void acceptIncomingDocument_Execute(object sender, SimpleActionExecuteEventArgs e) {
            var text = e.ToString();
            IObjectSpace os = Application.CreateObjectSpace();

            var eDeliveryClient = GeteDeliveryClient();
            var eDeliveries = View.SelectedObjects.GetInObjectSpace<eDelivery>(View.ObjectSpace, os);

            // Accept and decline differ only in the status code passed to SetDocumentStatus; the
            // selection rule requires exactly one record.
            eDeliveryClient.SetDocumentStatus(eDeliveries.ToArray(), eDeliveryStatusCode.Accepted, os);
            os.CommitChanges();
        }
        private void declineIncomingDocument_Execute(object sender, SimpleActionExecuteEventArgs e) {
            IObjectSpace os = Application.CreateObjectSpace();

            var eDeliveryClient = GeteDeliveryClient();
            var eDeliveries = View.SelectedObjects.GetInObjectSpace<eDelivery>(View.ObjectSpace, os);

            eDeliveryClient.SetDocumentStatus(eDeliveries.ToArray(), eDeliveryStatusCode.Declined, os);
            os.CommitChanges();
        }
        /// <summary>
        /// By the designer criteria, only records whose eDeliveryChannel is 2 can be sent this way;
        /// the client's RecordDocument does the reporting and the commit follows it.
        /// </summary>
        private void reportDocument_Execute(object sender, SimpleActionExecuteEventArgs e) {
            IObjectSpace os = Application.CreateObjectSpace();

            var eDeliveryClient = GeteDeliveryClient();
            var eDeliveries = View.SelectedObjects.GetInObjectSpace<eDelivery>(View.ObjectSpace, os);

            eDeliveryClient.RecordDocument(eDeliveries.ToArray(), os);
            os.CommitChanges();
        }

        private void Export_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // Zero selected objects do nothing, one writes a single XML file, and two or more go
            // into one zip archive.
            switch (e.SelectedObjects.Count) {
                case 0: return;
                case 1:
                    SingleExport(e); break;
                default:
                    BatchExport(e); break;
            }

            return;
        }

        private void SingleExport(SimpleActionExecuteEventArgs e) {
            // The object is taken from the view's own object space; export only reads it and never
            // commits.
            eDelivery _obj = (eDelivery)View.ObjectSpace.GetObject(e.SelectedObjects[0]);

            // A record with no Content, or content without bytes, gives a null blob, which later
            // writes an empty file.
            byte[] blob = _obj?.Content?.Content;
            if (_obj == null) {
                return;
            }

            // The default name replaces slashes, which file names cannot hold; e.g. DocumentId
            // "15/3" gives "RN_15-3.xml".
            string _fileName = "RN_" + _obj.DocumentId.Replace('/', '-').Trim() + ".xml";

            using (XtraSaveFileDialog saveFileDialog = new XtraSaveFileDialog()) {
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "xml";
                saveFileDialog.FileName = _fileName;
                // Cancelling the dialog ends the export without touching any file.
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    _fileName = saveFileDialog.FileName;
                }
                else {
                    return;
                }
            }

            if (string.IsNullOrWhiteSpace(_fileName)) {
                return;
            }

            // FileMode.Create replaces an existing file; the dialog's OverwritePrompt has already
            // asked the user.
            using (FileStream fs = new FileStream(_fileName, FileMode.Create))
            using (MemoryStream ms = new MemoryStream(blob ?? new byte[0])) {
                ms.Position = 0;
                ms.CopyTo(fs);
            }
        }

        private void BatchExport(SimpleActionExecuteEventArgs e) {
            // The default archive name carries today's date in yyyy-MM-dd form.
            string _fileName = $"eINV_{DateTime.Now.ToString("yyyy-MM-dd")}.zip";

            using (XtraSaveFileDialog saveFileDialog = new XtraSaveFileDialog()) {
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "zip";
                saveFileDialog.FileName = _fileName;
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    _fileName = saveFileDialog.FileName;
                }
                else {
                    return;
                }
            }

            if (string.IsNullOrWhiteSpace(_fileName)) {
                return;
            }

            // The nested usings dispose the archive before the file stream, and disposing the
            // archive writes the zip's central directory; without it the archive would not be
            // readable.
            using (FileStream fs = new FileStream(_fileName, FileMode.Create))
            using (ZipArchive archive = new ZipArchive(fs, ZipArchiveMode.Create)) {
                foreach (object _selectedObject in e.SelectedObjects) {
                    eDelivery _obj = (eDelivery)View.ObjectSpace.GetObject(_selectedObject);
                    // Each entry is named the same way as in SingleExport; _fileName is reused
                    // here after the archive file has been opened.
                    _fileName = "RN_" + _obj.DocumentId.Replace('/', '-').Trim() + ".xml";
                    var archiveEntry = archive.CreateEntry(_fileName, CompressionLevel.Optimal);
                    byte[] blob = _obj?.Content?.Content;
                    using (var stream = archiveEntry.Open()) {
                        // Records without content still get an entry, which is left empty.
                        if (blob != null) {
                            stream.Write(blob, 0, blob.Length);
                        }
                    }

                }
            }
        }

    }

}
