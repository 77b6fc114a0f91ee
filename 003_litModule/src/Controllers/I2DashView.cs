/*
 * Links the items of the dashboard whose id is I2DashView so that selecting headers in one list
 * filters two detail lists on their HRAIS2I2Header reference. OnActivated finds the items by the
 * ids in the public properties and attaches a handler to the header item's ControlCreated, which
 * then subscribes to the header list's SelectionChanged. It also turns off navigation and
 * new-object actions in the detail frames, either at once or when their controls are created. On
 * each selection change the selected keys become an In criterion that replaces the entry under one
 * fixed name in each found detail list. OnDeactivated releases the item references and the header
 * handler.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;

namespace lit.Module.Controllers
{
    public class I2DashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Only a dashboard view with this id is wired; other dashboards pass through OnActivated
        /// unchanged.
        /// </summary>
        private const string DashboardViewId = "I2DashView";
        private DashboardViewItem SourceItem;
        private DashboardViewItem TargetItem1;
        /// <summary>
        /// Stays null when the dashboard has no matching dashboard item, and is then skipped on
        /// selection changes.
        /// </summary>
        private DashboardViewItem TargetItem2;
        /// <summary>
        /// Single criteria key, so each selection overwrites the earlier filter rather than adding
        /// to it.
        /// </summary>
        private const string CriteriaName = "Test";
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent runs first so Dispose has a container; the ids assigned next are
        /// read only during OnActivated, so changes must come before activation.
        /// </summary>
        public I2DashView()
        {
            InitializeComponent();
            HeaderViewID = "I2DashViewHeader1";
            GoodsShipmentItemsViewId = "I2GoodsShipmentItems1";
            AttachedDocumentsViewId = "HRAIS2I1AttachedDocument1";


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
            components = new System.ComponentModel.Container();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.Id == DashboardViewId)
            {
                // FindItem with an as cast gives null for a missing or non-dashboard item, and the
                // following checks then skip it.
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if (SourceItem != null)
                {
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }
                TargetItem1 = View.FindItem(GoodsShipmentItemsViewId) as DashboardViewItem;
                if (TargetItem1 != null)
                {
                    // When the detail frame is already built, its actions are disabled now;
                    // otherwise the calls run from ControlCreated, after the frame exists.
                    if (TargetItem1.Frame != null)
                    {
                        DisableNavigationActions(TargetItem1.Frame);
                        DisableNewObjectActions(TargetItem1.Frame);
                    }
                    else
                    {
                        TargetItem1.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetItem1.Frame);
                            DisableNewObjectActions(TargetItem1.Frame);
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
                    }
                    else
                    {
                        TargetItem2.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetItem2.Frame);
                            DisableNewObjectActions(TargetItem2.Frame);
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
            // Unsubscribing prevents a second handler after the controller is activated again.
            if (SourceItem != null)
            {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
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
        /// Gathers the key of each selected header through the detail list's object space and
        /// filters the detail list to rows whose HRAIS2I2Header is one of them; selecting keys k1
        /// and k2 gives HRAIS2I2Header In (k1, k2).
        /// </summary>
        void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            List<object> keys = new List<object>();
            foreach (object obj in masterListView.SelectedObjects)
            {
                keys.Add(detailListView.ObjectSpace.GetKeyValue(obj));
            }
            // With no selection the entry is replaced by an In over a list containing a single
            // null key, not an empty list, so the previous filter is removed.
            if (keys.Count > 0)
            {
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HRAIS2I2Header", keys);

            }
            else
            {
                detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HRAIS2I2Header", new List<object>() { null });
            }
        }

        /// <summary>
        /// The inner list view is available only once the header item's control exists; removing
        /// the handler before adding it ensures exactly one subscription.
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
        /// Filters each found detail list from the header list's current selection; the inner views
        /// must be list views, since the casts throw otherwise.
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
        /// A false DashboardFiltering entry in the Active list keeps the navigation controller
        /// inactive; a null frame or a missing controller leaves nothing to do.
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
        /// Applies the same Active-list switch to the new-object controller of the detail frame.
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
    }
}
