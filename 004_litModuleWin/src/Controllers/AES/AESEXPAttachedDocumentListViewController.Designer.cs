namespace lit.Module.Win.Controllers.AES
{
    partial class AESEXPAttachedDocumentListViewController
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
            this.viewDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.sendPR100 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // viewDocument
            // 
            this.viewDocument.Caption = "Vidi dokument";
            this.viewDocument.ConfirmationMessage = null;
            this.viewDocument.Id = "viewAESEXPDocument";
            this.viewDocument.ToolTip = null;
            this.viewDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.viewDocument_Execute);
            // 
            // sendPR100
            // 
            this.sendPR100.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.sendPR100.Caption = "Pošalji PR100";
            this.sendPR100.Category = "G2B";
            this.sendPR100.ConfirmationMessage = "Da li ste sigurni ?";
            this.sendPR100.Id = "sendAESEXPPR100";
            this.sendPR100.ToolTip = null;
            this.sendPR100.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.sendPR100_Execute);
            // 
            // AESEXPAttachedDocumentListViewController
            // 
            this.Actions.Add(this.viewDocument);
            this.Actions.Add(this.sendPR100);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPAttachedDocument);
        }

        private DevExpress.ExpressApp.Actions.SimpleAction viewDocument;
        private DevExpress.ExpressApp.Actions.SimpleAction sendPR100;
    }
}
