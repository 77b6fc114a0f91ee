/*
 * Rule source named "IntrastatValidator" that supplies one TestRule, with id "Intrastat_TestRule",
 * to the validator. Before returning it, CreateRules deletes any rule already registered under
 * that id, so repeated calls leave one copy rather than duplicates.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation
{
    class IntrastatValidatorSource : IRuleSource
    {
        #region IRuleSource Members

        public string Name {
            get { return "IntrastatValidator"; }
        }

        public ICollection<IRule> CreateRules() {
            var rules = new List<IRule>();

            TestRule tr = new TestRule();
            // Walks backwards so that RemoveAt doesn't shift entries not yet visited; a forward
            // loop would skip the item after each removal.
            for (int i = Validator.RuleSet.RegisteredRules.Count - 1; i >= 0; i--)
                if (Validator.RuleSet.RegisteredRules[i].Id == tr.Id)
                    Validator.RuleSet.RegisteredRules.RemoveAt(i);

            rules.Add(tr);

            return rules;
        }

        #endregion
    }

    class TestRule : IRule
    {
        #region IRule Members

        /// <summary>
        /// Fixed id that CreateRules matches against the registered rules.
        /// </summary>
        public string Id
        {
            get { return "Intrastat_TestRule"; }
        }

        public IRuleBaseProperties Properties
        {
            get { throw new NotImplementedException(); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> UsedProperties
        {
            get { throw new NotImplementedException(); }
        }

        public RuleValidationResult Validate(object target)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
