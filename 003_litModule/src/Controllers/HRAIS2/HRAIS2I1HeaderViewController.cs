/*
 * Adds the Declarant column to list views of HRAIS2I1Header when it is not already shown. This
 * happens at activation and again whenever the view recomputes its displayable properties, and the
 * handler is removed on deactivation.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects;

namespace lit.Module.Controllers.HRAIS2
{
    public class HRAIS2I1HeaderViewController : ObjectViewController<ListView, HRAIS2I1Header>
    {

        /// <summary>
        /// Property names appended to the displayable list when they are absent.
        /// </summary>
        private List<string> additionalDisplayableProperties = new List<string>()
        {
            nameof(HRAIS2I1Header.Declarant)
        };
        protected override void OnActivated()
        {
            base.OnActivated();

            // The current list is updated right away, and the handler covers later recalculations.
            View.CollectionSource.DisplayableProperties = GetUpdatedDisplayableProperties(View.CollectionSource.DisplayableProperties);
            View.CustomizeDisplayableProperties += View_CustomizeDisplayableProperties;

        }

        private void View_CustomizeDisplayableProperties(object sender, CustomizeDisplayablePropertiesEventArgs e)
        {
            e.DisplayableProperties = GetUpdatedDisplayableProperties(e.DisplayableProperties);
        }

        private string GetUpdatedDisplayableProperties(string displayableProperties)
        {
            var updatedDisplayableProperties = displayableProperties;
            // Brackets are stripped so bracketed and plain names compare equal, then the string is
            // split on ';'. Example: "Name;[MRN]" lacks Declarant, so the result is
            // "Name;[MRN];Declarant".
            var displayablePropertyList = displayableProperties.Replace("[", "").Replace("]", "").Split(';');

            foreach (var additionalDisplayableProperty in additionalDisplayableProperties)
            {
                if (!displayablePropertyList.Contains(additionalDisplayableProperty))
                {
                    updatedDisplayableProperties = updatedDisplayableProperties + ";" + additionalDisplayableProperty;
                }
            }
            return updatedDisplayableProperties;
        }

        protected override void OnDeactivated()
        {
            // Unsubscribing stops the view from calling this controller after deactivation.
            View.CustomizeDisplayableProperties -= View_CustomizeDisplayableProperties;

            base.OnDeactivated();
        }
    }
}
