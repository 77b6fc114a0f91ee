/*
 * Links two lists on one dashboard: selecting header rows filters the incident list to records
 * whose Consignment.Header is among the selected headers. Activation only does work for the
 * dashboard with the id held in DashboardViewId. It hooks the header item's ControlCreated so that
 * a selection handler is attached once the inner list exists. It also switches off the navigation,
 * new-object and delete controllers in the incident item's frame. Deactivation unhooks the header
 * handler and clears both item references, and the selection handler checks the incident reference
 * before it filters.
 */
#region using statements

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS.ARR;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion using statements

namespace lit.Module.Controllers.NCTS
{
    public class NCTSARRDashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Header item whose inner list view drives the filtering. It is set in OnActivated and
        /// cleared in OnDeactivated.
        /// </summary>
        DashboardViewItem SourceItem;
        DashboardViewItem TargetIncident;
        const string DashboardViewId = "NCTSARRDashView";
        /// <summary>
        /// Key under which the filter is stored in the detail list's Criteria dictionary. Assigning
        /// to the same key replaces the earlier filter instead of adding another.
        /// </summary>
        const string CriteriaName = "Test";
        private IContainer components;

        public NCTSARRDashView()
        {
            InitializeComponent();

            // Default item ids that OnActivated looks up. They are public properties, so a caller
            // can change them before activation.
            HeaderViewID = "NCTSARRDashViewHeader1";
            IncidentViewId = "NCTSARRIncident1";
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // A ViewController<DashboardView> activates for every dashboard, so this check limits
            // the wiring to one dashboard.
            if (View.Id == DashboardViewId)
            {
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if (SourceItem != null)
                { 
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }

                TargetIncident = View.FindItem(IncidentViewId) as DashboardViewItem;

                if (TargetIncident != null)
                {
                    // If the frame already exists, its controllers can be switched off at once.
                    // Otherwise the same calls wait for ControlCreated, when the frame is
                    // available.
                    if (TargetIncident.Frame != null)
                    {
                        DisableNavigationActions(TargetIncident.Frame);
                        DisableNewObjectActions(TargetIncident.Frame);
                        DisableDeleteObjectActions(TargetIncident.Frame);
                        return;
                    }

                    TargetIncident.ControlCreated += (s, e) =>
                    {
                        DisableNavigationActions(TargetIncident.Frame);
                        DisableNewObjectActions(TargetIncident.Frame);
                        DisableDeleteObjectActions(TargetIncident.Frame);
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
            if (SourceItem != null)
            {
                // Unsubscribing stops the header item from calling into this controller after
                // deactivation.
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }

            TargetIncident = null;

            base.OnDeactivated();
        }

        public string HeaderViewID { get; set; }
        public string IncidentViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        /// <summary>
        /// Collects the key of every selected master object and filters the detail list to rows
        /// whose Consignment.Header is one of those keys. For example, selecting headers with keys
        /// 5 and 9 gives Consignment.Header In (5, 9). With no selection the criteria stay cleared,
        /// so the detail list is left unfiltered.
        /// </summary>
        private void FilterIncidentListView(ListView masterListView, ListView detailListView)
        {

            // Clear removes every criterion on the detail collection, not just the CriteriaName
            // entry.
            detailListView.CollectionSource.Criteria.Clear();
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
        }


        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            // The inner view is only wired up when it is a list view. Removing the handler before
            // adding it keeps exactly one subscription even if ControlCreated fires more than
            // once.
            if (((DashboardViewItem)sender).InnerView is ListView innerListView)
            {
                innerListView.SelectionChanged -= innerListView_SelectionChanged;
                innerListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }

        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetIncident != null)
            {
                // Both inner views are cast directly, so an inner view that is not a ListView
                // throws InvalidCastException here.
                FilterIncidentListView((ListView)SourceItem.InnerView,
                    (ListView)TargetIncident.InnerView);
            }
        }

        /// <summary>
        /// Adds a "DashboardFiltering" entry set to false to the controller's Active list. Because
        /// that list is active only when all its entries are true, this one entry turns the
        /// controller off. A null frame or a missing controller makes this a no-op.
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
