/*
 * Non-persistent settings for IsEUCountryRule: search-object rule properties plus the
 * AdditionalProperty string filled in by IsEUCountryRuleAttribute.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    [NonPersistent]
    public class IsEUCountryRuleProperties : RuleSearchObjectProperties, IRuleIsEUCountryProperties {
        string additionalProperty;
        public string AdditionalProperty {
            get { return additionalProperty; }
            set { additionalProperty = value; }
        }
    }
}
