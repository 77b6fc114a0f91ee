/*
 * Links the items of the dashboard whose id is H1H5DashView so that the selection in the header
 * list filters the two detail lists. OnActivated finds the three items by the ids held in the
 * public properties and hooks the header item's ControlCreated, which in turn subscribes to its
 * list's SelectionChanged. It also switches off navigation, new-object and delete actions in both
 * detail frames, either at once or as soon as their controls exist. Each selection change builds
 * an In criterion from the selected headers' keys and stores it in every found detail list under
 * one fixed criteria name. OnDeactivated drops the item references and the header handler, so the
 * item fields are only meaningful between activation and deactivation.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;

namespace lit.Module.Controllers
{
    public class H1H5DashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Only a dashboard with this view id gets wired; in any other dashboard view the
        /// controller still activates but does nothing.
        /// </summary>
        private const string DashboardViewId = "H1H5DashView";
        /// <summary>
        /// Header item whose list selection drives the filtering; assigned in OnActivated and
        /// cleared in OnDeactivated.
        /// </summary>
        private DashboardViewItem SourceItem;
        /// <summary>
        /// Detail items stay null when the dashboard holds no dashboard item with the configured
        /// id, and a null item is skipped on every selection change.
        /// </summary>
        private DashboardViewItem TargetItem1;
        private DashboardViewItem TargetItem2;
        /// <summary>
        /// Key of the filter in each detail list's criteria dictionary; reusing the same key makes
        /// every selection replace the previous filter instead of adding another one.
        /// </summary>
        private const string CriteriaName = "Test";
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Reads the key of each selected master object through the detail list's object space and
        /// keeps only detail rows whose HRAIS2H1H5Header reference is among those keys. For
        /// example, selecting two headers with keys k1 and k2 sets the entry to HRAIS2H1H5Header In
        /// (k1, k2).
        /// </summary>
        void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            List<object> keys = new List<object>();
            foreach (object obj in masterListView.SelectedObjects)
            {
                keys.Add(detailListView.ObjectSpace.GetKeyValue(obj));
            }
            // With nothing selected, the entry is still overwritten, using a list that holds one
            // null key rather than an empty list, so the filter from the previous selection does
            // not stay in place.
            if (keys.Count > 0)
            {
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HRAIS2H1H5Header", keys);
            }
            else
            {
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HRAIS2H1H5Header", new List<object>() { null });
            }
        }

        /// <summary>
        /// Runs once the header item's control exists, which is when its inner list view is
        /// available. Removing the handler before adding it keeps exactly one subscription even if
        /// this event fires more than once.
        /// </summary>
        void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            ListView innerListView = ((DashboardViewItem)sender).InnerView as ListView;
            if (innerListView != null)
            {
                innerListView.SelectionChanged -= innerListView_SelectionChanged;
                innerListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }

        /// <summary>
        /// Refilters each detail list that was found, always from the header list's full current
        /// selection. The inner views are cast to ListView, so each item must host a list view or
        /// the cast throws.
        /// </summary>
        void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetItem1 != null)
            {
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem1.InnerView);
            }

            if (TargetItem2 != null)
            {
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem2.InnerView);
            }
        }

        /// <summary>
        /// Turns off the frame's records navigation controller by adding a false entry under the
        /// DashboardFiltering key to its Active list; a controller stays inactive while any entry
        /// in that list is false. A null frame, or a frame without this controller, is ignored.
        /// </summary>
        void DisableNavigationActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            DevExpress.ExpressApp.SystemModule.RecordsNavigationController navigationController = frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>();
            if (navigationController != null)
            {
                navigationController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        /// <summary>
        /// Same mechanism applied to the new-object controller, so the detail frame offers no
        /// new-object actions.
        /// </summary>
        void DisableNewObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            DevExpress.ExpressApp.SystemModule.NewObjectViewController newObjectViewController = frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>();
            if (newObjectViewController != null)
            {
                newObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        /// <summary>
        /// Same mechanism applied to the delete controller, so the detail frame offers no delete
        /// actions.
        /// </summary>
        void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController deleteObjectViewController = frame.GetController<DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController>();
            if (deleteObjectViewController != null)
            {
                deleteObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.Id == DashboardViewId)
            {
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if (SourceItem != null)
                {
                    // The header's inner list view may not exist yet at activation, so the
                    // SelectionChanged subscription is deferred to this event.
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }
                TargetItem1 = View.FindItem(GoodsShipmentItemsViewId) as DashboardViewItem;
                if (TargetItem1 != null)
                {
                    // A detail item's frame may not exist yet at activation; if it does, its
                    // actions are disabled at once, otherwise the same three calls run from
                    // ControlCreated, after the frame has been created.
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
                TargetItem2 = View.FindItem(AttachedDocumentsViewId) as DashboardViewItem;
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

        protected override void OnDeactivated()
        {
            // Detaching here keeps a later activation from subscribing the header handler a second
            // time.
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
        /// Sets the default item ids that OnActivated looks up; because the properties are public
        /// and settable, a new id only takes effect if it is assigned before activation.
        /// </summary>
        public H1H5DashView()
        {
            HeaderViewID = "H1H5DashViewHeader1";
            GoodsShipmentItemsViewId = "H1H5GoodsShipmentItems1";
            AttachedDocumentsViewId = "HRAIS2H1H5AttachedDocument1";
        }
        public string HeaderViewID { get; set; }

        public string GoodsShipmentItemsViewId { get; set; }

        public string AttachedDocumentsViewId { get; set; }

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
            components = new System.ComponentModel.Container();
        }
    }
}
