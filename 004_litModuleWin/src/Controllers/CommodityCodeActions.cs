/*
 * Declares an empty class whose only member is a parameterless constructor that does nothing.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;

namespace lit.Module.Win.Controllers
{
    public class CommodityCodeActions
    {
        public CommodityCodeActions()
        {
        }
    }
}
