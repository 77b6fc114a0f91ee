/*
 * Enables printing of individual dashboard items in the viewer of detail views showing
 * IDashboardData objects. On activation it finds the DashboardViewer view item. If the viewer
 * already exists it is customized at once, and the item's ControlCreated is subscribed so a viewer
 * created later is customized too. Deactivation unsubscribes from the same item.
 */
using System;
using DevExpress.DashboardWin;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Dashboards.Win;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;

namespace lit.Module.Win.Controllers
{
    public class WinDashboardCustomizeController : ObjectViewController<DetailView, IDashboardData>
    {
        private System.ComponentModel.IContainer components;

        public WinDashboardCustomizeController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            var dashboardViewerViewItem = ((CompositeView)View).FindItem("DashboardViewer") as WinDashboardViewerViewItem;
            // When the view has no DashboardViewer item of this type, nothing is customized or
            // subscribed.
            if (dashboardViewerViewItem != null)
            {
                if (dashboardViewerViewItem.Viewer != null)
                {
                    CustomizeDashboardViewer(dashboardViewerViewItem.Viewer);
                }
                // The handler is subscribed even when the viewer already exists, so a viewer
                // created afterwards gets the same setting.
                dashboardViewerViewItem.ControlCreated += DashboardViewerViewItem_ControlCreated;
            }
        }
        private void DashboardViewerViewItem_ControlCreated(object sender, EventArgs e)
        {
            // The sender is the view item that raised ControlCreated; its new Viewer receives the
            // setting.
            WinDashboardViewerViewItem dashboardViewerViewItem = sender as WinDashboardViewerViewItem;

            CustomizeDashboardViewer(dashboardViewerViewItem.Viewer);
        }
        private void CustomizeDashboardViewer(DashboardViewer dashboardViewer)
        {
          dashboardViewer.AllowPrintDashboardItems = true;
        }

        protected override void OnDeactivated()
        {
            // The item is looked up again by Id, because no reference is kept from activation. The
            // handler is removed before base deactivation.
            var dashboardViewerViewItem = ((CompositeView)View).FindItem("DashboardViewer") as WinDashboardViewerViewItem;
            if (dashboardViewerViewItem != null)
            {
                dashboardViewerViewItem.ControlCreated -= DashboardViewerViewItem_ControlCreated;
            }
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
