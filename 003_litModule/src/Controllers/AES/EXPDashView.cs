/*
 * Links three list widgets on the EXPDashView dashboard. Selecting rows in the header list filters
 * the goods shipment item list and the attached document list down to rows belonging to the
 * selected headers. OnActivated finds the items by id and hooks the header item's ControlCreated
 * to subscribe to its list's SelectionChanged. It also turns off navigation, new-object and delete
 * actions in both detail frames. The item references are shared fields read by the selection
 * handler, and OnDeactivated detaches the header hook and clears them.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

namespace lit.Module.Controllers.AES
{  
    public class EXPDashView: ViewController<DashboardView> 
    {
        /// <summary>
        /// The controller activates for every dashboard view, but only the one with this id gets
        /// wired up.
        /// </summary>
        private const string DashboardViewId = "EXPDashView";
        private DashboardViewItem SourceItem;
        private DashboardViewItem TargetItem1;
        private DashboardViewItem TargetItem2;
        /// <summary>
        /// Key under which the filter is stored in each detail collection source's Criteria, so
        /// every new selection overwrites the previous filter instead of adding another.
        /// </summary>
        private const string CriteriaName = "Test";

        /// <summary>
        /// Converts the master's selected objects to keys through the detail list's object space
        /// and filters on GoodsShipment.Header. Two headers with keys 5 and 9 give
        /// GoodsShipment.Header In (5, 9). With no selection, the criterion is kept but compares
        /// against a single null value, so the filter from the previous selection does not stay in
        /// place.
        /// </summary>
        void FilterDetailListView1(ListView masterListView, ListView detailListView)
        {
            List<object> keyValues = new List<object>();

            foreach (object o in masterListView.SelectedObjects)
                keyValues.Add(detailListView.ObjectSpace.GetKeyValue(o));

            if (keyValues.Count > 0)
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("GoodsShipment.Header", keyValues);
            else
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("GoodsShipment.Header", new List<object>() {null});
        }

        /// <summary>
        /// Works like FilterDetailListView1, but attached-document rows reference the header
        /// directly through Header rather than through GoodsShipment.
        /// </summary>
        void FilterDetailListView2(ListView masterListView, ListView detailListView)
        {
            List<object> keyValues = new List<object>();

            foreach (object o in masterListView.SelectedObjects)
                keyValues.Add(detailListView.ObjectSpace.GetKeyValue(o));

            if (keyValues.Count > 0)
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("Header", keyValues);
            else
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("Header", new List<object>() {null});
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription if the header item
        /// creates its controls more than once. An inner view that is not a list view is ignored.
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
        /// Reads the selection from SourceItem rather than sender and casts the inner views
        /// directly, so all three must hold list views when selection changes. After deactivation
        /// both targets are null, so a late event does nothing.
        /// </summary>
        void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetItem1 != null)
                FilterDetailListView1((ListView)SourceItem.InnerView, (ListView)TargetItem1.InnerView);

            if (TargetItem2 != null)
                FilterDetailListView2((ListView)SourceItem.InnerView, (ListView)TargetItem2.InnerView);
        }

        /// <summary>
        /// A false DashboardFiltering entry in the controller's Active list turns that controller
        /// and its actions off for this frame. A missing frame or controller is skipped. The two
        /// helpers below do the same for the new-object and delete controllers.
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

        protected override void OnActivated()
        {
            base.OnActivated();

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
                    // The detail frame may not exist yet at activation, so the actions are
                    // disabled now if it does, and otherwise when the item creates its controls.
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
      

        /// <summary>
        /// Default widget ids. They are read only in OnActivated, so changing a property takes
        /// effect at the next activation.
        /// </summary>
        public EXPDashView()
        {
            HeaderViewID = "EXPDashViewHeader1";
            GoodsShipmentItemsViewId = "EXPGoodsShipmentItems1";
            AttachedDocumentsViewId = "EXPAttachedDocument1";
        }

        public string HeaderViewID { get; set; }
        public string GoodsShipmentItemsViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        /// <summary>
        /// Only the header hook is removed; the selection handler stays on the inner list. Clearing
        /// the target fields is what makes that handler skip filtering from now on.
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
