namespace lit.Module.Controllers
{
    partial class IntrastatInvoiceViewController
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.ExpressApp.Actions.SimpleAction divideExpenses;
        private DevExpress.ExpressApp.Actions.SimpleAction divideAllowancesCharges;
        private DevExpress.ExpressApp.Actions.SimpleAction divideNetWeight;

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
            this.divideExpenses = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.divideAllowancesCharges = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.divideNetWeight = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // divideExpenses
            // 
            this.divideExpenses.Caption = "Raspodijeli troškove";
            this.divideExpenses.Category = "Processing";
            this.divideExpenses.ConfirmationMessage = null;
            this.divideExpenses.Id = "divideExpenses";
            this.divideExpenses.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.divideExpenses.ToolTip = "Raspodjela troškova po stavkama računa.";
            this.divideExpenses.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.divideExpenses.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.divideExpenses_Execute);
            // 
            // divideAllowancesCharges
            // 
            this.divideAllowancesCharges.Caption = "Raspodjeli odobrenja/terećenja";
            this.divideAllowancesCharges.Category = "Processing";
            this.divideAllowancesCharges.ConfirmationMessage = null;
            this.divideAllowancesCharges.Id = "DivideAllowancesCharges";
            this.divideAllowancesCharges.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.divideAllowancesCharges.ToolTip = "Raspodjela  odobrenja i troškove po stavkama.";
            this.divideAllowancesCharges.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.divideAllowancesCharges.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.DivideAllowancesCharges_Execute);
            // 
            // divideNetWeight
            // 
            this.divideNetWeight.Caption = "Raspodjeli neto težinu";
            this.divideNetWeight.Category = "Processing";
            this.divideNetWeight.ConfirmationMessage = null;
            this.divideNetWeight.Id = "divideNetWeight";
            this.divideNetWeight.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.divideNetWeight.ToolTip = "Raspodjela neto težine po stavkama.";
            this.divideNetWeight.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.divideNetWeight.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.divideNetWeight_Execute);
            // 
            // IntrastatInvoiceViewController
            // 
            this.Actions.Add(this.divideExpenses);
            this.Actions.Add(this.divideAllowancesCharges);
            this.Actions.Add(this.divideNetWeight);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.INST.IntrastatInvoice);

        }

        #endregion
    }
}
