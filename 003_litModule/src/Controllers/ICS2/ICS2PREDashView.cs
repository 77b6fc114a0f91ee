/*
 * Links items in the dashboard whose id is ICS2PREDashView. When the selection in the header list
 * changes, the house consignment list is filtered to consignments whose master consignment's
 * header is among the selected headers. The controllers for record navigation, new objects and
 * deletion are switched off in the house consignment frame. Item ids are set in the constructor,
 * OnActivated finds the items and hooks their ControlCreated events, and OnDeactivated unhooks the
 * header item and clears the references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data.Filtering;

namespace lit.Module.Controllers.ICS2
{
    public class ICS2PREDashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Any other dashboard leaves this controller idle.
        /// </summary>
        private const String DashboardViewId = "ICS2PREDashView";

        private DashboardViewItem SourceItem;
        private DashboardViewItem TargetGoodsItem;
        private DashboardViewItem TargetHouseConsignment;
        /// <summary>
        /// Key of the filter in the Criteria dictionary; assigning it again replaces the previous
        /// filter instead of adding a second one.
        /// </summary>
        private const String CriteriaName = "Test";

        IContainer components = null;

        public ICS2PREDashView()
        {
            InitializeComponent();

            // These ids must match dashboard item ids; if FindItem returns null, the related
            // behaviour is skipped.
            this.HeaderViewID = "ICS2PREViewHeader1";
            this.HouseConsignmentViewId = "ICS2PREHouseConsignment1";
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            if (View.Id == DashboardViewId)
            {
                SourceItem = (DashboardViewItem)View.FindItem(this.HeaderViewID);
                if (SourceItem != null)
                {
                    // The inner list view exists only after the item's control is created, so
                    // hooking its selection waits for that event.
                    SourceItem.ControlCreated += new EventHandler<EventArgs>(SourceItem_ControlCreated);
                }
                this.TargetHouseConsignment = (DashboardViewItem) View.FindItem(this.HouseConsignmentViewId);
                if (TargetHouseConsignment != null)
                {
                    // The frame may already exist, in which case its controllers are switched off
                    // at once; otherwise the same calls run when the control is created.
                    if (TargetHouseConsignment.Frame != null)
                    {
                        DisableNavigationActions(TargetHouseConsignment.Frame);
                        DisableNewObjectActions(TargetHouseConsignment.Frame);
                        DisableDeleteObjectActions(TargetHouseConsignment.Frame);
                    }
                    else
                    {
                        TargetHouseConsignment.ControlCreated += delegate (object s, EventArgs e)
                        {
                            DisableNavigationActions(TargetHouseConsignment.Frame);
                            DisableNewObjectActions(TargetHouseConsignment.Frame);
                            DisableDeleteObjectActions(TargetHouseConsignment.Frame);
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
            if (this.SourceItem != null)
            {
                this.SourceItem.ControlCreated -= this.SourceItem_ControlCreated;
                this.SourceItem = null;
            }
            this.TargetGoodsItem = null;
            this.TargetHouseConsignment = null;
            base.OnDeactivated();
        }

        public string HeaderViewID { get; set; }
        public string GoodsItemsViewId { get; set; }
        public string HouseConsignmentViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        private void FilterGoodsItemView(ListView masterListView, ListView detailListView)
        {
        }
        /// <summary>
        /// Takes key values of the selected headers through the detail object space, so two
        /// selected headers with keys 5 and 9 give In("MasterConsignment.Header", [5, 9]). With no
        /// selection, the criterion becomes an In over a single null value instead of being
        /// removed, so the list stays restricted.
        /// </summary>
        private void FilterHouseConsignmentView(ListView masterListView, ListView detailListView)
        {
            if (detailListView != null)
            {
         
                List<object> objects = new List<object>();
                foreach (object masterObj in masterListView.SelectedObjects)
                {
                    objects.Add(detailListView.ObjectSpace.GetKeyValue(masterObj));
                }
                if (objects.Count > 0)
                {
                    detailListView.CollectionSource.Criteria[CriteriaName] = 
                        new InOperator("MasterConsignment.Header", objects);
                }
                else
                {
                    detailListView.CollectionSource.Criteria[CriteriaName] = 
                        new InOperator("MasterConsignment.Header", new List<object>() { null });
                }
            }
        }
        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            // The sender is the dashboard item; its inner view may not be a list view, in which
            // case nothing is hooked.
            ListView innerListView = ((DashboardViewItem)sender).InnerView as ListView;
            if (innerListView != null)
            {
                // Avoid multiple subscription to the same event.
                innerListView.SelectionChanged -= new EventHandler(innerListView_SelectionChanged);
                innerListView.SelectionChanged += new EventHandler(innerListView_SelectionChanged);
            }
        }
        /// <summary>
        /// The house consignments list follows the header selection.
        /// </summary>
        void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            // Filtering runs only while a house consignment item was found; both inner views are
            // cast to ListView.
            if (TargetHouseConsignment != null)
            {
                FilterHouseConsignmentView((ListView)this.SourceItem.InnerView, (ListView)this.TargetHouseConsignment.InnerView);
            }
        }
        /// <summary>
        /// Sets the "DashboardFiltering" key of the controller's Active list to false, which
        /// deactivates the controller's actions in that frame until the same key is set true again.
        /// A null frame or missing controller is ignored. The two methods below work the same way.
        /// </summary>
        private void DisableNavigationActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            RecordsNavigationController navigationController = frame.GetController<RecordsNavigationController>();
            if (navigationController != null)
            {
                navigationController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        private void DisableNewObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            NewObjectViewController newObjectController = frame.GetController<NewObjectViewController>();
            if (newObjectController != null)
            {
                newObjectController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        private void DisableDeleteObjectActions(Frame frame)
        {
            if (frame == null)
            {
                return;
            }
            DeleteObjectsViewController deleteObjectController = frame.GetController<DeleteObjectsViewController>();
            if (deleteObjectController != null)
            {
                deleteObjectController.Active.SetItemValue("DashboardFiltering", false);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
