/*
 * Extends the base spinner-removal controller so that, on Windows, the editor's spin buttons are
 * also hidden after the base update.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using lit.Module.Controllers;
using DevExpress.Utils.Extensions;

namespace lit.Module.Win.Controllers
{
    public class WinRemoveSpinner: RemoveSpinnerController
    {
        protected override void UpdatePropertyEditor(DevExpress.ExpressApp.Editors.PropertyEditor editor)
        {
            base.UpdatePropertyEditor(editor);

            // If the control is not a SpinEdit, the null-conditional chain skips hiding. Otherwise
            // every button of its properties is set invisible.
            var spinEdit = ((DevExpress.ExpressApp.Editors.ViewItem)editor).Control as DevExpress.XtraEditors.SpinEdit;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)spinEdit?.Properties)?.Buttons.ForEach(x =>
            {
                x.Visible = false;
            });
        }
    }
}
