using DevExpress.ExpressApp;
using System.Linq;
using System.Collections.Generic;
using lit.Module.BusinessObjects.PNTS;
using lit.Module.BusinessObjects.NCTS.TRA;
using DevExpress.Data.Filtering;
using System;

namespace lit.Module.Controllers.PNTS
{
    /// <summary>
    /// Adds the Declarant column to PNTS header list views while keeping the model's own columns.
    /// </summary>
    public class PNTSViewController : ObjectViewController<ListView, PNTSHeader>
    {
        List<string> additionalDisplayableProperties = new List<string>()
{
  "Declarant",
};
        protected override void OnActivated()
        {
            // The base call comes first so the view and its collection source exist before the
            // columns are changed.
            base.OnActivated();
            // Perform various tasks depending on the target View.
            //Save original DisplayableProperties before updating to original so that base.OnViewControlsCreated() wont mark DisplayableProperties modified
            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);
            //Customize reference to original DisplayableProperties
            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;
        }
        private void View_CustomizeDisplayableProperties(object sender, CustomizeDisplayablePropertiesEventArgs e)
        {
            //Update modified DisplayableProperties in customized reference
            e.DisplayableProperties = this.GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        /// <summary>
        /// Collect new DisplayableProperties
        /// </summary>
        /// <param name="displayableProperties"></param>
        /// <returns>New DisplayableProperties</returns>
        private String GetUpdatedDisplayableProperties(String displayableProperties)
        {
            String newDisplayableProperties = displayableProperties;
            // Brackets are removed before the split, so a bracketed "[Declarant]" already present
            // is treated as a match and not added again.
            IList<String> existingDisplayablePropertyItems = displayableProperties.Replace("[", "").Replace("]", "").Split(';');
            foreach (String newPropertyName in this.additionalDisplayableProperties)
            {
                // Example: "MRN;Status" becomes "MRN;Status;Declarant"; an input already holding
                // Declarant is returned as is.
                if (!existingDisplayablePropertyItems.Contains(newPropertyName)) newDisplayableProperties = newDisplayableProperties + ";" + newPropertyName;
            }
            return (newDisplayableProperties);
        }
        /// <summary>
        /// The customize handler is detached before the base call so a view that has been released
        /// does not keep this controller.
        /// </summary>
        protected override void OnDeactivated()
        {

            // Unsubscribe from previously subscribed events and release other references and resources.
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;
            base.OnDeactivated();
        }
    }
}
