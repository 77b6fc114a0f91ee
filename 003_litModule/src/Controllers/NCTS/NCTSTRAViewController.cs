/*
 * Keeps HolderOfTheTransitProcedure among the displayed columns of NCTSTRAHeader list views. The
 * property string is patched once on activation and again every time the view raises
 * CustomizeDisplayableProperties. Deactivation removes that handler.
 */
#region using statements

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS.TRA;
using System.Collections.Generic;

#endregion using statements

namespace lit.Module.Controllers.NCTS
{
    public class NCTSTRAViewController : ObjectViewController<ListView, NCTSTRAHeader>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);
            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;
        }

        /// <summary>
        /// Properties that are appended whenever they are missing from the view's displayable
        /// property string.
        /// </summary>
        private List<string> additionalDisplayableProperties = new List<string>()
        {
            nameof(NCTSTRAHeader.HolderOfTheTransitProcedure)
        };

        private void View_CustomizeDisplayableProperties(object sender, CustomizeDisplayablePropertiesEventArgs e)
        {
            e.DisplayableProperties = GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        /// <summary>
        /// Strips the square brackets, splits on ';' and appends each missing property with a ';'
        /// separator. For example, "[A];[B]" becomes "[A];[B];HolderOfTheTransitProcedure".
        /// Matching is exact and case-sensitive. An empty input splits into one empty entry and
        /// yields ";HolderOfTheTransitProcedure".
        /// </summary>
        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            string updatedDisplayableProperties = displayableProperties;
            IList<string> currentPropertyList = displayableProperties.Replace("[", "").Replace("]", "").Split(';');
            foreach (var additionalProperty in additionalDisplayableProperties)
            {
                if (!currentPropertyList.Contains(additionalProperty))
                {
                    updatedDisplayableProperties = $"{updatedDisplayableProperties};{additionalProperty}";
                }
            }
            return updatedDisplayableProperties;
        }

        protected override void OnDeactivated()
        {
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;
            base.OnDeactivated();
        }
    }
}
