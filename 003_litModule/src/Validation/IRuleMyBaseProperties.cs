using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of MyRuleBase (see MyRulebaseProperties).
    /// </summary>
    public interface IRuleMyBaseProperties : IRuleBaseProperties {
        string AdditionalProperty { get; set; }
    }
}
