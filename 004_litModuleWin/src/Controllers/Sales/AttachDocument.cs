/*
 * Lets the user pick a file from disk while a detail view of eInvoiceSendParaAttachedDocuments is
 * shown. The file's bytes, file name and full path are copied onto that object, and then the view
 * is refreshed. The designer part wires the single action to the Execute handler and limits the
 * controller to that object type and to detail views.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using lit.Module.Controllers.Sales;
using System;
using System.IO;
using System.Windows.Forms;

namespace lit.Module.Win.Controllers.Sales
{
    public partial class AttachDocument : ViewController
    {
        public AttachDocument()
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

        private void AttacheInvoiceDocument1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            eInvoiceSendParaAttachedDocuments obj;
            if (View != null)
            {
                // The cast relies on the controller's TargetObjectType, so the current object is
                // expected to be an eInvoiceSendParaAttachedDocuments.
                obj = (eInvoiceSendParaAttachedDocuments)View.CurrentObject;
            }
            else
            {
                return;
            }
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Title = "Select a file...";
                    // Any dialog result other than Cancel is treated as a chosen file.
                    if (ofd.ShowDialog() != DialogResult.Cancel)
                    {
                        using(Stream str = ofd.OpenFile())
                        {
                            obj.Content = new Byte[str.Length];
                            int read = 0;
                            // Stream.Read may return fewer bytes than requested, so it loops until
                            // the whole length is read. It stops early if Read returns zero, and
                            // any bytes not reached stay zero.
                            while (read < (int)str.Length)
                            {
                                int n = str.Read(obj.Content, read, (int)str.Length - read);
                                if (n <= 0) break;
                                read += n;
                            }
                        }
                        obj.Name = Path.GetFileName(ofd.FileName);
                        obj.Path = ofd.FileName;
                    }
                }
                // Runs even when the dialog was cancelled, so the view is refreshed in both cases.
                View.Refresh();
            }
            catch (Exception ex)
            {
                Tracer.LogError($"AttacheInvoiceDocument1_Execute {ex}");
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }
    }
}
