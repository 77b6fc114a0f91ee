/*
 * Gathers the module's model extensions and generator updaters into two entry points. It adds the
 * settings extension to the application node and hands the customs G2B parts to their own classes.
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

namespace lit.Module.Settings {
    public static class Extender {
        public static void ExtendModelInterfaces(DevExpress.ExpressApp.Model.ModelInterfaceExtenders extenders) {
            // pattern interface/iface extension -> interface
            extenders.Add<DevExpress.ExpressApp.Model.IModelApplication, IModelSettingsExtension>();
            // Chains the customs G2B extension onto the same extenders collection.
            CustomsG2BExtender.ExtendModelInterfaces(extenders);
        }
    }
    public static class Updater {
        public static void UpdateModelInterfaces(DevExpress.ExpressApp.Model.Core.ModelNodesGeneratorUpdaters updaters) {
            // Only the customs G2B updater is registered here.
            CustomsG2BUpdater.UpdateModelInterfaces(updaters);			
        }
    }

}
