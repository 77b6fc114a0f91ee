/*
 * Registers three party rule types with the module manager, each with the properties interface it
 * reads: RuleNatIdFormat, RuleExistsInTinDatabase and RuleValidIdNumber, the last using plain
 * property-value properties.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects;

namespace lit.Module.Validation {
    static class PartyRulesRegistrator {
        public static void RegisterRules(ApplicationModulesManager moduleManager) {
            ValidationRulesRegistrator.RegisterRule(moduleManager,typeof(RuleNatIdFormat), typeof(IRuleNatIdFormatProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager,typeof(RuleExistsInTinDatabase), typeof(IRuleExistsInTinDatabaseProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager,typeof(RuleValidIdNumber), typeof(IRulePropertyValueProperties));
        }
    }
}
