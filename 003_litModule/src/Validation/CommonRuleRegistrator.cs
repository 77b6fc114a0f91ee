/*
 * Hook for registering shared validation rule types with the module manager; its empty body
 * registers nothing.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    static class CommonRuleRegistrator {
        public static void RegisterRules(ApplicationModulesManager moduleManager) {
        }
    }
}
