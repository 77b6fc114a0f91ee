namespace lit.Module.Win.Controllers.AES
{
    partial class WinAESEXPInvoiceController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AESEXPInvoiceImport = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // AESEXPInvoiceImport
            // 
            this.AESEXPInvoiceImport.Caption = "Uvoz";
            this.AESEXPInvoiceImport.Category = "Processing";
            this.AESEXPInvoiceImport.ConfirmationMessage = null;
            this.AESEXPInvoiceImport.Id = "AESEXPInvoiceImport";
            this.AESEXPInvoiceImport.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.AESEXPInvoiceImport.ToolTip = "Uvoz vanjskih podataka.";
            this.AESEXPInvoiceImport.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.AESEXPInvoiceImport.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AESEXPInvoiceImport_Execute);
            // 
            // WinAESEXPInvoiceController
            // 
            this.Actions.Add(this.AESEXPInvoiceImport);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPInvoice);
        }

        private DevExpress.ExpressApp.Actions.SimpleAction AESEXPInvoiceImport;
    }
}
