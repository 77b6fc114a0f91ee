/*
 * Registers a model extension that adds the customs G2B settings interface to the settings node,
 * so that node gains those properties. The module-wide Extender calls this method.
 */
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using lit.Module.Base;

namespace lit.Module.Settings
{
    public static class CustomsG2BExtender
    {
        public static void ExtendModelInterfaces(DevExpress.ExpressApp.Model.ModelInterfaceExtenders extenders)
        {
            // pattern interface/iface extension -> interface
            extenders.Add<IModelSettingsNode, IModelCustomsG2BExtension>();

        }
    }
}
