namespace lit.Module.Win.Controllers.PNTS
{
    partial class PNTSAttachedDocumentListViewController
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
            this.sendPR100 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.viewDocument = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // sendPR100
            // 
            this.sendPR100.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.sendPR100.Caption = "Send PR100";
            this.sendPR100.Category = "G2B";
            this.sendPR100.ConfirmationMessage = "Are You sure ?";
            this.sendPR100.Id = "sendPR100A";
            this.sendPR100.ToolTip = "Send requested documents.";
            this.sendPR100.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.sendPR100_Execute);
            // 
            // viewDocument
            // 
            this.viewDocument.Caption = "view PNTSDocument";
            this.viewDocument.ConfirmationMessage = null;
            this.viewDocument.Id = "viewPNTSDocument";
            this.viewDocument.ToolTip = "View attached documents.";
            this.viewDocument.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.viewDocument_Execute);
            // 
            // PNTSAttachedDocumentListViewController
            // 
            this.Actions.Add(this.sendPR100);
            this.Actions.Add(this.viewDocument);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.PNTS.PNTSAttachedDocument);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction sendPR100;
        private DevExpress.ExpressApp.Actions.SimpleAction viewDocument;
    }
}
