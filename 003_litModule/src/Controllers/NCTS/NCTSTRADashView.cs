/*
 * Drives two detail lists on one dashboard from a header list. Consignment items are filtered on
 * HouseConsignment.Consignment.Header, and house consignments on Consignment.Header, both against
 * the keys of the selected headers. Activation, only for the dashboard with the id held in
 * DashboardViewId, attaches the selection hookup to the header item. It also switches off the
 * navigation, new-object and delete controllers in each target item's frame, either immediately or
 * once its control is created. Each filter method replaces only its own CriteriaName entry, and an
 * empty selection is replaced by a criterion holding a single null value. Deactivation unhooks the
 * header handler and clears all three item references.
 */
#region using statements

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion using statements

namespace lit.Module.Controllers.NCTS
{
    public class NCTSTRADashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Header item whose inner list view is the master. The two fields below are the detail
        /// items it filters, and both may stay null if their ids are not on the dashboard.
        /// </summary>
        DashboardViewItem SourceItem;
        DashboardViewItem TargetConsignmentItem;
        DashboardViewItem TargetHouseConsignment;

        const string DashboardViewId = "NCTSTRADashView";
        /// <summary>
        /// Shared key for the filter entry in each detail list's Criteria dictionary. Reassigning
        /// it replaces that list's earlier filter.
        /// </summary>
        const string CriteriaName = "Test";
        private IContainer components;

        public NCTSTRADashView()
        {
            InitializeComponent();

            // Default item ids read in OnActivated. They can be changed before activation.
            HeaderViewID = "NCTSTRAViewHeader1";
            ConsignmentItemsViewId = "NCTSTRAConsignmentItem1";
            HouseConsignmentViewId = "NCTSTRAHouseConsignment1";
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Limits the wiring to the one dashboard this controller is written for, since it
            // activates for every dashboard view.
            if (View.Id == DashboardViewId)
            {
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if (SourceItem != null)
                {
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }

                TargetConsignmentItem = View.FindItem(ConsignmentItemsViewId) as DashboardViewItem;

                if (TargetConsignmentItem != null)
                {
                    // An existing frame is configured at once. Otherwise the work waits until
                    // ControlCreated, when the frame exists.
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

                TargetHouseConsignment = View.FindItem(HouseConsignmentViewId) as DashboardViewItem;

                if (TargetHouseConsignment != null)
                {
                    if (TargetHouseConsignment.Frame != null)
                    {
                        DisableNavigationActions(TargetHouseConsignment.Frame);
                        DisableNewObjectActions(TargetHouseConsignment.Frame);
                        DisableDeleteObjectActions(TargetHouseConsignment.Frame);
                        // This return only ends the method early and skips the subscription below,
                        // because the frame is already configured.
                        return;
                    }

                    TargetHouseConsignment.ControlCreated += (s, e) =>
                    {
                        DisableNavigationActions(TargetHouseConsignment.Frame);
                        DisableNewObjectActions(TargetHouseConsignment.Frame);
                        DisableDeleteObjectActions(TargetHouseConsignment.Frame);
                    };
                }

            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            // Detaching the handler stops the header item from calling this controller after
            // deactivation.
            if (SourceItem != null)
            {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }

            TargetConsignmentItem = null;
            TargetHouseConsignment = null;

            base.OnDeactivated();
        }

        public string HeaderViewID { get; set; }
        public string ConsignmentItemsViewId { get; set; }
        public string HouseConsignmentViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        /// <summary>
        /// Builds the list of selected header keys and filters consignment items two levels up
        /// through HouseConsignment.Consignment.Header. For example, headers with keys 3 and 7 give
        /// HouseConsignment.Consignment.Header In (3, 7).
        /// </summary>
        private void FilterConsignmentItemView(ListView masterListView, ListView detailListView)
        {

            // A null detail list is skipped. This happens when the target's InnerView is not yet
            // created, since the cast then yields null.
            if (detailListView != null)
            {
                List<object> keys = new List<object>();
                foreach (object masterObject in masterListView.SelectedObjects)
                {
                    keys.Add(detailListView.ObjectSpace.GetKeyValue(masterObject));
                }

                // Other criteria on the detail collection are left untouched, and only the
                // CriteriaName entry is overwritten.
                if (keys.Count > 0)
                {
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                       new InOperator($"HouseConsignment.Consignment.Header", keys);

                }
                else
                {
                    // With no selection the filter is set to In (null) instead of being removed.
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                        new InOperator($"HouseConsignment.Consignment.Header", new List<object>() { null });
                }
            }
        }

        /// <summary>
        /// Works like FilterConsignmentItemView but matches house consignments directly on
        /// Consignment.Header.
        /// </summary>
        private void FilterHouseConsignmentView(ListView masterListView, ListView detailListView)
        {
            if (detailListView != null)
            {
                List<object> keys = new List<object>();
                foreach (object masterObject in masterListView.SelectedObjects)
                {
                    keys.Add(detailListView.ObjectSpace.GetKeyValue(masterObject));
                }

                if (keys.Count > 0)
                {
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                       new InOperator($"Consignment.Header", keys);
                }
                else
                {
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                        new InOperator($"Consignment.Header", new List<object>() { null });
                }
            }

        }

        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            // Removing the handler before adding it keeps exactly one subscription even if
            // ControlCreated fires more than once.
            if (((DashboardViewItem)sender).InnerView is ListView innerListView)
            {
                innerListView.SelectionChanged -= innerListView_SelectionChanged;
                innerListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }

        /// <summary>
        /// Each detail item is filtered independently, so a missing item does not prevent filtering
        /// the other.
        /// </summary>
        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetConsignmentItem != null)
            {
                FilterConsignmentItemView((ListView)SourceItem.InnerView,
                    (ListView)TargetConsignmentItem.InnerView);
            }

            if (TargetHouseConsignment != null)
            {
                FilterHouseConsignmentView((ListView)SourceItem.InnerView,
                    (ListView)TargetHouseConsignment.InnerView);
            }
        }

        /// <summary>
        /// Adds a false "DashboardFiltering" entry to the controller's Active list, which
        /// deactivates it whatever its other entries are. A null frame or a missing controller is a
        /// no-op.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }

            RecordsNavigationController recordsNavigationController = frame.GetController<RecordsNavigationController>();

            if (recordsNavigationController != null)
            {
                recordsNavigationController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }

            NewObjectViewController newObjectViewController = frame.GetController<NewObjectViewController>();

            if (newObjectViewController != null)
            {
                newObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }

        }

        private void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }

            DeleteObjectsViewController deleteObjectsViewController = frame.GetController<DeleteObjectsViewController>();

            if (deleteObjectsViewController != null)
            {
                deleteObjectsViewController.Active.SetItemValue("DashboardFiltering", false);
            }

        }

        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base class dispose
        /// the controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
