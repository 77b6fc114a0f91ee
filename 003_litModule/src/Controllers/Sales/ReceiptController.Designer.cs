namespace lit.Module.Controllers.Sales
{
    partial class ReceiptController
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
            this.ShowInReport = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // ShowInReport
            // 
            this.ShowInReport.Caption = "Show in Report";
            this.ShowInReport.Category = "View";
            this.ShowInReport.ConfirmationMessage = null;
            this.ShowInReport.EmptyItemsBehavior = DevExpress.ExpressApp.Actions.EmptyItemsBehavior.None;
            this.ShowInReport.Id = "ReceiptShowInReportV2";
            this.ShowInReport.ImageName = "Action_Report_Object_Inplace_Preview";
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            choiceActionItem1.Caption = "Entry 1";
            choiceActionItem1.Id = "Entry 1";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.ShowInReport.Items.Add(choiceActionItem1);
            this.ShowInReport.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.ShowInReport.TargetObjectsCriteria = "";
            this.ShowInReport.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Receipt);
            this.ShowInReport.ToolTip = "Show selected records in a report";
            this.ShowInReport.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.ShowInReport_Execute);
            // 
            // ReceiptController
            // 
            this.Actions.Add(this.ShowInReport);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SingleChoiceAction ShowInReport;
    }
}
