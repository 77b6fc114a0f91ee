/*
 * Makes every list view of AESEXPGoodsShipmentItem show the PreviousProcedure.Code column. The
 * column is appended once when the controller activates and again each time the view recomputes
 * its displayable properties. The handler is detached on deactivation so a later view is not
 * touched.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.AES.EXP;
using System.Collections.Generic;

namespace lit.Module.Controllers.AES
{
    public class AESEXPGoodsShipmentItemViewController : ObjectViewController<ListView, AESEXPGoodsShipmentItem>
    {
        private List<string> additionalDisplayableProperties = new List<string>() { "PreviousProcedure.Code" };

        protected override void OnActivated()
        {
            base.OnActivated();

            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);

            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;
        }

        private void View_CustomizeDisplayableProperties(object sender, CustomizeDisplayablePropertiesEventArgs e)
        {
            e.DisplayableProperties = GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        /// <summary>
        /// Strips the brackets and splits on semicolons only to test membership, then appends each
        /// missing extra property unbracketed. Matching is exact and case-sensitive. For example,
        /// "[Name];[Code]" becomes "[Name];[Code];PreviousProcedure.Code", while a list that
        /// already contains the bare name comes back unchanged. A null input throws.
        /// </summary>
        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            string newPropertiesSet = displayableProperties;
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
