/*
 * Hook for registering country validation rule types with the module manager; its empty body
 * registers nothing, so calls have no effect.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects;

namespace lit.Module.Validation {
    static class CountryRuleRegistrator {
        public static void RegisterRules(ApplicationModulesManager moduleManager)
        {
        }
    }
}
