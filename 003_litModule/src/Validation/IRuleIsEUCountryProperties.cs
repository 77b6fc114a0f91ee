using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of IsEUCountryRule (see IsEUCountryRuleProperties).
    /// </summary>
    public interface IRuleIsEUCountryProperties : IRuleBaseProperties {
        string AdditionalProperty { get; set; }
    }
}
