namespace lit.Module.Controllers.Sales
{
    partial class CashRegisterConclusionOfDailyTrafficController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ConclusionOfDailyTraffic;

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
            this.ConclusionOfDailyTraffic = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // ConclusionOfDailyTraffic
            // 
            this.ConclusionOfDailyTraffic.AcceptButtonCaption = null;
            this.ConclusionOfDailyTraffic.CancelButtonCaption = null;
            this.ConclusionOfDailyTraffic.Caption = "Conclusion of daily traffic";
            this.ConclusionOfDailyTraffic.ConfirmationMessage = null;
            this.ConclusionOfDailyTraffic.Id = "CashRegisterConclusionOfDailyTraffic";
            this.ConclusionOfDailyTraffic.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.ConclusionOfDailyTraffic.ToolTip = null;
            this.ConclusionOfDailyTraffic.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ConclusionOfDailyTraffic_CustomizePopupWindowParams);
            this.ConclusionOfDailyTraffic.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ConclusionOfDailyTraffic_Execute);
            // 
            // CashRegisterConclusionOfDailyTrafficController
            // 
            this.Actions.Add(this.ConclusionOfDailyTraffic);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.CashRegister);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;

        }

        #endregion
    }
}
