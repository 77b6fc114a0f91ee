/*
 * Makes every dashboard designer opened while this controller is active ask the user on close
 * instead of taking a fixed action. On activation it attaches a handler to the designer manager of
 * the frame's WinShowDashboardDesignerController. On deactivation it detaches the same handler, so
 * both steps depend on that controller being present in the frame.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Dashboards.Win;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.DashboardWin;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Security;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp.CloneObject;
using lit.Common;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.CloneObject.Dashboards;
using DevExpress.ExpressApp.Dashboards;
using DevExpress.Persistent.BaseImpl.Xpo;
using DevExpress.ExpressApp.Dashboards.Win.Controllers;


namespace lit.Module.Win.Controllers
{
    /// <summary>
    /// Activates for object views whose objects implement IDashboardData.
    /// </summary>
    public class CustomizeDashboardDesigner : ObjectViewController<ObjectView, IDashboardData>
    {

        private System.ComponentModel.IContainer components;
        protected override void OnActivated()
        {
            base.OnActivated();
            // Paired with the removal in OnDeactivated, so the handler only runs while this
            // controller's view is active.
            Frame.GetController<WinShowDashboardDesignerController>().DashboardDesignerManager.DashboardDesignerCreated += DashboardDesignerManager_DashboardDesignerCreated;
        }
        private void DashboardDesignerManager_DashboardDesignerCreated(object sender, DashboardDesignerShownEventArgs e)
        {
            // Ask makes the designer prompt the user when it closes rather than taking a fixed
            // action.
            e.DashboardDesigner.ActionOnClose = DevExpress.DashboardWin.DashboardActionOnClose.Ask;

        }
        protected override void OnDeactivated()
        {
            Frame.GetController<WinShowDashboardDesignerController>().DashboardDesignerManager.DashboardDesignerCreated -= DashboardDesignerManager_DashboardDesignerCreated;
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }


    }

}
