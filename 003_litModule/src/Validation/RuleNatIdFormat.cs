/*
 * Property-value rule that checks a string with oib.CheckOIB and reads its message from
 * RuleNatIdFormatProperties.
 */
using System;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    public class RuleNatIdFormat : RulePropertyValue<string> {
        public RuleNatIdFormat() { }
        public RuleNatIdFormat(IRuleNatIdFormatProperties properties)
            : base(properties) {
        }
        public IRuleNatIdFormatProperties Properties {
            get { return (IRuleNatIdFormatProperties)base.Properties; }
        }
        public override Type PropertiesType {
            get { return typeof(RuleNatIdFormatProperties); }
        }
        protected override bool IsValueValid(string value, out string errorMessageTemplate) {
            // A non-empty CustomMessageTemplate replaces the type-specific default; an empty
            // string keeps the default.
            errorMessageTemplate = Properties.MessageTemplateNatIdFormatError;
            if (Properties.CustomMessageTemplate != null && Properties.CustomMessageTemplate.Length > 0)
                errorMessageTemplate = Properties.CustomMessageTemplate;
            // Leading and trailing spaces are trimmed before the check, so " value " is tested as
            // "value".
            return oib.CheckOIB(value.Trim());
        }
    }
}
