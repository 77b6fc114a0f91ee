namespace lit.Module.Controllers.Sales
{
    partial class eInvoicing
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction PrepareeInvoiceToSendAction;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PrepareeInvoiceToSendAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // PrepareeInvoiceToSendAction
            // 
            this.PrepareeInvoiceToSendAction.ActionMeaning = DevExpress.ExpressApp.Actions.ActionMeaning.Accept;
            this.PrepareeInvoiceToSendAction.Caption = "Pripremi za slanje";
            this.PrepareeInvoiceToSendAction.ConfirmationMessage = "Da li ste sigurni?";
            this.PrepareeInvoiceToSendAction.Id = "PrepareeInvoiceToSendAction";
            this.PrepareeInvoiceToSendAction.ImageName = "Actions_Send";
            this.PrepareeInvoiceToSendAction.TargetObjectsCriteria = "PaymentType.Code = 'T'";
            this.PrepareeInvoiceToSendAction.ToolTip = "Pripremi eRačun za  slanje.";
            this.PrepareeInvoiceToSendAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.PrepareToSendAction_Execute);
            // 
            // eInvoicing
            // 
            this.Actions.Add(this.PrepareeInvoiceToSendAction);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);

        }

        #endregion
    }
}
