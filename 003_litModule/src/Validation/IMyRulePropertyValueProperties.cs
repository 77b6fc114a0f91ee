using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of MyRulePropertyValue (see MyRulePropertyValueProperties).
    /// </summary>
    public interface IMyRulePropertyValueProperties : IRulePropertyValueProperties {
        string AdditionalProperty { get; set; }
    }
}
