/*
 * Adds a popup action to views of NCTSUNLHeader that requires exactly one selected object. When
 * the popup opens, its window parameters are filled by a shared helper for that header type.
 */
#region using statements

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects.NCTS.UNL;
using System.ComponentModel;


#endregion using statements

namespace lit.Module.Controllers.NCTS
{
    public class NCTSUNLListViewControler : ViewController
    {
        private IContainer components;
        private PopupWindowShowAction viewG2bMessages;
        public NCTSUNLListViewControler()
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
            // The generic argument selects the header type whose messages the shared helper
            // prepares for the popup.
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<NCTSUNLHeader>(Application, View, e);
        }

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
        /// Registers the popup action under id viewNCTSUNLG2bMessages and limits both the action
        /// and the controller to NCTSUNLHeader.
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
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewNCTSUNLG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.UNL.NCTSUNLHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // NCTSUNLListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.UNL.NCTSUNLHeader);

        }
        #endregion
    }
}
