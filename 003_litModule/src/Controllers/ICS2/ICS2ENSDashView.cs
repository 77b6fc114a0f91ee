/*
 * Ties a header list inside one dashboard to two dependent lists, so that choosing header rows
 * narrows the goods item and house consignment lists to rows whose master consignment header key
 * is among the chosen keys. Activation does nothing unless the dashboard id matches. For that
 * dashboard it finds three items by configurable ids, hooks the header item's control creation so
 * it can subscribe to selection changes, and switches off navigation, new and delete controllers
 * in the two dependent frames, either at once or after their controls exist. Deactivation removes
 * the header hook and clears the stored items. Each filter is kept under one fixed criteria key,
 * so every selection change overwrites the previous one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;

namespace lit.Module.Controllers.ICS2 {
    public class ICS2ENSDashView : ViewController <DashboardView> {
        const string DashboardViewId = "ICS2F50DashView";
        string _headerViewID;
        string _goodsItemsViewId;
        string _houseConsignmentViewId;
        string _attachedDocumentsViewId;
        DashboardViewItem SourceItem;
        DashboardViewItem TargetGoodsItem;
        DashboardViewItem TargetHouseConsignment;
        /// <summary>
        /// Key under which both filters are stored in CollectionSource.Criteria; writing the same
        /// key again replaces the old filter rather than adding to it.
        /// </summary>
        const string CriteriaName = "Test";
        private IContainer components;
        /// <summary>
        /// The item ids get default values here and can be changed before activation, because
        /// OnActivated reads them then.
        /// </summary>
        public ICS2ENSDashView() {
            InitializeComponent();
            HeaderViewID = "ICS2F50ViewHeader1";
            GoodsItemsViewId = "ICS2F50GoodsItem1";
            HouseConsignmentViewId = "ICS2F50HouseConsignment1";
        }
        protected override void OnActivated() {
            base.OnActivated();
            if (View.Id == DashboardViewId) {
                SourceItem = View.FindItem(HeaderViewID) as DashboardViewItem;
                if (SourceItem != null) {
                    // The selection hook is attached only on control creation, since
                    // SourceItem_ControlCreated needs the item's InnerView to already be a list
                    // view.
                    SourceItem.ControlCreated += SourceItem_ControlCreated;
                }

                TargetGoodsItem = View.FindItem(GoodsItemsViewId) as DashboardViewItem;
                if (TargetGoodsItem != null) {
                    // When the frame already exists the controllers are switched off right away;
                    // otherwise the lambda waits for control creation and reads Frame again at
                    // that point.
                    if (TargetGoodsItem.Frame != null) {
                        DisableNavigationActions(TargetGoodsItem.Frame);
                        DisableNewObjectActions(TargetGoodsItem.Frame);
                        DisableDeleteObjectActions(TargetGoodsItem.Frame);
                    } else {
                        TargetGoodsItem.ControlCreated += (s, e) => {
                            DisableNavigationActions(TargetGoodsItem.Frame);
                            DisableNewObjectActions(TargetGoodsItem.Frame);
                            DisableDeleteObjectActions(TargetGoodsItem.Frame);
                        };
                    }
                }
                TargetHouseConsignment = View.FindItem(HouseConsignmentViewId) as DashboardViewItem;
                if (TargetHouseConsignment != null) {
                    if (TargetHouseConsignment.Frame != null) {
                        DisableNavigationActions(TargetHouseConsignment.Frame);
                        DisableNewObjectActions(TargetHouseConsignment.Frame);
                        DisableDeleteObjectActions(TargetHouseConsignment.Frame);
                    } else {
                        TargetHouseConsignment.ControlCreated += (s, e) => {
                            DisableNavigationActions(TargetHouseConsignment.Frame);
                            DisableNewObjectActions(TargetHouseConsignment.Frame);
                            DisableDeleteObjectActions(TargetHouseConsignment.Frame);
                        };
                    }
                }
            }
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        /// <summary>
        /// The header handler is detached before base deactivation so a later activation does not
        /// subscribe it a second time.
        /// </summary>
        protected override void OnDeactivated() {
            if (SourceItem != null) {
                SourceItem.ControlCreated -= SourceItem_ControlCreated;
                SourceItem = null;
            }
            // Clearing these makes innerListView_SelectionChanged skip both filters for any
            // selection event that still arrives.
            TargetGoodsItem = null;
            TargetHouseConsignment = null;
            base.OnDeactivated();
        }
        public string HeaderViewID {
            get { return _headerViewID; }
            set { _headerViewID = value; }
        }
        public string GoodsItemsViewId {
            get {
                return _goodsItemsViewId;
            }
            set {
                _goodsItemsViewId = value;
            }
        }
        public string HouseConsignmentViewId {
            get { return _houseConsignmentViewId; }
            set { _houseConsignmentViewId = value; }
        }
        public string AttachedDocumentsViewId {
            get {
                return _attachedDocumentsViewId;
            }
            set {
                _attachedDocumentsViewId = value;
            }
        }

        /// <summary>
        /// Collects key values for the selected header objects through the detail view's
        /// ObjectSpace and filters goods items on the header path. For example, selecting headers
        /// with keys 5 and 9 gives HouseConsignment.MasterConsignment.Header In (5, 9).
        /// </summary>
        private void FilterGoodsItemView(ListView masterListView, ListView detailListView) {
            if (detailListView != null) {
                List<object> selectedDeclarations = new List<object>();
                foreach (object item in masterListView.SelectedObjects) {
                    selectedDeclarations.Add(detailListView.ObjectSpace.GetKeyValue(item));
                }
                if (selectedDeclarations.Count > 0) {
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HouseConsignment.MasterConsignment.Header", selectedDeclarations);
                } else {
                    // With nothing selected the key still receives an In criterion, holding one
                    // null value, so the earlier selection's filter is overwritten.
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("HouseConsignment.MasterConsignment.Header", new List<object> { null }); // Nema odabranih
                }
            }
        }
        /// <summary>
        /// Works like FilterGoodsItemView, but the path begins at MasterConsignment because the
        /// detail rows are house consignments themselves.
        /// </summary>
        private void FilterHouseConsignmentView(ListView masterListView, ListView detailListView) {
            if (detailListView != null) {
                List<object> selectedDeclarations = new List<object>();
                foreach (object item in masterListView.SelectedObjects) {
                    selectedDeclarations.Add(detailListView.ObjectSpace.GetKeyValue(item));
                }
                if (selectedDeclarations.Count > 0) {
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("MasterConsignment.Header", selectedDeclarations);
                } else {
                    detailListView.CollectionSource.Criteria[CriteriaName] = new InOperator("MasterConsignment.Header", new List<object> { null }); // Nema odabranih
                }
            }
        }
        /// <summary>
        /// Removing the handler before adding it keeps a single subscription if ControlCreated
        /// fires again for the same inner view.
        /// </summary>
        private void SourceItem_ControlCreated(object sender, EventArgs e) {
            ListView innerListView = ((DashboardViewItem)sender).InnerView as ListView;
            if (innerListView != null) {
                innerListView.SelectionChanged -= innerListView_SelectionChanged;
                innerListView.SelectionChanged += innerListView_SelectionChanged;
            }
        }
        /// <summary>
        /// Ignores sender and reads the selection from SourceItem's inner view, so it depends on
        /// SourceItem still being set.
        /// </summary>
        private void innerListView_SelectionChanged(object sender, EventArgs e) {
            if (TargetGoodsItem != null) {
                // The goods items and house consignments lists follow the header selection. Both
                // casts assume the inner views are list views, and a different view type would throw here.
                FilterGoodsItemView((ListView)SourceItem.InnerView, (ListView)TargetGoodsItem.InnerView);
            }
            // The house consignment list is filtered separately from the goods items, so either
            // target can be absent.
            if (TargetHouseConsignment != null)
                FilterHouseConsignmentView((ListView)SourceItem.InnerView, (ListView)TargetHouseConsignment.InnerView);
        }
        /// <summary>
        /// A null frame is accepted because the deferred lambdas may pass a Frame that is still
        /// null.
        /// </summary>
        private void DisableNavigationActions(Frame frame) {
            if (frame == null) {
                return;
            }
            DevExpress.ExpressApp.SystemModule.RecordsNavigationController controller = frame.GetController<DevExpress.ExpressApp.SystemModule.RecordsNavigationController>();
            if (controller != null) {
                // Sets a named item in the controller's Active list to false; the controller stays
                // inactive while any item is false, and other items keep their values.
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        /// <summary>
        /// Switches off the New action controller in the given frame with the same named Active
        /// item.
        /// </summary>
        private void DisableNewObjectActions(Frame frame) {
            if (frame == null) {
                return;
            }
            DevExpress.ExpressApp.SystemModule.NewObjectViewController controller = frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>();
            if (controller != null) {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        /// <summary>
        /// Switches off the Delete action controller in the given frame with the same named Active
        /// item.
        /// </summary>
        private void DisableDeleteObjectActions(Frame frame) {
            if (frame == null) {
                return;
            }
            DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController controller = frame.GetController<DevExpress.ExpressApp.SystemModule.DeleteObjectsViewController>();
            if (controller != null) {
                controller.Active.SetItemValue("DashboardFiltering", false);
            }
        }
        /// <summary>
        /// Disposes the component container built by InitializeComponent before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new Container();
        }
    }
}
