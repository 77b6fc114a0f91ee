namespace lit.Module.Controllers.NCTS
{
    partial class ShowGoodsNamesLibrary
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
            // 
            // ShowLibrary
            // 
            this.ShowLibrary.AcceptButtonCaption = "Odaberi";
            this.ShowLibrary.CancelButtonCaption = null;
            this.ShowLibrary.Caption = "Prikaži";
            this.ShowLibrary.Category = "GoodsNames";
            this.ShowLibrary.ConfirmationMessage = null;
            this.ShowLibrary.Id = "b601fcf9-1604-4d22-8cc8-e9eef051ac3f";
            this.ShowLibrary.ImageName = "BO_List";
            this.ShowLibrary.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.ShowLibrary.ToolTip = "Prikaži zbirku naziva roba";
            this.ShowLibrary.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.ShowLibrary_CustomizePopupWindowParams);
            this.ShowLibrary.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.ShowLibrary_Execute);
            // 
            // AddToLibrary
            // 
            this.AddToLibrary.Caption = "Dodaj";
            this.AddToLibrary.Category = "GoodsNames";
            this.AddToLibrary.ConfirmationMessage = null;
            this.AddToLibrary.Id = "AddToGoodsNamesLibrary";
            this.AddToLibrary.ImageName = "Action_Save";
            this.AddToLibrary.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.AddToLibrary.QuickAccess = true;
            this.AddToLibrary.ToolTip = "Dodaj u zbirku naziva roba. \r Napomena: \r Moraju biti popunjeni tarifna oznaka i" +
    " naziv.  ";
            this.AddToLibrary.TypeOfView = typeof(DevExpress.ExpressApp.View);
            this.AddToLibrary.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.AddToLibrary_Execute);
            // 
            // ShowGoodsNamesLibrary
            // 
            this.Actions.Add(this.ShowLibrary);
            this.Actions.Add(this.AddToLibrary);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAConsignmentItem);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;

        }

        #endregion

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction ShowLibrary;
        private DevExpress.ExpressApp.Actions.SimpleAction AddToLibrary;
    }
}
