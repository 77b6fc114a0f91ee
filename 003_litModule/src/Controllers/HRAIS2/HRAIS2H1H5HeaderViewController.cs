/*
 * Keeps a Declarant column in every header list view by appending that name to the view's
 * displayable-properties string. The string is patched once when the controller activates, and
 * again each time the view raises CustomizeDisplayableProperties. The handler is attached in
 * OnActivated and detached in OnDeactivated, so those two must stay paired.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using System.Collections.Generic;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using System.Reflection;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;


namespace lit.Module.Controllers.HRAIS2
{
    public class HRAIS2H1H5HeaderViewController : ObjectViewController<ListView, HRAIS2H1H5Header>
    {
        /// <summary>
        /// Names added to the displayable properties only when they are not already listed; adding
        /// an entry here forces one more column.
        /// </summary>
        List<string> additionalDisplayableProperties = new List<string>() { "Declarant" };
        protected override void OnActivated()
        {
            base.OnActivated();
            // The current collection source is patched here, and the subscription below handles
            // every later recalculation by the view.
            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);
            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;
        }
       
        private void View_CustomizeDisplayableProperties(object sender, DevExpress.ExpressApp.CustomizeDisplayablePropertiesEventArgs e)
        {
            e.DisplayableProperties = GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        /// <summary>
        /// Strips the brackets and splits on ';' so that names are compared whole, then appends
        /// each missing name without brackets; for example "[Number];[Date]" yields Number and
        /// Date, so the result is "[Number];[Date];Declarant".
        /// </summary>
        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            string result = displayableProperties;
            IList<string> displayablePropertiesList = displayableProperties.Replace("[", "").Replace("]", "").
                Split(';');
            foreach (string displayableProperty in additionalDisplayableProperties)
            {
                if (!displayablePropertiesList.Contains(displayableProperty))
                {
                    result += ";" + displayableProperty;
                }
            }
            return result;
        }
        protected override void OnDeactivated()
        {
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;
            base.OnDeactivated();
        }
    }
}
