/*
 * Links the panes of the consignment dashboard so that the selection in its header list filters
 * the consignment item list. Activation finds the header item and one detail item by id and
 * subscribes to the header item's control creation. Once the control exists, each selection change
 * writes a Consignment.Header key filter into the detail list. The detail frame's navigation and
 * new-object controllers are switched off, and deactivation removes the header subscription and
 * clears the item references.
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
    public class EXTDashView : ViewController<DashboardView>
    {
        /// <summary>
        /// Other dashboard views also activate this controller, but it only acts when the view id
        /// equals this value.
        /// </summary>
        private const string DashboardViewId = "EXTDashView";
        private DevExpress.ExpressApp.Editors.DashboardViewItem SourceItem;
        private DevExpress.ExpressApp.Editors.DashboardViewItem TargetItem1;
        private DevExpress.ExpressApp.Editors.DashboardViewItem TargetItem2;
        
        private const string CriteriaName = "Test";

        private IContainer components = null;

        public EXTDashView()
        {
            InitializeComponent();
            // Default ids for the header item and the consignment item list;
            // AttachedDocumentsViewId is left null.
            this.HeaderViewID = "EXTViewHeader1";
            this.ConsignmentItemsViewId = "EXTConsignmentItem1";
            
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            if (View.Id == EXTDashView.DashboardViewId)
            {
                // A null result is allowed, but an item of another type makes this cast throw.
                this.SourceItem = (DevExpress.ExpressApp.Editors.DashboardViewItem)((DevExpress.ExpressApp.CompositeView)this.View).FindItem(this.HeaderViewID);
                
                if (this.SourceItem != null)
                    ((ViewItem)this.SourceItem).ControlCreated += new EventHandler<EventArgs>(this.SourceItem_ControlCreated);

                this.TargetItem1 = (DevExpress.ExpressApp.Editors.DashboardViewItem)((DevExpress.ExpressApp.CompositeView)this.View).FindItem(ConsignmentItemsViewId);
                // Only navigation and new-object actions are switched off here, so the delete
                // action in the detail frame keeps its normal state; if the frame is still
                // missing, the calls wait for ControlCreated.
                if(this.TargetItem1 != null)
                    if (TargetItem1.Frame != null)
                    {
                        DisableNavigationActions(TargetItem1.Frame);
                        DisableNewObjectActions(TargetItem1.Frame);
                    }
                    else
                        ((ViewItem)TargetItem1).ControlCreated += (s, e) =>
                        { DisableNavigationActions(TargetItem1.Frame);
                          DisableNewObjectActions(TargetItem1.Frame);
                        };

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
                ((ViewItem)this.SourceItem).ControlCreated -= new EventHandler<EventArgs>(this.SourceItem_ControlCreated);
                this.SourceItem = (DevExpress.ExpressApp.Editors.DashboardViewItem)null;
            }
            this.TargetItem1 = (DevExpress.ExpressApp.Editors.DashboardViewItem)null;
            this.TargetItem2 = (DevExpress.ExpressApp.Editors.DashboardViewItem)null;
            base.OnDeactivated();
           
        }

        public string HeaderViewID { get; set; }

        public string ConsignmentItemsViewId { get; set; }

        public string AttachedDocumentsViewId { get; set; }


        /// <summary>
        /// Maps each selected header to its key in the detail object space and filters the detail
        /// list on Consignment.Header In (keys). For example, a selection with keys 3 and 7 gives
        /// In (3, 7). An empty selection gives In (null) rather than an empty list. The literal
        /// slot name equals CriteriaName, so each call overwrites the previous filter.
        /// </summary>
        private void FilterDetailListView(ListView masterListView, ListView detailListView)
        {
            List<object> objList = new List<object>();
            foreach (object selectedObject in masterListView.SelectedObjects)
                objList.Add(detailListView.ObjectSpace.GetKeyValue(selectedObject));
            if (objList.Count > 0)
                detailListView.CollectionSource.Criteria["Test"] = (CriteriaOperator)new InOperator("Consignment.Header", (IEnumerable<object>)objList);
            else
                detailListView.CollectionSource.Criteria["Test"] = (CriteriaOperator)new InOperator("Consignment.Header", (IEnumerable<object>)new List<object>()
        {
           (object) null
        });
        }

        

        private void SourceItem_ControlCreated(object sender, EventArgs e)
        {
            // The "as" cast returns null for a non-list inner view, and such a view gets no
            // selection hook.
            ListView innerView = ((DevExpress.ExpressApp.Editors.DashboardViewItem)sender).InnerView as ListView;
            if (innerView == null)
                return;
            // Removing before adding prevents a second subscription when the control is recreated.
            innerView.SelectionChanged -= new EventHandler(this.innerListView_SelectionChanged);
            innerView.SelectionChanged += new EventHandler(this.innerListView_SelectionChanged);
        }

        /// <summary>
        /// The master selection is read from SourceItem, and each detail inner view is cast to
        /// ListView before filtering.
        /// </summary>
        private void innerListView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.TargetItem1 != null)
                this.FilterDetailListView((ListView)this.SourceItem.InnerView, (ListView)this.TargetItem1.InnerView);
            if (this.TargetItem2 != null)
                this.FilterDetailListView((ListView)this.SourceItem.InnerView, (ListView)this.TargetItem2.InnerView);

            
        }

        /// <summary>
        /// Deactivates the record navigation controller through its own "DashboardFiltering" key in
        /// the Active list; a null frame or a missing controller is skipped.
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
       

        /// <summary>
        /// The container is released only during explicit disposal, before base cleanup.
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
