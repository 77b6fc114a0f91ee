/*
 * Links the panes of one dashboard so that selecting rows in a header list narrows the detail
 * lists. On activation it finds the header item and two detail items by id and subscribes to the
 * header item's control creation. When that control exists, a hook on the inner list's selection
 * rebuilds the detail filters on every change. Navigation, new and delete controllers in each
 * detail frame are switched off, either at once or once the item's control is created. On
 * deactivation the header subscription is removed and the item references are cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.Controllers.AES
{
    public class ARRDashView : ViewController<DashboardView>
    {
        /// <summary>
        /// The controller is activated for every dashboard view, but it only does work when the
        /// view id equals this value.
        /// </summary>
        private const string DashboardViewId = "ARRDashView";
        private DevExpress.ExpressApp.Editors.DashboardViewItem SourceItem;
        private DevExpress.ExpressApp.Editors.DashboardViewItem TargetItem1;
        private DevExpress.ExpressApp.Editors.DashboardViewItem TargetItem2;

        /// <summary>
        /// Key of the filter slot in each detail CollectionSource.Criteria; writing to the same key
        /// replaces the previous selection filter instead of stacking a new one.
        /// </summary>
        private const string CriteriaName = "Test";
        private IContainer components = null;

        public ARRDashView()
        {
            InitializeComponent();
            // Default item ids; they are public properties, so they can be changed before
            // activation. With the empty id, TargetItem2 is only set if the dashboard has an item
            // with that id.
            HeaderViewID = "ARRDashViewHeader1";
            GoodsShipmentItemsViewId = "ARRGoodsShipmentItems1";
            AttachedDocumentsViewId = "";
        }


        protected override void OnActivated()
        {
            base.OnActivated();

            if (View.Id == DashboardViewId)
            {
                // An explicit cast: a missing item gives null, but an item of another type throws
                // InvalidCastException.
                SourceItem = (DevExpress.ExpressApp.Editors.DashboardViewItem)this.View.FindItem(this.HeaderViewID);
                if (SourceItem != null)
                    SourceItem.ControlCreated += new EventHandler<EventArgs>(SourceItem_ControlCreated);
                TargetItem1 = (DevExpress.ExpressApp.Editors.DashboardViewItem)((CompositeView)View).FindItem(GoodsShipmentItemsViewId);
                // The detail frame may not exist yet; in that case the same three calls are
                // deferred to ControlCreated, and the helpers ignore a frame that is still null.
                if (TargetItem1 != null)
                    if (TargetItem1.Frame != null)
                    {
                        DisableNavigationActions(TargetItem1.Frame);
                        DisableNewObjectActions(TargetItem1.Frame);
                        DisableDeleteObjectActions(TargetItem1.Frame);
                    }
                    else
                        ((ViewItem)TargetItem1).ControlCreated += (s, e) => {
                            DisableNavigationActions(TargetItem1.Frame);
                            DisableNewObjectActions(TargetItem1.Frame);
                            DisableDeleteObjectActions(TargetItem1.Frame);
                        };
                TargetItem2 = (DevExpress.ExpressApp.Editors.DashboardViewItem)((CompositeView)View).FindItem(AttachedDocumentsViewId);
                if (TargetItem2 != null)
                    if (TargetItem2.Frame != null)
                    {
                        DisableNavigationActions(TargetItem2.Frame);
                        DisableNewObjectActions(TargetItem2.Frame);
                        DisableDeleteObjectActions(TargetItem2.Frame);
                    }
                    else
                        ((ViewItem)TargetItem2).ControlCreated += (s, e) => {
                            DisableNavigationActions(TargetItem2.Frame);
                            DisableNewObjectActions(TargetItem2.Frame);
                            DisableDeleteObjectActions(TargetItem2.Frame);
                        };
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void OnDeactivated()
        {
            if (SourceItem != null)
            {
                // A fresh delegate removes the earlier subscription because delegates compare
                // equal on target and method.
                SourceItem.ControlCreated -= new EventHandler<EventArgs>(SourceItem_ControlCreated);
                SourceItem = null;
            }
            TargetItem1 = null;
            TargetItem2 = null;
            base.OnDeactivated();
        }

        public string HeaderViewID { get; set; }

        public string GoodsShipmentItemsViewId { get; set; }

        public string AttachedDocumentsViewId { get; set; }


        /// <summary>
        /// Collects the key of each selected master object, using the detail list's object space,
        /// and restricts the detail list to rows whose GoodsShipment.Header key is in that set. For
        /// example, selecting headers with keys 5 and 9 sets the slot to GoodsShipment.Header In
        /// (5, 9). With no selection, the list holds a single null, so the filter stays in place
        /// rather than becoming an empty In list.
        /// </summary>
        private void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            List<object> list = new List<object>();
            foreach(object selectedObject in masterListView.SelectedObjects)
                list.Add(detailListView.ObjectSpace.GetKeyValue(selectedObject));
            if (list.Count > 0)
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("GoodsShipment.Header", list);
            else
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("GoodsShipment.Header", new List<object> { null });
        }

        

        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            // If the header item does not host a list view, no selection hook is attached.
            if (!(((DashboardViewItem)sender).InnerView is ListView innerListView))
            {
                return;
            }
            // Removing before adding keeps exactly one subscription if the control is created more
            // than once.
            innerListView.SelectionChanged -= new EventHandler(innerListView_SelectionChanged);
            innerListView.SelectionChanged += new EventHandler(innerListView_SelectionChanged);
        }

        /// <summary>
        /// Reads the selection from SourceItem rather than from sender, and casts both inner views
        /// to ListView, so each target must host a list view.
        /// </summary>
        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetItem1 != null)
                FilterDetailListView((ListView)this.SourceItem.InnerView, (ListView)this.TargetItem1.InnerView);
            if (TargetItem2 != null)
                FilterDetailListView((ListView)this.SourceItem.InnerView, (ListView)this.TargetItem2.InnerView);
        }

        /// <summary>
        /// Adds a false entry under its own key to the controller's Active list, which deactivates
        /// the controller; entries under other keys are not changed.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null)
                return;
            RecordsNavigationController controller = frame.GetController<RecordsNavigationController>();
            if (controller == null)
                return;
            controller.Active.SetItemValue("DashboardFiltering", false);
        }

        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null)
                return;
            NewObjectViewController controller = frame.GetController<NewObjectViewController>();
            if (controller == null)
                return;
            controller.Active.SetItemValue("DashboardFiltering", false);
        }

        private void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null)
                return;
            DeleteObjectsViewController controller = frame.GetController<DeleteObjectsViewController>();
            if (controller == null)
                return;
            controller.Active.SetItemValue("DashboardFiltering", false);
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal and not from a finalizer,
        /// then lets the base class clean up.
        /// </summary>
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
