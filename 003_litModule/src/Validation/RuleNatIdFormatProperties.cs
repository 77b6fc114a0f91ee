/*
 * Non-persistent settings for RuleNatIdFormat, adding MessageTemplateNatIdFormatError, the default
 * message used unless a custom template is set.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    [NonPersistent]
    public class RuleNatIdFormatProperties : RulePropertyValueProperties, IRuleNatIdFormatProperties {
        string messageTemplateStringError;
        public string MessageTemplateNatIdFormatError {
            get { return messageTemplateStringError; }
            set { messageTemplateStringError = value; }
        }
    }
}
