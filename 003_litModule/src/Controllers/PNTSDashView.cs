/*
 * Links a master list inside one dashboard to three detail lists, so that changing the master
 * selection refilters each detail list by the keys of the selected master rows. On activation it
 * looks up the four dashboard items by their configurable view ids. It hooks the master list's
 * selection once that item's control exists. It also switches off record navigation and new-object
 * actions in each detail frame, either at once or when that item's control is created.
 * Deactivation unhooks the master item and drops all four item references.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.Controllers 
{
    //DashboardView
    public partial class PNTSDashView : ViewController<DashboardView>
    {
        /// <summary>
        /// The controller only acts when the dashboard's view id equals this value; other
        /// dashboards are left untouched.
        /// </summary>
        private const string DashboardViewId = "PNTSDashView";
        private DashboardViewItem SourceItem;
        private DashboardViewItem TargetItem1;
        private DashboardViewItem TargetItem2;
        private DashboardViewItem TargetItem3;
        /// <summary>
        /// Key of the criterion entry in each detail CollectionSource. Writing to the same key
        /// replaces the previous filter instead of stacking another one.
        /// </summary>
        private const string CriteriaName = "Test";

        /// <summary>
        /// Filters by the "PNTSHeader" member. The keys of the master objects come from the
        /// detail's object space. With no selection the filter becomes an IN over a single null, so
        /// the list stays restricted rather than showing every row. Other criteria entries are
        /// kept.
        /// </summary>
        private void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            // Filter second list view manually
            if (detailListView != null)
            {
                List<object> masterListObjects = new List<object>();
                foreach (object o in masterListView.SelectedObjects)
                    masterListObjects.Add(detailListView.ObjectSpace.GetKeyValue(o));

                if (masterListObjects.Count > 0)
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("PNTSHeader", masterListObjects);
                else
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("PNTSHeader", new List<object> { null });
            }
        }
        /// <summary>
        /// Filters by "MasterConsignment.Header" after clearing every criterion, so with no
        /// selection no filter is applied and all rows show. Example: selected masters with keys 5
        /// and 9 give MasterConsignment.Header In (5, 9).
        /// </summary>
        private void FilterDetailListView1(ListView masterListView, ListView detailListView)
        {
            // Filter second list view manually
            if (detailListView != null)
            {
                detailListView.CollectionSource.Criteria.Clear();
                List<object> masterListObjects = new List<object>();
                foreach (object o in masterListView.SelectedObjects)
                    masterListObjects.Add(detailListView.ObjectSpace.GetKeyValue(o));

                if (masterListObjects.Count > 0)
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("MasterConsignment.Header", masterListObjects);
            }
        }

        /// <summary>
        /// The handler is only attached if the inner view is a ListView. Removing it before adding
        /// it keeps a single subscription if the control is created more than once.
        /// </summary>
        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            if (((DashboardViewItem)sender).InnerView is ListView innerListView)
            {
                innerListView.SelectionChanged -= new EventHandler(innerListView_SelectionChanged);
                innerListView.SelectionChanged += new EventHandler(innerListView_SelectionChanged);
            }
        }

        /// <summary>
        /// Each target is refiltered only if it was found. Targets 1 and 3 use the header-path
        /// filter that shows all rows on an empty selection; target 2 uses the PNTSHeader filter
        /// that stays restricted. The casts require the inner views to be list views.
        /// </summary>
        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (TargetItem1 != null)
            {
                FilterDetailListView1((ListView)SourceItem.InnerView, (ListView)TargetItem1.InnerView);
            }
            if (TargetItem2 != null)
            {
                FilterDetailListView((ListView)SourceItem.InnerView, (ListView)TargetItem2.InnerView);
            }
            if (TargetItem3 != null)
            {
                FilterDetailListView1((ListView)SourceItem.InnerView, (ListView)TargetItem3.InnerView);
            }
        }

        /// <summary>
        /// Turns off the record navigation controller through its Active list under the
        /// "DashboardFiltering" key. A null frame or a missing controller is skipped.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null) return;
            var recordsNavigationController = frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>();
            if (recordsNavigationController != null)
            {
                recordsNavigationController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        /// <summary>
        /// Same as the navigation case, for the controller that creates new objects.
        /// </summary>
        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null) return;
            var newObjectViewController = frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>();
            if (newObjectViewController != null)
            {
                newObjectViewController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.Id == DashboardViewId)
            {
                // The cast throws if the item found is not a DashboardViewItem. A null result
                // leaves SourceItem null and skips the selection wiring.
                SourceItem = (DashboardViewItem)View.FindItem(HeaderViewID);
                if (SourceItem != null)
                {
                    SourceItem.ControlCreated += new EventHandler<EventArgs>(SourceItem_ControlCreated);
                }
                TargetItem1 = (DashboardViewItem)View.FindItem(HouseConsignmentsViewId);
                if (TargetItem1 != null)
                {
                    // An existing frame is handled at once. Otherwise the lambda reads
                    // TargetItem1.Frame again when the control is created.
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
                // Handled the same way as the first target, for the attached-documents item.
                TargetItem2 = (DashboardViewItem)View.FindItem(AttachedDocumentsViewId);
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

                // Handled the same way as the first target, for the master-consignment-items item.
                TargetItem3 = (DashboardViewItem)View.FindItem(MasterConsignmentItemsViewId);
                if (TargetItem3 != null)
                {
                    if (TargetItem3.Frame != null)
                    {
                        DisableNavigationActions(TargetItem3.Frame);
                        DisableNewObjectActions(TargetItem3.Frame);
                    }
                    else
                    {
                        TargetItem3.ControlCreated += (s, e) =>
                        {
                            DisableNavigationActions(TargetItem3.Frame);
                            DisableNewObjectActions(TargetItem3.Frame);
                        };
                    }
                }
            }

        }

        /// <summary>
        /// A new delegate instance still removes the handler, because delegates compare equal by
        /// target and method. Clearing the fields makes the next activation look the items up
        /// again.
        /// </summary>
        protected override void OnDeactivated()
        {
            if (SourceItem != null)
            {
                SourceItem.ControlCreated -= new EventHandler<EventArgs>(SourceItem_ControlCreated);
                SourceItem = null;
            }
            TargetItem1 = null;
            TargetItem2 = null;
            TargetItem3 = null;
            base.OnDeactivated();
        }

        /// <summary>
        /// Default item ids. OnActivated reads these properties, so a new value must be set before
        /// activation to take effect.
        /// </summary>
        public PNTSDashView()
        {
            HeaderViewID = "PNTSDashViewHeader1";
            HouseConsignmentsViewId = "PNTSHouseConsignment1";
            AttachedDocumentsViewId = "PNTSAttachedDocument1";
            MasterConsignmentItemsViewId = "PNTSMasterConsignmentItem1";
        }
        public string HeaderViewID { get; set; }
        public string HouseConsignmentsViewId { get; set; }
        public string MasterConsignmentItemsViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }
    }
}
