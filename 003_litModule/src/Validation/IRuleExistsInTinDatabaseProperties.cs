using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of RuleExistsInTinDatabase (see RuleExistsInTinDatabaseProperties).
    /// </summary>
    public interface IRuleExistsInTinDatabaseProperties : IRulePropertyValueProperties {
        string MessageTemplateExistsInTinDatabaseError { get; set; }
    }
}
