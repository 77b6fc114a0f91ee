/*
 * Non-persistent settings for the TIN database rule: property-value rule properties plus a message
 * template, MessageTemplateExistsInTinDatabaseError, for its error message.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    [NonPersistent]
    public class RuleExistsInTinDatabaseProperties : RulePropertyValueProperties, IRuleExistsInTinDatabaseProperties {
        string messageTemplateExistsInTinDatabaseError;
        public string MessageTemplateExistsInTinDatabaseError {
            get { return messageTemplateExistsInTinDatabaseError; }
            set { messageTemplateExistsInTinDatabaseError = value; }
        }
    }
}
