/*
 * Adds the Declarant column to list views of AESEXTHeader objects when it is missing. On
 * activation it rewrites the collection source's displayable property list, then subscribes to
 * CustomizeDisplayableProperties so every later recalculation of that list gets the same addition.
 * Deactivation unsubscribes the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.AES.EXT;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;

namespace lit.Module.Controllers.AES
{
    public class AESEXTHeaderViewController : ObjectViewController<ListView, AESEXTHeader>
    {
        /// <summary>
        /// Property names appended to the view's columns; each is added only if the view does not
        /// already list it.
        /// </summary>
        List<string> additionalDisplayableProperties = new List<string>() { "Declarant" };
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
        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            string updatedDP = displayableProperties;
            // Brackets are stripped and the string split on ';' only to test membership, while the
            // original string is what gets extended: "[MRN];[LRN]" yields {"MRN","LRN"}, so the
            // result is "[MRN];[LRN];Declarant".
            var tmpDp = displayableProperties.Replace("[", "").Replace("]", "").Split(';');
            foreach (var dp in additionalDisplayableProperties)
            {
                if (!tmpDp.Contains(dp))
                {
                    updatedDP += ";" + dp;
                }
            }

            return updatedDP;
        }


        protected override void OnDeactivated()
        {
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;
            base.OnDeactivated();
        }
    }


}
