/*
 * Registers the three Intrastat code rule types with the module manager, each paired with the
 * plain IRuleBaseProperties interface, so the validation system can build them alongside rules
 * declared by attributes.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    static class IntrastatRuleRegistrator {
        public static void RegisterRules(ApplicationModulesManager moduleManager) {
            ValidationRulesRegistrator.RegisterRule(moduleManager,typeof(IntrastatFlowOfGoodsTestRule), typeof(IRuleBaseProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(IsDestinationIntrastatEUGeonomenclatureRule), typeof(IRuleBaseProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(IsValidIntrastatNettoMassRule), typeof(IRuleBaseProperties));
        }
    }
}
