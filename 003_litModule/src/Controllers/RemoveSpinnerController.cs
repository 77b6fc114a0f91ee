/*
 * Subscribes to ControlCreated on every property editor of a detail view when it activates, and
 * unsubscribes on deactivation. Each created control's editor is passed to UpdatePropertyEditor,
 * which is empty here, so any per-editor change comes from a subclass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.Controllers
{
    public class RemoveSpinnerController : ViewController<DevExpress.ExpressApp.DetailView>
    {
        private List<PropertyEditor> propertyEditors;
        protected override void OnActivated()
        {
            base.OnActivated();
            //copy the editors so they will not be changed during the enumeration
            propertyEditors = View.GetItems<PropertyEditor>().ToList();
            foreach (PropertyEditor propertyEditor in propertyEditors)
            {
                propertyEditor.ControlCreated += Editor_ControlCreated;
            }
        }
        /// <summary>
        /// Uses the saved list so the same editors that were subscribed get unsubscribed, even if
        /// the view's items have changed since.
        /// </summary>
        protected override void OnDeactivated()
        {
            if (propertyEditors != null)
            {
                foreach (PropertyEditor propertyEditor in propertyEditors)
                {
                    propertyEditor.ControlCreated -= Editor_ControlCreated;
                }
                propertyEditors.Clear();
                propertyEditors = null;
            }
            base.OnDeactivated();
        }
        private void Editor_ControlCreated(object sender, EventArgs e)
        {
            UpdatePropertyEditor((PropertyEditor)sender);
        }
        /// <summary>
        /// Called once for each editor whose control is created; the control already exists at this
        /// point.
        /// </summary>
        protected virtual void UpdatePropertyEditor(PropertyEditor editor)
        {
        }
    }
}
