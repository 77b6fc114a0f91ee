/*
 * Links a header list to a goods-item list inside one dashboard. When the dashboard with the
 * matching id activates, the controller waits for the header item's control to be created and then
 * subscribes to its list selection. On each selection change it filters the goods list to rows
 * whose Header is among the selected headers' keys. It also deactivates record navigation,
 * new-object and delete controllers in the goods item's frame, either at once or after that item's
 * control is created. Deactivation unhooks the header handler and clears the stored item
 * references.
 */
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;

namespace lit.Module.Controllers.ICS {
    public class ICSENSDashView : ViewController<DashboardView> {
        /// <summary>
        /// Setup in OnActivated runs only when the active dashboard has this id; on any other
        /// dashboard nothing is found or hooked.
        /// </summary>
        private const string DashboardViewId = "ICSENSDashView";
        DashboardViewItem SourceItem;
        DashboardViewItem TargetGoodsItem;
        DashboardViewItem TargetHouseConsignment;
        public string HeaderViewID { get; set; }
        public string GoodsItemsViewId { get; set; }
        public string HouseConsignmentViewId { get; set; }
        public string AttachedDocumentsViewId { get; set; }

        /// <summary>
        /// Key for the filter in the detail collection's criteria; writing under the same key
        /// replaces the previous filter instead of stacking another one.
        /// </summary>
        private const string CriteriaName = "Test";
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These ids are defaults; OnActivated reads the properties, so reassigning them before
        /// activation changes which items are looked up.
        /// </summary>
        public ICSENSDashView() {
            InitializeComponent();
            HeaderViewID = "ICSENSViewHeader1";
            GoodsItemsViewId = "ICSENSGoodsItem1";
            HouseConsignmentViewId = "ICSENSHouseConsignment1";
        }

        protected override void OnActivated() {
            base.OnActivated();
            if(View.Id == DashboardViewId) {
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if(SourceItem != null) {
                    // The header's inner list view may not exist yet at activation, so selection
                    // is hooked once its control has been created.
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }
                TargetGoodsItem = View.FindItem(GoodsItemsViewId) as DashboardViewItem;
                if(TargetGoodsItem != null) {
                    // If the goods item's frame already exists, its actions are disabled now;
                    // otherwise the lambda does it once the item's control is created.
                    if(TargetGoodsItem.Frame != null) {
                        DisableNavigationActions(TargetGoodsItem.Frame);
                        DisableNewObjectActions(TargetGoodsItem.Frame);
                        DisableDeleteObjectActions(TargetGoodsItem.Frame);
                    }
                    else {
                        TargetGoodsItem.ControlCreated += (object s, System.EventArgs e) => {
                            DisableNavigationActions(TargetGoodsItem.Frame);
                            DisableNewObjectActions(TargetGoodsItem.Frame);
                            DisableDeleteObjectActions(TargetGoodsItem.Frame);
                        };
                    }
                }
            }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            if(SourceItem != null) {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }
            TargetGoodsItem = null;
            TargetHouseConsignment = null;
            base.OnDeactivated();
        }
        /// <summary>
        /// Keys are taken through the detail view's object space so they can be compared with the
        /// detail rows' Header values. With nothing selected the criterion becomes Header in a list
        /// holding only null, so the filter is replaced rather than removed and the detail list is
        /// not left unfiltered.
        /// </summary>
        void FilterGoodsItemView(ListView masterListView, ListView detailListView) {
            if(detailListView != null) {
                List<object> houseConsignmentKeys = new List<object>();
                foreach(object selectedHeader in masterListView.SelectedObjects) {
                    houseConsignmentKeys.Add(detailListView.ObjectSpace.GetKeyValue(selectedHeader));
                }
                if(houseConsignmentKeys.Count > 0) {
                    detailListView.CollectionSource.Criteria[CriteriaName] = new DevExpress.Data.Filtering.InOperator("Header", houseConsignmentKeys);
                }
                else {
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                        new DevExpress.Data.Filtering.InOperator("Header", new List<object>() { null });
                }
            }
        }
        /// <summary>
        /// Works like the goods filter, but matches through the Consignment.Header path, so rows
        /// are kept when their consignment's header is selected.
        /// </summary>
        void FilterHouseConsignmentView(ListView masterListView, ListView detailListView) {
            if(detailListView != null) {
                List<object> houseConsignmentKeys = new List<object>();
                foreach(var selectedHeader in masterListView.SelectedObjects) {
                    houseConsignmentKeys.Add(detailListView.ObjectSpace.GetKeyValue(selectedHeader));
                }
                if(houseConsignmentKeys.Count > 0) {
                    detailListView.CollectionSource.Criteria[CriteriaName] = new DevExpress.Data.Filtering.InOperator("Consignment.Header", houseConsignmentKeys);
                }
                else {
                    detailListView.CollectionSource.Criteria[CriteriaName] =
                        new DevExpress.Data.Filtering.InOperator("Consignment.Header", new List<object>() { null });
                }
            }
        }
        void SourceItem_ControlCreated(object sender, System.EventArgs e) {
            ListView masterListView = ((DashboardViewItem)sender).InnerView as ListView;
            if(masterListView != null) {
                // Removing before adding keeps a single subscription if the control is created
                // more than once.
                masterListView.SelectionChanged -= innerListView_SelectionChanged;
                masterListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }
        /// <summary>
        /// Both inner views are read through the stored items on every change, and each is cast
        /// straight to ListView.
        /// </summary>
        void innerListView_SelectionChanged(object sender, System.EventArgs e) {
            if(TargetGoodsItem != null) {
                FilterGoodsItemView((ListView)SourceItem.InnerView, (ListView)TargetGoodsItem.InnerView);
            }
        }
        void DisableNavigationActions(Frame frame) {
            if(frame == null)
                return;
            RecordsNavigationController controller = frame.GetController<RecordsNavigationController>();
            if(controller != null) {
                // Active is a keyed list; setting the "DashboardFiltering" entry to false keeps
                // the controller inactive until that entry changes, without touching other
                // entries.
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        void DisableNewObjectActions(Frame frame) {
            if(frame == null)
                return;
            NewObjectViewController controller = frame.GetController<NewObjectViewController>();
            if(controller != null) {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        void DisableDeleteObjectActions(Frame frame) {
            if(frame == null)
                return;
            DeleteObjectsViewController controller = frame.GetController<DeleteObjectsViewController>();
            if(controller != null) {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        /// <summary>
        /// Disposes the container made in InitializeComponent before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
