/*
 * Code rule on IntrastatItem, checked on save, that requires a positive NetWeight; a zero weight
 * is accepted only for CN8 code 27160000.
 */
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects.INST;
using lit.Module.BusinessObjects;
using System.Collections.ObjectModel;



namespace lit.Module.Validation {
    [CodeRuleAttribute]
    public class IsValidIntrastatNettoMassRule : RuleBase {
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            bool flag = false;

            double netWeight = ((IntrastatItem)target).NetWeight;

            // Normalised to 8 characters as in the destination rule, so "271600001" becomes
            // "27160000"; a null CN8Code stays null and never matches.
            string ccn8 = ((IntrastatItem)target).CN8Code?.PadRight(8).Substring(0, 8);
            errorMessageTemplate = "Netto mass must be greater than 0. (KP004)";

            // Negative weights, and zero with any other code, fall through to false; for example,
            // 0 with "27150000" fails.
            if (netWeight  > 0) {
                flag = true;
                
            } else if (netWeight == 0 && ccn8== "27160000")
            {
                flag = true;
            }
            return flag;
        }
        public IsValidIntrastatNettoMassRule()
            : base(string.Empty, DefaultContexts.Save, typeof(IntrastatItem)) {
        }


        public IsValidIntrastatNettoMassRule(IRuleBaseProperties properties)
            : base(properties) {
        }

        public override ReadOnlyCollection<string> UsedProperties
        {
            get { return new ReadOnlyCollection<string>(new List<string>() { "NetWeight" }); }
        }
    }
}
