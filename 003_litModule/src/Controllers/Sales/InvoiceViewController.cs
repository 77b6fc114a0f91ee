using DevExpress.ExpressApp;
using System.Linq;
using System.Collections.Generic;
using System;

namespace lit.Module.Controllers.Sales
{
    /// <summary>
    /// Adds extra columns to invoice list views without replacing those already set in the model.
    /// </summary>
    public class InvoiceViewController : ObjectViewController<ListView, BusinessObjects.Sales.Invoice>
    {
        List<string> additionalDisplayableProperties = new List<string>()
{
  "PaymentType.Code",
};
        /// <summary>
        /// The columns are added both to the collection source now and through the customize event,
        /// so later requests for the displayable properties keep them too.
        /// </summary>
        protected override void OnActivated()
        {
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
            // Strips the square brackets before comparing, so "[PaymentType.Code]" and
            // "PaymentType.Code" count as the same entry and are not added twice.
            IList<String> existingDisplayablePropertyItems = displayableProperties.Replace("[", "").Replace("]", "").Split(';');
            foreach (String newPropertyName in this.additionalDisplayableProperties)
            {
                // Example: "Number;Date" becomes "Number;Date;PaymentType.Code"; a second call
                // leaves it unchanged.
                if (!existingDisplayablePropertyItems.Contains(newPropertyName)) newDisplayableProperties = newDisplayableProperties + ";" + newPropertyName;
            }
            return (newDisplayableProperties);
        }
        protected override void OnDeactivated()
        {

            // Unsubscribe from previously subscribed events and release other references and resources.
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;
            base.OnDeactivated();
        }
    }
}
