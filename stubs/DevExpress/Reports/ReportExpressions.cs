// Stand-in glue: report expressions are evaluated by the data layer's criteria evaluator. The report
// expression syntax adds bracketed path steps ([A].[B]), decimal literals with an 'm' suffix and the
// FormatString/Replace functions, which are brought to the criteria language here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraReports.UI
{
    internal static class ReportExpressions
    {
        static readonly Dictionary<string, ExpressionEvaluator> parsed = new Dictionary<string, ExpressionEvaluator>();

        static ReportExpressions()
        {
            CriteriaOperator.RegisterCustomFunction(new Function("FormatString", a => string.Format(CultureInfo.CurrentCulture, (string)a[0], a.Skip(1).ToArray())));
            CriteriaOperator.RegisterCustomFunction(new Function("Replace", a => a[0] == null ? null : Convert.ToString(a[0]).Replace(Convert.ToString(a[1]), Convert.ToString(a[2]))));
        }

        /// <summary>The value of an expression on a row; an expression that does not fit the row prints empty.</summary>
        public static object Evaluate(string expression, object row)
        {
            try
            {
                if (!parsed.TryGetValue(expression, out var evaluator))
                    parsed[expression] = evaluator = new ExpressionEvaluator(CriteriaOperator.Parse(ToCriteria(expression)));
                return evaluator.Evaluate(row);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine($"Report expression '{expression}': {e.Message}");
                return null;
            }
        }

        /// <summary>Outside quoted strings: "].[" joins path steps and a digit's 'm' suffix is dropped.</summary>
        static string ToCriteria(string expression)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < expression.Length; i++)
            {
                char c = expression[i];
                if (c == '\'') quoted = !quoted;
                if (!quoted && c == ']' && string.CompareOrdinal(expression, i, "].[", 0, 3) == 0) { sb.Append('.'); i += 2; continue; }
                if (!quoted && (c == 'm' || c == 'M') && i > 0 && char.IsDigit(expression[i - 1]) && (i + 1 == expression.Length || !char.IsLetterOrDigit(expression[i + 1]))) continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        class Function : ICustomFunctionOperator
        {
            readonly Func<object[], object> evaluate;
            public Function(string name, Func<object[], object> evaluate) { Name = name; this.evaluate = evaluate; }
            public string Name { get; }
            public object Evaluate(params object[] operands) => evaluate(operands);
            public Type ResultType(params Type[] operands) => typeof(string);
        }
    }
}
