// Stand-in glue: report expressions are evaluated by the data layer's criteria evaluator.
namespace DevExpress.XtraReports.UI
{
    internal static class ReportExpressions
    {
        public static object Evaluate(string expression, object row) => throw new System.NotImplementedException(expression);
    }
}
