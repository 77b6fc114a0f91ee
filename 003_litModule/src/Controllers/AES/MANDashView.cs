/*
 * Filters the manifest item list on the MANDashView dashboard by the rows selected in its header
 * list, matching items through their Header property. Activation finds the header and detail items
 * by id and subscribes to the header list's SelectionChanged once its controls exist. It also
 * disables navigation, new and delete actions in each detail frame. Deactivation detaches the
 * header hook and clears the shared item fields that the selection handler reads.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using System;
using System.Collections.Generic;

namespace lit.Module.Controllers.AES
{
    public class MANDashView : ViewController<DashboardView>
    {
        private const string DashboardViewId = "MANDashView";
        private DashboardViewItem SourceItem;
        private DashboardViewItem TargetItem1;
        private DashboardViewItem TargetItem2;
        private const string CriteriaName = "Test";

        /// <summary>
        /// The attached-documents id defaults to empty. The second target is therefore used only if
        /// the dashboard has an item with that id; otherwise TargetItem2 stays null and is skipped
        /// everywhere.
        /// </summary>
        public MANDashView()
        {
            InitializeComponent();
            HeaderViewID = "MANDashViewHeader1";
            GoodsShipmentItemsViewId = "MANManifestItems1";
            AttachedDocumentsViewId = "";
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            // The controller activates for every dashboard view, so the wiring is limited to the
            // dashboard whose id matches.
            if (View.Id == DashboardViewId)
            {
                SourceItem = (DashboardViewItem)View.FindItem(HeaderViewID);
                if (SourceItem != null)
                {
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }

                TargetItem1 = (DashboardViewItem)View.FindItem(GoodsShipmentItemsViewId);
                if (TargetItem1 != null)
                {
                    // If the detail frame already exists, its actions are disabled now. Otherwise
                    // this is retried when the item creates its controls, and the helpers skip a
                    // frame that is still null.
                    if (TargetItem1.Frame != null)
                    {
                        DisableNavigationActions(TargetItem1.Frame);
                        DisableNewObjectActions(TargetItem1.Frame);
                        DisableDeleteObjectActions(TargetItem1.Frame);
                    }
                    else
                    {
                        TargetItem1.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetItem1.Frame);
                            DisableNewObjectActions(TargetItem1.Frame);
                            DisableDeleteObjectActions(TargetItem1.Frame);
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

        /// <summary>
        /// Clearing the targets makes any SelectionChanged that later reaches the still-subscribed
        /// header list do nothing, because both null checks fail before SourceItem is read.
        /// </summary>
        protected override void OnDeactivated()
        {
            if (SourceItem != null)
            {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }
            TargetItem1 = null;
            TargetItem2 = null;
            base.OnDeactivated();
        }

        /// <summary>
        /// These ids are read only in OnActivated, so changing one afterwards takes effect at the
        /// next activation.
        /// </summary>
        public string HeaderViewID { get; set; }
        public string GoodsShipmentItemsViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        /// <summary>
        /// Both detail lists are filtered on the same Header property, with keys taken from the
        /// detail list's object space. Selecting headers with keys 3 and 7 sets Header In (3, 7)
        /// under the CriteriaName key, replacing the previous filter. An empty selection still
        /// writes a criterion, an In over one null value, so the old filter does not remain.
        /// </summary>
        void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            List<object> keyValues = new List<object>();

            foreach (object o in masterListView.SelectedObjects)
                keyValues.Add(detailListView.ObjectSpace.GetKeyValue(o));

            if (keyValues.Count > 0)
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("Header", keyValues);
            else
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("Header", new List<object>() { null });
        }

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription when the header item
        /// creates its controls more than once. A non-list inner view is ignored.
        /// </summary>
        void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            ListView widgetListView = (((DashboardViewItem)sender).InnerView as ListView);
            if (widgetListView != null)
            {
                widgetListView.SelectionChanged -= innerListView_SelectionChanged;
                widgetListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }

        /// <summary>
        /// Uses SourceItem's list rather than sender and casts the inner views directly, so each
        /// must be a list view when the selection changes.
        /// </summary>
        void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetItem1 != null)
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem1.InnerView);

            if (TargetItem2 != null)
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem2.InnerView);
        }

        /// <summary>
        /// A false DashboardFiltering entry in Active turns the controller and its actions off for
        /// this frame. Null frames and absent controllers are left alone. The new-object and delete
        /// helpers below follow the same pattern.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null) return;
            RecordsNavigationController controller = frame.GetController<RecordsNavigationController>();
            if (controller != null)
            {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null) return;
            NewObjectViewController controller = frame.GetController<NewObjectViewController>();
            if (controller != null)
            {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        private void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null) return;
            DeleteObjectsViewController controller = frame.GetController<DeleteObjectsViewController>();
            if (controller != null)
            {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
