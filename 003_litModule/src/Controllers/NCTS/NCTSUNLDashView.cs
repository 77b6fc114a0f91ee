/*
 * Links the panes of one dashboard into a master-detail layout: selecting header rows in the
 * source list filters the consignment item list, and the attached documents list when present, to
 * rows under those headers. It also switches off record navigation, new and delete for the
 * filtered panes, so they can only show filtered rows. Item controls may not exist yet at
 * activation, so the hooks are attached either at once or when each item's control is created.
 * Deactivation removes the source hook and clears the cached items.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.Controllers.NCTS
{
    public class NCTSUNLDashView : ViewController<DashboardView>
    {

        /// <summary>
        /// The controller targets any dashboard view but acts only on the one with this Id.
        /// </summary>
        private const string DashboardViewId = "NCTSUNLDashView";
        /// <summary>
        /// The master pane, whose inner list view's selection drives the filtering.
        /// </summary>
        DashboardViewItem SourceItem;
        DashboardViewItem TargetConsignmentItem;
        DashboardViewItem TargetItem2;
        private System.ComponentModel.IContainer components;
        public string HeaderViewID { get; set; }
        public string ConsignmentItemsViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        public NCTSUNLDashView()
        {
            InitializeComponent();

            HeaderViewID = "NCTSUNLViewHeader1";
            ConsignmentItemsViewId = "NCTSUNLConsignmentItem1";
            AttachedDocumentsViewId = "";
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Any other dashboard leaves the fields null, so the selection handler and
            // deactivation do nothing.
            if (this.View.Id == DashboardViewId)
            {
                SourceItem = (DashboardViewItem)View.FindItem(HeaderViewID);
                if (SourceItem != null)
                {
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }
                TargetConsignmentItem = (DashboardViewItem)View.FindItem(ConsignmentItemsViewId);
                if (TargetConsignmentItem != null)
                {
                    // A frame that already exists is handled at once; otherwise the controllers
                    // are switched off once the item's control is created.
                    if (TargetConsignmentItem.Frame != null)
                    {
                        DisableNavigationActions(TargetConsignmentItem.Frame);
                        DisableNewObjectActions(TargetConsignmentItem.Frame);
                        DisableDeleteObjectActions(TargetConsignmentItem.Frame);
                    }
                    else
                    {
                        TargetConsignmentItem.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetConsignmentItem.Frame);
                            DisableNewObjectActions(TargetConsignmentItem.Frame);
                            DisableDeleteObjectActions(TargetConsignmentItem.Frame);
                        };
                    }
                }

                TargetItem2 = (DashboardViewItem)View.FindItem(AttachedDocumentsViewId);
                if (TargetItem2 != null)
                {
                    if (TargetItem2.Frame != null)
                    {
                        DisableNavigationActions(TargetItem2.Frame);
                        DisableNewObjectActions(TargetItem2.Frame);
                        DisableDeleteObjectActions(TargetItem2.Frame);
                    }
                    else
                    {
                        TargetItem2.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetItem2.Frame);
                            DisableNewObjectActions(TargetItem2.Frame);
                            DisableDeleteObjectActions(TargetItem2.Frame);
                        };
                    }
                }
            }
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

        }
        protected override void OnDeactivated()
        {
            // Unhooking the source stops a later control creation from wiring selection events to
            // a deactivated controller.
            if (SourceItem != null)
            {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }
            TargetConsignmentItem = null;
            TargetItem2 = null;
            base.OnDeactivated();
        }

        /// <summary>
        /// Every filter is stored under this one key, so each selection change replaces the
        /// previous filter.
        /// </summary>
        private const string CriteriaName = "Test";
        /// <summary>
        /// All criteria on the detail source are cleared first. The detail is then limited to rows
        /// whose header is among the master's selected objects. Keys are read through the detail's
        /// object space. With nothing selected, the criteria stay cleared and every detail row is
        /// shown.
        /// </summary>
        private void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            detailListView.CollectionSource.Criteria.Clear();
            List<object> objectKeys = new List<object>();
            foreach (object obj in masterListView.SelectedObjects)
            {
                objectKeys.Add(detailListView.ObjectSpace.GetKeyValue(obj));
            }
            if (objectKeys.Count > 0)
            {
                detailListView.CollectionSource.Criteria[CriteriaName] =
                    new InOperator("HouseConsignment.Consignment.Header", objectKeys);
            }
        }
        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            ListView innerListView = ((DashboardViewItem)sender).InnerView as ListView;
            if (innerListView != null)
            {
                // Removing the handler before adding it keeps a recreated control from subscribing
                // twice, which would filter twice per selection.
                innerListView.SelectionChanged -= innerListView_SelectionChanged;
                innerListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }
        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            // SourceItem is not null here, because this handler is attached only through
            // SourceItem's ControlCreated.
            if (TargetConsignmentItem != null)
            {
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetConsignmentItem.InnerView);
            }

            if (TargetItem2 != null)
            {
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem2.InnerView);
            }
        }
        /// <summary>
        /// Each of these three helpers does nothing for a null frame or an absent controller. It
        /// sets the "DashboardFiltering" item of the controller's Active list to false, which
        /// deactivates the controller until that same item is set back to true.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null)
                return;
            RecordsNavigationController recordsNavigationController = frame.GetController<RecordsNavigationController>();
            if (recordsNavigationController != null)
            {
                recordsNavigationController.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null)
                return;
            NewObjectViewController newObjectViewController = frame.GetController<NewObjectViewController>();
            if (newObjectViewController != null)
            {
                newObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        private void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null)
                return;
            DeleteObjectsViewController deleteObjectViewController = frame.GetController<DeleteObjectsViewController>();
            if (deleteObjectViewController != null)
            {
                deleteObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }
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
