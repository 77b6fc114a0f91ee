namespace lit.Module.Win.Controllers.Sales
{
    partial class AttachDocument
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AttachDocumentToeInvoice1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // AttachDocumentToeInvoice1
            // 
            this.AttachDocumentToeInvoice1.Caption = "Priloži";
            this.AttachDocumentToeInvoice1.Category = "ObjectsCreation";
            this.AttachDocumentToeInvoice1.ConfirmationMessage = null;
            this.AttachDocumentToeInvoice1.Id = "AttachDocumentToeInvoice1";
            this.AttachDocumentToeInvoice1.ImageName = "Action_FileAttachment_Attach";
            this.AttachDocumentToeInvoice1.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.AttachDocumentToeInvoice1.ToolTip = "Priloži datoteku";
            this.AttachDocumentToeInvoice1.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.AttachDocumentToeInvoice1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AttacheInvoiceDocument1_Execute);
            // 
            // Controller1
            // 
            this.Actions.Add(this.AttachDocumentToeInvoice1);
            this.TargetObjectType = typeof(Module.Controllers.Sales.eInvoiceSendParaAttachedDocuments);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction AttachDocumentToeInvoice1;
    }
}
