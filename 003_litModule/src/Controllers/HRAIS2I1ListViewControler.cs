/*
 * Adds a single-selection popup action, View G2b Messages, to views of HRAIS2I1Header objects and
 * leaves the building of its popup window to the shared ViewG2bMessages.CustomizePopupWindowParams
 * helper for that type. The lifecycle overrides only call their base methods, and all setup
 * happens in InitializeComponent, which the constructor calls.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;

namespace lit.Module.Controllers
{
    public class HRAIS2I1ListViewControler : ViewController
    {
        private System.ComponentModel.IContainer components;
        private PopupWindowShowAction viewG2bMessages;

        public HRAIS2I1ListViewControler()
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

        /// <summary>
        /// Runs on each invocation of the action before the popup opens, passing the application,
        /// the current view and the event arguments to the shared helper.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<HRAIS2I1Header>(Application, View, e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The action is created inside components, so disposing the controller disposes the action
        /// as well; setting TargetObjectType on the controller limits its activation to views of
        /// HRAIS2I1Header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewG2bMessages = new PopupWindowShowAction(this.components);
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "I1viewG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(HRAIS2I1Header);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            this.Actions.Add(this.viewG2bMessages);
            this.TargetObjectType = typeof(HRAIS2I1Header);
        }
    }
}
