/*
 * Attribute that declares an IsEUCountryRule with IsEUCountryRuleProperties as its settings type,
 * so the validation system builds that rule from the attribute. Both constructors pass the id and
 * target contexts to the base and copy additionalProperty into the typed properties, which the
 * public AdditionalProperty then reads back.
 */
using System;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    public class IsEUCountryRuleAttribute : RuleBaseAttribute {
        protected override System.Type RuleType
        {
            get
            {
                return typeof(IsEUCountryRule);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(IsEUCountryRuleProperties);
            }
        }
        public IsEUCountryRuleAttribute(string id, string targetContextIDs, String additionalProperty)
            : base(id, targetContextIDs) {
            Properties.AdditionalProperty = additionalProperty;
        }
        public IsEUCountryRuleAttribute(string id, DefaultContexts targetContexts, String additionalProperty)
            : base(id, targetContexts) {
            Properties.AdditionalProperty = additionalProperty;
        }
        /// <summary>
        /// Typed view of the base settings object.
        /// </summary>
        protected IRuleIsEUCountryProperties Properties {
            get { return (IRuleIsEUCountryProperties)base.Properties; }
        }
        public string AdditionalProperty {
            get { return Properties.AdditionalProperty; }
        }
    }
}
