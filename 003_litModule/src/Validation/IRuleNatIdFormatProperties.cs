using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of RuleNatIdFormat (see RuleNatIdFormatProperties).
    /// </summary>
    public interface IRuleNatIdFormatProperties : IRulePropertyValueProperties {
        string MessageTemplateNatIdFormatError { get; set; }
    }
}
