/*
 * Criteria function "WeekAgo" that ignores its operands and returns midnight of the date seven
 * days before today; the static constructor registers it once, and the empty Register only
 * triggers that.
 */
using System;
using DevExpress.Data.Filtering;

namespace lit.Module.Validation {
    public class WeekAgoOperator : ICustomFunctionOperator {
        public string Name {
            get {
                return "WeekAgo";
            }
        }
        public object Evaluate(params object[] operands) {
            // Today has no time part, so a call at 15:00 yields 00:00 one week back.
            return DateTime.Today.AddDays(-7);
        }
        public Type ResultType(params Type[] operands) {
            return typeof(DateTime);
        }
        static WeekAgoOperator() {
            WeekAgoOperator func = new WeekAgoOperator();
            if (CriteriaOperator.GetCustomFunction(func.Name) == null) {
                CriteriaOperator.RegisterCustomFunction(func);
            }
        }
        public static void Register() {

        }
    }
}
