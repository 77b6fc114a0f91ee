/*
 * Links tax calculation objects to the detail view they are edited in. On activation it subscribes
 * to the frame's NewObjectViewController, so each NCTSTRACalculationOfTaxes created there gets
 * inDetailView set to true. The handler is removed again on deactivation. When the frame is
 * assigned and the view already holds an object, SetCalculationParameters is called on that
 * object.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using lit.Module.BusinessObjects.NCTS.TRA;
using DevExpress.ExpressApp.SystemModule;
using System;
using DevExpress.ExpressApp.ReportsV2;
using lit.Module.BusinessObjects;
using DevExpress.Xpo;

namespace lit.Module.Controllers.NCTS
{
    public class NCTSTRACalculationOfTaxesDetailViewControler : ViewController<DetailView>
    {
        private NewObjectViewController controller;

        public NCTSTRACalculationOfTaxesDetailViewControler()
        {
            TargetObjectType = typeof(NCTSTRACalculationOfTaxes);
            TargetViewType = ViewType.DetailView;
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // A calculation made with New from this view is marked as opened in a detail view.
            controller = Frame.GetController<NewObjectViewController>();
            // Not every frame has a NewObjectViewController, so the subscription is made only when
            // one is found.
            if (controller != null)
                controller.ObjectCreated += controller_ObjectCreated;
            try
            {
                foreach (object selectedObject in View.SelectedObjects) { }
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
        }
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            // The view can still be null when the frame is assigned, and an empty view has no
            // current object, so both cases skip the call.
            if (View?.CurrentObject != null)
            {
                ((NCTSTRACalculationOfTaxes)View.CurrentObject).SetCalculationParameters();
            }
        }
        private void controller_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {
            // The New action can create objects of other types, and those are left unchanged.
            if (e.CreatedObject is NCTSTRACalculationOfTaxes)
            {
                ((NCTSTRACalculationOfTaxes)(e.CreatedObject)).inDetailView = true;
            }
        }
        protected override void OnDeactivated()
        {
            // The stored reference detaches the handler from the same controller it was attached
            // to.
            if (controller != null)
                controller.ObjectCreated -= controller_ObjectCreated;
            base.OnDeactivated();


        }

    }
}
