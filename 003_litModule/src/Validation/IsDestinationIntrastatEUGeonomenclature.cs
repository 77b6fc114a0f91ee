/*
 * Criteria function "IsDestinationIntrastatEUGeonomenclature" that returns true when a country,
 * given as a Country object or as a two-letter code, counts as an EU destination. Evaluate
 * resolves the code, answers false for "HR" first, then checks the special QR and QV branches, and
 * otherwise falls back to the static code list. The static constructor registers the function with
 * CriteriaOperator once, by name. The empty Register method exists so that calling it forces that
 * constructor to run.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;
using System.Linq;

namespace lit.Module.Validation {
    public class IsDestinationIntrastatEUGeonomenclature : ICustomFunctionOperator {
        public IDataLayer Dal;

        public string Name {
            get {
                return "IsDestinationIntrastatEUGeonomenclature";
            }
        }
        static List<string> EUCountryCodeList = new List<string>()
        {
            "AT","BE","BG","CY","CZ","DE","DK","EE", "ES","FI","FR","HR","HU","IE","IT","LT","LU","LV","MT","NL","PL","PT","RO","SE","SI","SK","EL", "GR", "GB", "UK"
        };
        public object Evaluate(params object[] operands)
        {
            bool flag = false;
            string countryA2Code = string.Empty;

            // Any other operand type, including null, leaves the code empty; an empty code matches
            // nothing and yields false.
            if (operands[0] is Country)
            {
                countryA2Code = (operands[0] as Country).a2Code;
            }
            else if (operands[0] is String)
            {
                countryA2Code =  (String)operands[0];
            }

            string ccn8 = string.Empty;

            // Checked before the list lookup, so "HR" returns false even though the list contains
            // it.
            if (countryA2Code == "HR")
            {
                flag = false;

            }
            else if (new List<string>() {
                "99302400","99302700","99309900" }.Contains(ccn8) && countryA2Code == "QR") {
                flag = true;
            }
            else if (new List<string>() {
                "99312400","99312700","99319900" }.Contains(ccn8) && countryA2Code == "QV") {
                flag = true;
            }
            else
            {
                flag = EUCountryCodeList.Contains(countryA2Code);
            }
            return flag;


        }
        public Type ResultType(params Type[] operands) {
            return typeof(bool);
        }
        static IsDestinationIntrastatEUGeonomenclature() {
            IsDestinationIntrastatEUGeonomenclature func = new IsDestinationIntrastatEUGeonomenclature();
            if (CriteriaOperator.GetCustomFunction(func.Name) == null) {
                CriteriaOperator.RegisterCustomFunction(func);
            }
        }
        public static void Register() {
        }
    }
}
