/*
 * Ties the RuleValidIdNumber validation rule to its attribute. A property marked with
 * RuleValidIdNumberAttribute gets RuleValidIdNumber built by XAF validation from RuleType. Its
 * settings come in a RulePropertyValueProperties object, named by PropertiesType. Each attribute
 * constructor forwards the rule id and target contexts to RuleBaseAttribute.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using System;

namespace lit.Module.Validation
{
    public class RuleValidIdNumber : RulePropertyValue<string>
    {
        public RuleValidIdNumber(IRulePropertyValueProperties properties) : base(properties) { }

        protected override bool IsValueValid(string value, out string errorMessageTemplate)
        {
            errorMessageTemplate = "ID Number is not valid.";
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RuleValidIdNumberAttribute : RuleBaseAttribute
    {
        public RuleValidIdNumberAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleValidIdNumberAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleValidIdNumberAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public RuleValidIdNumberAttribute() : base() { }
        protected override Type RuleType
        {
            get
            {
                return typeof(RuleValidIdNumber);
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
