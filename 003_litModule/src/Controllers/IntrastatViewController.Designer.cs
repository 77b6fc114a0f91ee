using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;

namespace lit.Module.Controllers
{
    partial class IntrastatViewController
    {
        private BindingList<CustomsG2BMessages> duplicateList;

        private System.ComponentModel.IContainer components;

        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;

        private void viewG2bMessages_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
        }

        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ViewG2bMessages.CustomizePopupWindowParams<Intrastat>(Application, View, e);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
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
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // viewG2bMessages
            // 
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "View";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewG2bMessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.Intrastat);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            this.viewG2bMessages.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.viewG2bMessages_Execute);
            this.Actions.Add(this.viewG2bMessages);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.Intrastat);
        }
        #endregion
    }
}
