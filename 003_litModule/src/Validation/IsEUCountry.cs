/*
 * Criteria function "IsEUCountry" that returns true when its first operand, a Country or a
 * two-letter code string, appears in the static EU code list. The static constructor registers it
 * with CriteriaOperator unless a function of that name already exists. Calling the empty Register
 * method just forces that constructor to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;

namespace lit.Module.Validation {
    public class IsEUCountry : ICustomFunctionOperator {
        public IDataLayer Dal;

        public string Name {
            get {
                return "IsEUCountry";
            }
        }
        static List<string> EUCountryCodeList = new List<string>()
        {
            "AT","BE","BG","CY","CZ","DE","DK","EE", "ES","FI","FR","HR","HU","IE","IT","LT","LU","LV","MT","NL","PL","PT","RO","SE","SI","SK","EL", "GR", "GB", "UK"
        };
        public object Evaluate(params object[] operands) {
            bool result = false;

            if (operands[0] is Country) {
                result = EUCountryCodeList.Contains((operands[0] as Country).a2Code);
            }
            else if (operands[0] is String) {
                // Exact, case-sensitive match: "DE" returns true and "de" returns false; any other
                // operand type returns false.
                result = EUCountryCodeList.Contains(operands[0]);
            }

            return result;
        }
        public Type ResultType(params Type[] operands) {
            return typeof(bool);
        }
        static IsEUCountry() {
            IsEUCountry func = new IsEUCountry();
            if (CriteriaOperator.GetCustomFunction(func.Name) == null) {
                CriteriaOperator.RegisterCustomFunction(func);
            }
        }
        public static void Register() {
        }
    }
}
