using System;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Valid when the property named by AdditionalProperty (or, without one, the target itself)
    /// holds an EU country, a Country or its two-letter code, as the IsEUCountry criteria
    /// function decides.
    /// </summary>
    public class IsEUCountryRule : RuleBase {
        public IsEUCountryRule() { }
        public IsEUCountryRule(IRuleIsEUCountryProperties properties) : base(properties) { }
        public override Type PropertiesType {
            get { return typeof(IsEUCountryRuleProperties); }
        }
        protected override bool IsValidInternal(object target, out string errorMessageTemplate) {
            errorMessageTemplate = "The country is not an EU member state.";
            string propertyName = ((IRuleIsEUCountryProperties)Properties).AdditionalProperty;
            object value = string.IsNullOrEmpty(propertyName) ? target : target.GetType().GetProperty(propertyName)?.GetValue(target);
            return (bool)new IsEUCountry().Evaluate(value);
        }
    }
}
