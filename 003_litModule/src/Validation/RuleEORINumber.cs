/*
 * Ties the RuleEORINumber validation rule to its attribute. Marking a property with
 * RuleEORINumberAttribute makes XAF validation build RuleEORINumber from RuleType. Its settings
 * come in a RulePropertyValueProperties object, named by PropertiesType. Each attribute
 * constructor forwards the rule id and target contexts, as strings or DefaultContexts, to
 * RuleBaseAttribute.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using System;

namespace lit.Module.Validation
{
    public class RuleEORINumber : RulePropertyValue<string>
    {
        public RuleEORINumber(IRulePropertyValueProperties properties) : base(properties) { }

        protected override bool IsValueValid(string value, out string errorMessageTemplate)
        {
            errorMessageTemplate = "EORI is not valid.";
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RuleEORINumberAttribute : RuleBaseAttribute
    {
        public RuleEORINumberAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleEORINumberAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleEORINumberAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public RuleEORINumberAttribute() : base() { }
        protected override Type RuleType
        {
            get
            {
                return typeof(RuleEORINumber);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(RulePropertyValueProperties);
            }
        }
        protected IRulePropertyValueProperties Properties
        {
            get
            {
                // The cast holds because PropertiesType names RulePropertyValueProperties, which
                // implements IRulePropertyValueProperties.
                return (IRulePropertyValueProperties)base.Properties;
            }
        }
    }
}
