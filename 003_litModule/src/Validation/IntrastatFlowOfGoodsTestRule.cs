/*
 * Code rule that, on save, accepts an IntrastatFlowOfGoods only when its Code is "1" or "2".
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects.INST;
using System.Linq;

namespace lit.Module.Validation {
    [CodeRuleAttribute]
    public class IntrastatFlowOfGoodsTestRule : RuleBase {
        protected override bool IsValidInternal(object target, out string errorMessageTemplate) {
            var value = (IntrastatFlowOfGoods)target;

            // The message is built before the check so it names the rejected code, e.g. "3"; a
            // null Code fails because the list never holds null.
            errorMessageTemplate = string.Format("radi - {0} nije ispravna vrijednost", value.Code);
            if (new List<string>() { "1", "2" }.Contains(value.Code))
            {
                return true;

            }
            return false;

        }
        /// <summary>
        /// Binds the rule to the Save context and to IntrastatFlowOfGoods targets, with an empty
        /// id.
        /// </summary>
        public IntrastatFlowOfGoodsTestRule()
            : base(string.Empty, DefaultContexts.Save, typeof(IntrastatFlowOfGoods)) {
        }
        public IntrastatFlowOfGoodsTestRule(IRuleBaseProperties properties)
            : base(properties) {
        }
    }
}
