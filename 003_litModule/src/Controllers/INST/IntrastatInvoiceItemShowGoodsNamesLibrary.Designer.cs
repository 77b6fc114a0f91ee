namespace lit.Module.Controllers.INST
{
    partial class IntrastatInvoiceItemShowGoodsNamesLibrary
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
            this.ShowLibrary = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.AddToLibrary = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.AddUpdateGoodsCatalogue = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // ShowLibrary
            // 
            this.ShowLibrary.AcceptButtonCaption = "Odaberi";
            this.ShowLibrary.CancelButtonCaption = null;
            this.ShowLibrary.Caption = "Prikaži";
            this.ShowLibrary.Category = "GoodsNames";
            this.ShowLibrary.ConfirmationMessage = null;
            this.ShowLibrary.Id = "INSTShowLibrary";
            this.ShowLibrary.ImageName = "BO_List";
            this.ShowLibrary.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.ShowLibrary.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.ShowLibrary.ToolTip = "Prikaži zbirku naziva roba";
            this.ShowLibrary.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.ShowLibrary.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ShowLibrary_CustomizePopupWindowParams);
            this.ShowLibrary.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ShowLibrary_Execute);
            // 
            // AddToLibrary
            // 
            this.AddToLibrary.Caption = "Dodaj";
            this.AddToLibrary.Category = "GoodsNames";
            this.AddToLibrary.ConfirmationMessage = null;
            this.AddToLibrary.Id = "INSTAddToGoodsNamesLibrary";
            this.AddToLibrary.ImageName = "Action_Save";
            this.AddToLibrary.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.AddToLibrary.QuickAccess = true;
            this.AddToLibrary.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.AddToLibrary.ToolTip = "Dodaj u katalog. \r Napomena: \r Mora biti popunjena kataloška oznaka.";
            this.AddToLibrary.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.AddToLibrary.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AddToLibrary_Execute);
            // 
            // AddUpdateGoodsCatalogue
            // 
            this.AddUpdateGoodsCatalogue.Caption = "Spremi u katalog";
            this.AddUpdateGoodsCatalogue.Category = "View";
            this.AddUpdateGoodsCatalogue.ConfirmationMessage = null;
            this.AddUpdateGoodsCatalogue.Id = "38079e4c-e86d-471b-a1e7-e807ecd8cd18";
            this.AddUpdateGoodsCatalogue.ImageName = "Save";
            this.AddUpdateGoodsCatalogue.QuickAccess = true;
            this.AddUpdateGoodsCatalogue.ToolTip = "Dodaj / Ažuriraj podatke u katalogu";
            this.AddUpdateGoodsCatalogue.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AddUpdateGoodsCatalogue_Execute);
            // 
            // IntrastatInvoiceItemShowGoodsNamesLibrary
            // 
            this.Actions.Add(this.ShowLibrary);
            this.Actions.Add(this.AddToLibrary);
            this.Actions.Add(this.AddUpdateGoodsCatalogue);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.INST.IntrastatInvoiceItem);

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ShowLibrary;
        private DevExpress.ExpressApp.Actions.SimpleAction AddToLibrary;
        private DevExpress.ExpressApp.Actions.SimpleAction AddUpdateGoodsCatalogue;
    }
}
