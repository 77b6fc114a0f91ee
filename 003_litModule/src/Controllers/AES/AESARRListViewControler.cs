/*
 * Adds a G2B popup action to views of AESARRHeader objects, available only when exactly one object
 * is selected. The popup's content is built by the shared ViewG2bMessages helper. The lifecycle
 * overrides only call the base class.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace lit.Module.Controllers.AES
{
    public class AESARRListViewControler : ViewController
    {
        public AESARRListViewControler()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
        }
        
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // Passes the application, the current view and the event args to the helper, which
            // fills in the popup window settings for the AESARRHeader type.
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<lit.Module.BusinessObjects.AES.ARR.AESARRHeader>(Application, View, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private PopupWindowShowAction viewG2bMessages;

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
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewAESARRG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.ARR.AESARRHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // AESARRListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.AES.ARR.AESARRHeader);
        }
    }
}
