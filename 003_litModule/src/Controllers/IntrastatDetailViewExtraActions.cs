/*
 * Adds two detail-view buttons for Intrastat objects. One empties the form's items and only marks
 * the object modified, leaving the save to the user; the other rebuilds the form through Recreate
 * and commits at once. Both actions are created and wired in InitializeComponent, which the
 * constructor calls, and both act on the view's current object.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects.INST;
using lit.Module.Settings;

namespace lit.Module.Controllers {
    public class IntrastatDetailViewExtraActions : ViewController {
        private System.ComponentModel.IContainer components = null;
        protected SimpleAction IntrastatRemoveAllItemsAction;
        protected SimpleAction IntrastatRecreateAction;

        public IntrastatDetailViewExtraActions() {
            InitializeComponent();
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
        private void IntrastatDetailViewExtraActions_Activated(object sender, EventArgs e) {

        }

        protected virtual void IntrastatDetailViewExtraActions_ViewEditModeChanged(object sender, EventArgs e) {

        }

        protected virtual void RecreateIntrastatForm_ViewEditModeChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Commits straight after Recreate, so the rebuilt form is saved without a separate save
        /// step, unlike the remove-all action.
        /// </summary>
        protected virtual void RecreateIntrastatForm_Execute(object sender, SimpleActionExecuteEventArgs e) {
            ((Intrastat) View.CurrentObject).Recreate();
            View.ObjectSpace.CommitChanges();
        }
        protected virtual void IntratatRecreateAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            // Reads the Customsg2b node below the model's Settings node; if Settings does not
            // implement IModelSettingsNode the cast throws InvalidCastException.
            IModelNode client_settings = ((IModelSettingsNode) View.Model.Application.GetNode("Settings")).GetNode("Customsg2b");
        }
        private void IntrastatRemoveAllItemsAction_Execute(object sender, SimpleActionExecuteEventArgs e) {
            ((Intrastat) View.CurrentObject).RemoveAllItems();
            // Marking the object modified lets the object space register the change and enable
            // saving; nothing is committed here.
            View.ObjectSpace.SetModified(View.CurrentObject);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TargetObjectType and TargetViewType at the end restrict the whole controller to
        /// Intrastat detail views.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            IntrastatRemoveAllItemsAction = new SimpleAction(components);
            IntrastatRecreateAction = new SimpleAction(components);
            // IntrastatRemoveAllItemsAction
            IntrastatRemoveAllItemsAction.Caption = "Ukloni sve stavke";
            IntrastatRemoveAllItemsAction.Category = "RecordEdit";
            IntrastatRemoveAllItemsAction.ConfirmationMessage = null;
            IntrastatRemoveAllItemsAction.Id = "IntrastatRemoveAllItemsAction";
            IntrastatRemoveAllItemsAction.ImageName = "eraser";
            IntrastatRemoveAllItemsAction.TargetViewType = ViewType.DetailView;
            IntrastatRemoveAllItemsAction.ToolTip = "Brisanje svih stavaka";
            IntrastatRemoveAllItemsAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            IntrastatRemoveAllItemsAction.Execute += new SimpleActionExecuteEventHandler(IntrastatRemoveAllItemsAction_Execute);
            // IntrastatRecreateAction
            IntrastatRecreateAction.Caption = "Obnovi";
            IntrastatRecreateAction.Category = "Processing";
            IntrastatRecreateAction.ConfirmationMessage = null;
            IntrastatRecreateAction.Id = "IntrastatRecreateAction";
            IntrastatRecreateAction.ImageName = "file-2";
            IntrastatRecreateAction.TargetViewType = ViewType.DetailView;
            IntrastatRecreateAction.ToolTip = "Ponovo kreiraj obrazac";
            IntrastatRecreateAction.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            IntrastatRecreateAction.Execute += new SimpleActionExecuteEventHandler(RecreateIntrastatForm_Execute);
            // IntrastatDetailViewExtraActions
            Actions.Add(IntrastatRemoveAllItemsAction);
            Actions.Add(IntrastatRecreateAction);
            TargetObjectType = typeof(Intrastat);
            TargetViewType = ViewType.DetailView;
            Activated += new EventHandler(IntrastatDetailViewExtraActions_Activated);
        }
    }
}
