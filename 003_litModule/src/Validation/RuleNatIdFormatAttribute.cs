/*
 * Property attribute that declares a RuleNatIdFormat rule, either for given contexts or for the
 * base defaults, and tells the validation system to use RuleNatIdFormatProperties as its settings
 * type.
 */
using System;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    [AttributeUsage(AttributeTargets.Property)]
    public class RuleNatIdFormatAttribute : RuleBaseAttribute {
        public RuleNatIdFormatAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public RuleNatIdFormatAttribute() : base() { }
        protected override System.Type RuleType
        {
            get
            {
                return typeof(RuleNatIdFormat);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(RuleNatIdFormatProperties);
            }
        }
        /// <summary>
        /// Typed view of the base settings object.
        /// </summary>
        protected IRuleNatIdFormatProperties Properties
        {
            get { return (IRuleNatIdFormatProperties)base.Properties; }
        }
    }
}
