namespace lit.Module.Win.Controllers.Sales
{
    partial class WinViewVisualisationController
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
            this.viewVisualisation = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // viewVisualisation
            // 
            this.viewVisualisation.Caption = "Visualizacija";
            this.viewVisualisation.ConfirmationMessage = null;
            this.viewVisualisation.Id = "e5f51dfb-e797-4530-aaa8-4dc5d35c3cba";
            this.viewVisualisation.ImageName = "eye";
            this.viewVisualisation.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewVisualisation.TargetObjectsCriteria = "Not IsNullOrEmpty(ProviderId)";
            this.viewVisualisation.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewVisualisation.ToolTip = "Prikaz vizualizacije dokumenta";
            this.viewVisualisation.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.viewVisualisation_Execute);
            // 
            // Controller
            // 
            this.Actions.Add(this.viewVisualisation);
            this.TargetObjectType = typeof(Module.BusinessObjects.Sales.eDelivery);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;

        }

        #endregion

        private DevExpress.ExpressApp.Actions.SimpleAction viewVisualisation;
    }
}
