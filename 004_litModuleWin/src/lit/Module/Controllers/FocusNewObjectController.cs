/*
 * Moves a ListView's focus to an object after the detail view opened by the New or Clone action
 * closes. Activation hooks both actions' Executed events, each created DetailView gets a Closed
 * handler, and on close the object is mapped into the list's object space. In Server and
 * InstantFeedbackView modes the grid row is found by Oid and selected; in Client mode the view's
 * CurrentObject is set.
 */
using System;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;

namespace lit.Module.Controllers {
    public class FocusNewObjectController : ViewController<ListView> {
        /// <summary>
        /// Only these modes use the grid row lookup; Client is handled through CurrentObject, and
        /// any other mode is left unchanged.
        /// </summary>
        static readonly CollectionSourceDataAccessMode[] DataAccessModeToProcess = new CollectionSourceDataAccessMode[] { CollectionSourceDataAccessMode.Server, CollectionSourceDataAccessMode.InstantFeedbackView };
        protected override void OnActivated() {
            base.OnActivated();
            Frame.GetController<NewObjectViewController>().NewObjectAction.Executed += NewObjectAction_Executed;
            Frame.GetController<CloneObjectViewController>().CloneObjectAction.Executed +=
                CloneObjectAction_Executed;
        }
        protected override void OnDeactivated() {
            // Removes the handlers added in OnActivated so repeated activations do not stack
            // duplicate subscriptions.
            Frame.GetController<NewObjectViewController>().NewObjectAction.Executed -= NewObjectAction_Executed;
            Frame.GetController<CloneObjectViewController>().CloneObjectAction.Executed -=
                CloneObjectAction_Executed;
            base.OnDeactivated();
        }

        void NewObjectAction_Executed(object sender, ActionBaseEventArgs e) {
            var detailView = e.ShowViewParameters.CreatedView as DetailView;
            if (detailView != null) {
                // Only DetailView results get the handler; any other or missing created view is
                // ignored.
                detailView.Closed += new EventHandler(detailView_Closed);
            }
        }
        void CloneObjectAction_Executed(object sender, ActionBaseEventArgs e) {
            var detailView = e.ShowViewParameters.CreatedView as DetailView;

            if (detailView != null) {
                detailView.Closed += new EventHandler(detailView_Closed);
            }
        }
        void detailView_Closed(object sender, EventArgs e) {
            try {
                var dv = (DetailView)sender;
                // Maps the closed view's object into this list's object space; a null result ends
                // the handler.
                var obj = ObjectSpace.GetObject(dv.CurrentObject);
                if (obj == null) return;
                if (dv.ObjectTypeInfo.Type != View.ObjectTypeInfo.Type) return;
                if (DataAccessModeToProcess.Contains(View.CollectionSource.DataAccessMode)) {
                    if (View.Editor is GridListEditor gridListEditor) {
                        // The cast to BaseObject supplies the Oid key; if the row is not present,
                        // the returned handle fails the validity check below.
                        var rowHandle = gridListEditor.GridView.LocateByValue("Oid", ((BaseObject)obj).Oid);
                        if (gridListEditor.GridView.IsValidRowHandle(rowHandle)) {
                            // Clearing first leaves the located row as the only selected one.
                            gridListEditor.GridView.ClearSelection();
                            gridListEditor.GridView.FocusedRowHandle = rowHandle;
                            gridListEditor.GridView.SelectRow(rowHandle);
                        }
                    }
                }
                else {
                    if (View.CollectionSource.DataAccessMode == CollectionSourceDataAccessMode.Client) {
                        View.CurrentObject = obj;
                    }
                }
            }
            catch (Exception ex) {
                // Any exception is only logged, so closing the detail view is not interrupted.
                Tracing.Tracer.LogText(string.Format("FocusNewObjectController: {0}", ex.Message));
            }
        }
        public void FocusRow(GridView view, int rowHandle) {
            view.FocusedRowHandle = rowHandle;
        }
    }
}
