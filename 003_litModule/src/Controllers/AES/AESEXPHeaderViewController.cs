/*
 * Ensures list views of AESEXPHeader include the Declarant column. It adds the column to the
 * collection source at activation and to every later displayable-properties customization until
 * the controller deactivates.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.AES.EXP;
using System.Collections.Generic;

namespace lit.Module.Controllers.AES
{
    public class AESEXPHeaderViewController : ObjectViewController<ListView, AESEXPHeader>
    {
        private List<string> additionalDisplayableProperties = new List<string>() { "Declarant" };

        protected override void OnActivated()
        {
            base.OnActivated();

            // Updates the set the view already has; the subscription below repeats the update
            // whenever the view customizes the set again.
            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);

            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;
        }

        private void View_CustomizeDisplayableProperties(object sender, CustomizeDisplayablePropertiesEventArgs e)
        {
            e.DisplayableProperties = GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            string newPropertiesSet = displayableProperties;
            // Brackets are removed only for the comparison. The returned string keeps the original
            // text and adds Declarant unbracketed after a semicolon, so "[Number]" becomes
            // "[Number];Declarant", and calling it again on that result adds nothing.
            IList<string> actualProperties = displayableProperties.Replace("[", "").Replace("]", "").Split(';');

            foreach (string additionalProperty in additionalDisplayableProperties)
            {
                if (!actualProperties.Contains(additionalProperty))
                {
                    newPropertiesSet = newPropertiesSet + ";" + additionalProperty;
                }
            }

            return newPropertiesSet;
        }

        protected override void OnDeactivated()
        {
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;

            base.OnDeactivated();
        }
    }
}
