using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    /// <summary>
    /// Settings of MyRuleCriteria (see MyRuleCriteriaProperties).
    /// </summary>
    public interface IRuleMyCriteriaProperties : IRuleCriteriaProperties {
        string AdditionalProperty { get; set; }
    }
}
