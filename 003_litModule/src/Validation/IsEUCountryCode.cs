/*
 * Criteria function "IsEUCountryCode" with the same logic as IsEUCountry under a different name: a
 * Country's a2Code, or a code string, is looked up in a static EU code list. Registration happens
 * once in the static constructor and is skipped if the name is already taken; the empty Register
 * method only triggers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;

namespace lit.Module.Validation {
    public class IsEUCountryCode : ICustomFunctionOperator {
        public string Name {
            get {
                return "IsEUCountryCode";
            }
        }
        bool result;
        static List<string> EUCountryCodeList = new List<string>()
        {
            "AT","BE","BG","CY","CZ","DE","DK","EE", "ES","FI","FR","HR","HU","IE","IT","LT","LU","LV","MT","NL","PL","PT","RO","SE","SI","SK","EL", "GR", "GB", "UK"
        };
        public object Evaluate(params object[] operands)
        {                     
                bool result = false;
                // Null and non-string operands fall through to false, and a Country with a null
                // a2Code also gives false.
                if (operands[0] is Country)
                {
                    result = EUCountryCodeList.Contains((operands[0] as Country).a2Code);
                }
                else if (operands[0] is String)
                {
                    result = EUCountryCodeList.Contains(operands[0]);
                }

                return result;
        }
        public Type ResultType(params Type[] operands) {
            return typeof(bool);
        }
        static IsEUCountryCode() {
            IsEUCountryCode func = new IsEUCountryCode();
            if (CriteriaOperator.GetCustomFunction(func.Name) == null) {
                CriteriaOperator.RegisterCustomFunction(func);
            }
        }
        public static void Register() {
        }
    }
}
