/*
 * Criteria function "ToLocalTime" that shifts a UTC DateTime to the machine's time zone. In
 * memory, Evaluate adds the local UTC offset in minutes. For SQL Server, Format emits a T-SQL AT
 * TIME ZONE expression so the conversion runs in the database; other providers are refused.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using System;
using System.Globalization;

namespace lit.Module.Validation
{
    public class ToLocalTimeFunction : ICustomFunctionOperatorFormattable
    {
        public const string Name = "ToLocalTime";
        static int GetTimeZoneOffset() {
            return GetTimeZoneOffset(DateTime.Now);
        }
        static int GetTimeZoneOffset(DateTime dt) {
            return (int)TimeZone.CurrentTimeZone.GetUtcOffset(dt).TotalMinutes;
        }
        static string GetTimeZone()
        {
            return TimeZone.CurrentTimeZone.StandardName;
        }

        string FormatMSSql(string expr)
        {
            // Single quotes are doubled so the zone name can sit inside the SQL string literal.
            string timezone = (GetTimeZone() ?? string.Empty).Replace("'", "''");
            return String.Format(CultureInfo.InvariantCulture, "CAST({1} AT TIME ZONE 'UTC' AT TIME ZONE '{0}' AS DATETIME)", timezone, expr);
        }
        public static DateTime ToLocalTime(DateTime utc) {
            // Kind is cleared so the offset lookup treats the value as a wall-clock time; with a
            // +60 minute offset, 10:00 becomes 11:00.
            utc = DateTime.SpecifyKind(utc, DateTimeKind.Unspecified);
            int minutes = GetTimeZoneOffset(utc);
            return utc.AddMinutes(minutes);
        }
        public static DateTime ToUtcTime(DateTime local) {
            int minutes = GetTimeZoneOffset(local);
            return local.AddMinutes(-minutes);
        }
        string ICustomFunctionOperatorFormattable.Format(Type providerType, params string[] operands) {
            string result;
            if (providerType == typeof(MSSqlConnectionProvider)) {
                result = FormatMSSql(operands[0]);
            }
            else {
                // Providers other than MSSqlConnectionProvider get a NotSupportedException naming
                // the provider type.
                throw new NotSupportedException(providerType.FullName);
            }
            return result;
        }

        internal static void Register() {
            CriteriaOperator.RegisterCustomFunction(new ToLocalTimeFunction());
        }
        object ICustomFunctionOperator.Evaluate(params object[] operands) {
            // The first operand must be a DateTime; null or another type fails the cast.
            return ToLocalTime((DateTime)operands[0]);
        }
        string ICustomFunctionOperator.Name {
            get { return Name; }
        }
        Type ICustomFunctionOperator.ResultType(params Type[] operands) {
            return typeof(DateTime);
        }
    }
}
