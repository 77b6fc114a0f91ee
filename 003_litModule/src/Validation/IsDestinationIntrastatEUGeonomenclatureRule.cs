/*
 * Code rule on IntrastatItem, run in the Save context, that decides whether the destination
 * country and the CN8 code form a valid EU destination. The decision order matches the criteria
 * function of the same name: "HR" fails, QR and QV pass only with the listed CN8 codes, and any
 * other code must appear in the shared country list cty.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using lit.Module.BusinessObjects.INST;
using System.Linq;
using lit.Module.BusinessObjects;
using System.Collections.ObjectModel;



namespace lit.Module.Validation {
    [CodeRuleAttribute]
    public class IsDestinationIntrastatEUGeonomenclatureRule : RuleBase {
        /// <summary>
        /// Shared by all instances and filled by whichever constructor runs first.
        /// </summary>
        static List<string> cty;
        static List<string> getData()
        {
            return new List<string>()
        {
            "AT","BE","BG","CY","CZ","DE","DK","EE", "ES","FI","FR","HR","HU","IE","IT","LT","LU","LV","MT","NL","PL","PT","RO","SE","SI","SK","EL", "GR", "GB", "UK"
        };
        }
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            errorMessageTemplate = "IsDestinationIntrastatEUGeonomenclature (KP017) rule is broken. (KP017)";
            bool flag = false;


            string countryA2Code = ((IntrastatItem)target).DestinationCountry?.a2Code ?? "";
            // Pads and then cuts to 8 characters: "9930240011" becomes "99302400", and "9930"
            // becomes "9930" plus four spaces. A missing country yields "", which the list check
            // rejects.
            string ccn8 = ((IntrastatItem)target).CN8Code?.PadRight(8).Substring(0, 8) ?? "";

            if (countryA2Code == "HR")
            {
                flag = false;

            }
            else if (new List<string>() {
                "99302400","99302700","99309900"}.Contains(ccn8) && countryA2Code == "QR")
            {
                flag = true;
            }
            else if (new List<string>() {
                "99312400","99312700","99319900" }.Contains(ccn8) && countryA2Code == "QV") {
                flag = true;
            }
            else
            {
                flag = cty.Contains(countryA2Code);
            }
            return flag;

        }
        public IsDestinationIntrastatEUGeonomenclatureRule()
            : base(string.Empty, DefaultContexts.Save, typeof(IntrastatItem)) {

            if(cty==null)
            cty = getData();

            // Only this constructor marks failures as warnings; the properties-based constructor
            // keeps whatever result type it is given.
            Properties.ResultType = ValidationResultType.Warning;
        }


        public IsDestinationIntrastatEUGeonomenclatureRule(IRuleBaseProperties properties)
            : base(properties) {
            if(cty==null)
            cty = getData();
        }

        public override ReadOnlyCollection<string> UsedProperties
        {
            get { return new ReadOnlyCollection<string>(new List<string>() { "DestinationCountry" }); }
        }
    }
}
