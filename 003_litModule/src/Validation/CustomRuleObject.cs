/*
 * Persistent demo object whose two string properties carry declarative length rules, checked when
 * the object is saved; its display name comes from the base class.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.Validation {
    public class CustomRuleObject : ValidationDemoBaseObject {
        string moreThan5Symbols;
        string notMoreThanTenSymbols;
        public CustomRuleObject(Session session) : base(session) { }
        /// <summary>
        /// Passes only when the length is strictly above 5: "abcde" fails and "abcdef" passes.
        /// </summary>
        [RuleStringLengthComparison("CustomRule_LengthMoreThan5", DefaultContexts.Save, 5, StringLengthComparisonMode.MoreThan)]
        public string MoreThan5Symbols {
            get { return moreThan5Symbols; }
            set { SetPropertyValue("MoreThan5Symbols", ref moreThan5Symbols, value); }
        }

        /// <summary>
        /// Allows up to 10 characters inclusive: a 10-character value passes and an 11-character
        /// value fails.
        /// </summary>
        [RuleStringLengthComparison("CustomRule_LengthLessOrEqualsTo10", DefaultContexts.Save, 10, StringLengthComparisonMode.NotMoreThan)]
        public string NotMoreThanTenSymbols {
            get { return notMoreThanTenSymbols; }
            set { SetPropertyValue("NotMoreThanTenSymbols", ref notMoreThanTenSymbols, value); }
        }
    }
}
