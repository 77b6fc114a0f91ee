// Stand-in for DevExpress.Data.Filtering: criteria operators, a parser for the criteria language
// the code writes, and an in-memory evaluator (names case-insensitive, null-propagating paths).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Plus, Minus, Multiply, Divide, Modulo }
    public enum UnaryOperatorType { Not, IsNull, Minus, Plus }
    public enum GroupOperatorType { And, Or }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum, Single }
    public enum FunctionOperatorType
    {
        Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Substring, Upper, Lower, Concat, ToStr, ToInt, ToLong, ToDecimal, ToDouble,
        PadLeft, PadRight, StartsWith, EndsWith, Contains, GetDate, Today, Now, AddDays, AddMonths, AddYears, Abs, Round
    }

    public interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
        Type ResultType(params Type[] operands);
    }
    public interface ICustomFunctionOperatorFormattable : ICustomFunctionOperator
    {
        string Format(Type providerType, params string[] operands);
    }

    /// <summary>
    /// Only OperandProperty overrides ToString in this stub, so every other operator prints its
    /// type name. In DevExpress, ToString on any criteria operator renders the whole expression in
    /// the criteria language.
    /// </summary>
    public abstract class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> customFunctions = new Dictionary<string, ICustomFunctionOperator>(StringComparer.OrdinalIgnoreCase);
        public static CriteriaOperator Parse(string criteria, params object[] parameters) { return new CriteriaParser(criteria, parameters).ParseAll(); }
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return GroupOperator.Combine(GroupOperatorType.And, operands); }
        public static CriteriaOperator Or(params CriteriaOperator[] operands) { return GroupOperator.Combine(GroupOperatorType.Or, operands); }
        public static bool RegisterCustomFunction(ICustomFunctionOperator function)
        {
            lock (customFunctions) { if (customFunctions.ContainsKey(function.Name)) return false; customFunctions[function.Name] = function; return true; }
        }
        public static ICustomFunctionOperator GetCustomFunction(string functionName)
        {
            lock (customFunctions) return customFunctions.TryGetValue(functionName, out var f) ? f : null;
        }
        internal abstract object Eval(EvalContext c);
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        internal override object Eval(EvalContext c) { return EvalContext.GetPath(c.Target, PropertyName); }
        public static BinaryOperator operator ==(OperandProperty left, object right) { return new BinaryOperator(left, new OperandValue(right), BinaryOperatorType.Equal); }
        public static BinaryOperator operator !=(OperandProperty left, object right) { return new BinaryOperator(left, new OperandValue(right), BinaryOperatorType.NotEqual); }
        /// <summary>
        /// Equality here is by reference, so two OperandProperty objects with the same PropertyName
        /// are unequal. In DevExpress, criteria operators compare by structure, so such operands
        /// count as equal.
        /// </summary>
        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        internal override object Eval(EvalContext c) { return Value; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator() { }
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type) { LeftOperand = leftOperand; RightOperand = rightOperand; OperatorType = type; }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal) : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        internal override object Eval(EvalContext c)
        {
            object l = LeftOperand.Eval(c), r = RightOperand.Eval(c);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return EvalContext.Eq(l, r);
                case BinaryOperatorType.NotEqual: return !EvalContext.Eq(l, r);
                case BinaryOperatorType.Greater: return l != null && r != null && EvalContext.Compare(l, r) > 0;
                case BinaryOperatorType.Less: return l != null && r != null && EvalContext.Compare(l, r) < 0;
                case BinaryOperatorType.GreaterOrEqual: return l != null && r != null && EvalContext.Compare(l, r) >= 0;
                case BinaryOperatorType.LessOrEqual: return l != null && r != null && EvalContext.Compare(l, r) <= 0;
                default: return EvalContext.Arith(OperatorType, l, r);
            }
        }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand) { OperatorType = operatorType; Operand = operand; }
        public UnaryOperator(UnaryOperatorType operatorType, string propertyName) : this(operatorType, new OperandProperty(propertyName)) { }
        public UnaryOperatorType OperatorType { get; set; }
        public CriteriaOperator Operand { get; set; }
        internal override object Eval(EvalContext c)
        {
            object v = Operand.Eval(c);
            switch (OperatorType)
            {
                case UnaryOperatorType.Not: return !EvalContext.True(v);
                case UnaryOperatorType.IsNull: return v == null || v is DBNull;
                case UnaryOperatorType.Minus: return v == null ? null : EvalContext.Arith(BinaryOperatorType.Minus, 0, v);
                default: return v;
            }
        }
    }

    public class NullOperator : UnaryOperator
    {
        public NullOperator() : base(UnaryOperatorType.IsNull, (CriteriaOperator)null) { }
        public NullOperator(string propertyName) : base(UnaryOperatorType.IsNull, propertyName) { }
        public NullOperator(CriteriaOperator operand) : base(UnaryOperatorType.IsNull, operand) { }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands.AddRange(operands.Where(o => !ReferenceEquals(o, null))); }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands) : this(type, operands.ToArray()) { }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; set; } = new CriteriaOperatorCollection();
        public static CriteriaOperator Combine(GroupOperatorType opType, params CriteriaOperator[] operands) { return Combine(opType, (IEnumerable<CriteriaOperator>)operands); }
        public static CriteriaOperator Combine(GroupOperatorType opType, IEnumerable<CriteriaOperator> operands)
        {
            var list = (operands ?? new CriteriaOperator[0]).Where(o => !ReferenceEquals(o, null)).ToArray();
            return list.Length == 0 ? null : list.Length == 1 ? list[0] : new GroupOperator(opType, list);
        }
        internal override object Eval(EvalContext c)
        {
            var ops = Operands.Where(o => !ReferenceEquals(o, null));
            return OperatorType == GroupOperatorType.And ? ops.All(o => EvalContext.True(o.Eval(c))) : ops.Any(o => EvalContext.True(o.Eval(c)));
        }
    }

    public class InOperator : CriteriaOperator
    {
        public InOperator() { }
        public InOperator(string propertyName, IEnumerable values) : this(new OperandProperty(propertyName), values.Cast<object>().Select(v => v as CriteriaOperator ?? new OperandValue(v))) { }
        public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands) { LeftOperand = leftOperand; Operands.AddRange(operands); }
        public InOperator(CriteriaOperator leftOperand, params CriteriaOperator[] operands) : this(leftOperand, (IEnumerable<CriteriaOperator>)operands) { }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        internal override object Eval(EvalContext c)
        {
            object l = LeftOperand.Eval(c);
            return Operands.Any(o => EvalContext.Eq(l, o.Eval(c)));
        }
    }

    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator() { }
        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression) { TestExpression = testExpression; BeginExpression = beginExpression; EndExpression = endExpression; }
        public BetweenOperator(string property, object beginValue, object endValue) : this(new OperandProperty(property), new OperandValue(beginValue), new OperandValue(endValue)) { }
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        internal override object Eval(EvalContext c)
        {
            object v = TestExpression.Eval(c), b = BeginExpression.Eval(c), e = EndExpression.Eval(c);
            return v != null && b != null && e != null && EvalContext.Compare(v, b) >= 0 && EvalContext.Compare(v, e) <= 0;
        }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands.AddRange(operands); }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands) : this(FunctionOperatorType.Custom, operands) { CustomName = customFunctionName; }
        public FunctionOperatorType OperatorType { get; set; }
        public string CustomName { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        internal override object Eval(EvalContext c)
        {
            if (OperatorType == FunctionOperatorType.Iif)
            {
                int i = 0;
                for (; i + 1 < Operands.Count; i += 2) if (EvalContext.True(Operands[i].Eval(c))) return Operands[i + 1].Eval(c);
                return i < Operands.Count ? Operands[i].Eval(c) : null;
            }
            var a = Operands.Select(o => o.Eval(c)).ToArray();
            if (OperatorType == FunctionOperatorType.Custom)
            {
                var f = GetCustomFunction(CustomName) ?? throw new InvalidOperationException("Unknown function '" + CustomName + "'.");
                return f.Evaluate(a);
            }
            return EvalContext.Function(OperatorType, a);
        }
    }

    public class AggregateOperand : CriteriaOperator
    {
        public AggregateOperand() { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        { CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition; }
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        internal override object Eval(EvalContext c)
        {
            var source = ReferenceEquals(CollectionProperty, null) ? c.Collection : CollectionProperty.Eval(c) as IEnumerable;
            var items = source == null ? new List<object>() : source.Cast<object>().Where(o => ReferenceEquals(Condition, null) || EvalContext.True(Condition.Eval(new EvalContext(o)))).ToList();
            if (AggregateType == Aggregate.Count) return items.Count;
            if (AggregateType == Aggregate.Exists) return items.Count > 0;
            var values = items.Select(o => ReferenceEquals(AggregatedExpression, null) ? o : AggregatedExpression.Eval(new EvalContext(o))).Where(v => v != null).ToList();
            switch (AggregateType)
            {
                case Aggregate.Single: return values.Count == 1 ? values[0] : null;
                case Aggregate.Max: return values.Count == 0 ? null : values.Aggregate((x, y) => EvalContext.Compare(x, y) >= 0 ? x : y);
                case Aggregate.Min: return values.Count == 0 ? null : values.Aggregate((x, y) => EvalContext.Compare(x, y) <= 0 ? x : y);
                case Aggregate.Sum: return values.Count == 0 ? (object)0 : values.Aggregate((x, y) => EvalContext.Arith(BinaryOperatorType.Plus, x, y));
                default: return values.Count == 0 ? null : (object)(values.Sum(v => Convert.ToDecimal(v)) / values.Count);
            }
        }
    }

    /// <summary>Evaluation state: the object the properties are read from, and the rows of a top-level aggregate.</summary>
    internal class EvalContext
    {
        public readonly object Target; public readonly IEnumerable Collection;
        public EvalContext(object target, IEnumerable collection = null) { Target = target; Collection = collection; }
        static readonly Dictionary<(Type, string), MemberInfo> members = new Dictionary<(Type, string), MemberInfo>();

        public static object GetPath(object target, string path)
        {
            object cur = target;
            foreach (var name in path.Split('.'))
            {
                if (cur == null) return null;
                if (name.Equals("This", StringComparison.OrdinalIgnoreCase)) continue;
                var m = FindMember(cur.GetType(), name) ?? throw new InvalidOperationException("Property '" + name + "' not found on " + cur.GetType().Name + ".");
                cur = m is PropertyInfo p ? p.GetValue(cur) : ((FieldInfo)m).GetValue(cur);
            }
            return cur;
        }
        internal static MemberInfo FindMember(Type t, string name)
        {
            lock (members)
            {
                if (members.TryGetValue((t, name), out var m)) return m;
                const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;
                for (var x = t; x != null && m == null; x = x.BaseType)
                    m = x.GetProperties(f | BindingFlags.DeclaredOnly).FirstOrDefault(p => p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? (MemberInfo)x.GetField(name, f | BindingFlags.DeclaredOnly);
                return members[(t, name)] = m;
            }
        }

        public static bool True(object v) { return v is bool b && b; }
        static bool IsNumber(object v) { return v is int || v is long || v is decimal || v is double || v is float || v is short || v is byte || v is Enum || v is uint || v is ulong || v is ushort || v is sbyte; }
        static object Norm(object v)
        {
            if (v is DBNull) return null;
            if (v is Xpo.PersistentBase pb) return pb.Session.GetKeyValue(pb) ?? pb;
            return v;
        }
        public static bool Eq(object l, object r)
        {
            l = Norm(l); r = Norm(r);
            if (l == null || r == null) return l == null && r == null;
            if (l is string ls && r is string rs) return ls == rs;
            if (IsNumber(l) && IsNumber(r) || l is Enum || r is Enum || l is bool != r is bool || l is DateTime && r is DateTime) return Compare(l, r) == 0;
            if (l.GetType() != r.GetType() && (l is Guid || r is Guid)) return string.Equals(l.ToString(), r.ToString(), StringComparison.OrdinalIgnoreCase);
            return l.Equals(r);
        }
        public static int Compare(object l, object r)
        {
            l = Norm(l); r = Norm(r);
            if (l is Enum le && r is string) l = le.ToString();
            if (r is Enum re && l is string) r = re.ToString();
            if (l is string || r is string) return string.CompareOrdinal(Convert.ToString(l, CultureInfo.InvariantCulture), Convert.ToString(r, CultureInfo.InvariantCulture));
            if (l is bool lb && r is bool rb) return lb.CompareTo(rb);
            if (IsNumber(l) && IsNumber(r))
            {
                if (l is double || l is float || r is double || r is float) return Convert.ToDouble(l).CompareTo(Convert.ToDouble(r));
                return Convert.ToDecimal(l).CompareTo(Convert.ToDecimal(r));
            }
            if (l is IComparable c && l.GetType() == r.GetType()) return c.CompareTo(r);
            return string.CompareOrdinal(l.ToString(), r.ToString());
        }
        public static object Arith(BinaryOperatorType op, object l, object r)
        {
            if (l == null || r == null) return null;
            if (op == BinaryOperatorType.Plus && (l is string || r is string)) return Convert.ToString(l, CultureInfo.InvariantCulture) + Convert.ToString(r, CultureInfo.InvariantCulture);
            if (l is DateTime ld && r is TimeSpan rt) return op == BinaryOperatorType.Minus ? ld - rt : ld + rt;
            if (l is DateTime a && r is DateTime b && op == BinaryOperatorType.Minus) return a - b;
            if (l is double || l is float || r is double || r is float)
            {
                double x = Convert.ToDouble(l), y = Convert.ToDouble(r);
                switch (op) { case BinaryOperatorType.Plus: return x + y; case BinaryOperatorType.Minus: return x - y; case BinaryOperatorType.Multiply: return x * y; case BinaryOperatorType.Divide: return x / y; default: return x % y; }
            }
            if ((l is int || l is short || l is byte) && (r is int || r is short || r is byte) && op != BinaryOperatorType.Divide)
            {
                int x = Convert.ToInt32(l), y = Convert.ToInt32(r);
                switch (op) { case BinaryOperatorType.Plus: return x + y; case BinaryOperatorType.Minus: return x - y; case BinaryOperatorType.Multiply: return x * y; default: return x % y; }
            }
            decimal m = Convert.ToDecimal(l), n = Convert.ToDecimal(r);
            switch (op) { case BinaryOperatorType.Plus: return m + n; case BinaryOperatorType.Minus: return m - n; case BinaryOperatorType.Multiply: return m * n; case BinaryOperatorType.Divide: return m / n; default: return m % n; }
        }
        static string Str(object v) { return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
        public static object Function(FunctionOperatorType t, object[] a)
        {
            object a0 = a.Length > 0 ? a[0] : null;
            switch (t)
            {
                case FunctionOperatorType.IsNull: return a.Length > 1 ? a0 ?? a[1] : a0 == null;
                case FunctionOperatorType.IsNullOrEmpty: return a0 == null || Str(a0).Length == 0;
                case FunctionOperatorType.Concat: return string.Concat(a.Select(Str));
                case FunctionOperatorType.ToStr: return Str(a0);
                case FunctionOperatorType.Today: return DateTime.Today;
                case FunctionOperatorType.Now: return DateTime.Now;
            }
            if (a0 == null) return null;
            switch (t)
            {
                case FunctionOperatorType.Trim: return Str(a0).Trim();
                case FunctionOperatorType.Len: return Str(a0).Length;
                case FunctionOperatorType.Upper: return Str(a0).ToUpperInvariant();
                case FunctionOperatorType.Lower: return Str(a0).ToLowerInvariant();
                case FunctionOperatorType.Substring:
                    {
                        string s = Str(a0); int start = Convert.ToInt32(a[1]);
                        return a.Length > 2 ? s.Substring(start, Convert.ToInt32(a[2])) : s.Substring(start);
                    }
                case FunctionOperatorType.PadLeft: return a.Length > 2 ? Str(a0).PadLeft(Convert.ToInt32(a[1]), Str(a[2])[0]) : Str(a0).PadLeft(Convert.ToInt32(a[1]));
                case FunctionOperatorType.PadRight: return a.Length > 2 ? Str(a0).PadRight(Convert.ToInt32(a[1]), Str(a[2])[0]) : Str(a0).PadRight(Convert.ToInt32(a[1]));
                case FunctionOperatorType.StartsWith: return a[1] != null && Str(a0).StartsWith(Str(a[1]), StringComparison.Ordinal);
                case FunctionOperatorType.EndsWith: return a[1] != null && Str(a0).EndsWith(Str(a[1]), StringComparison.Ordinal);
                case FunctionOperatorType.Contains: return a[1] != null && Str(a0).Contains(Str(a[1]));
                case FunctionOperatorType.ToInt: return Convert.ToInt32(a0, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToLong: return Convert.ToInt64(a0, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDecimal: return Convert.ToDecimal(a0, CultureInfo.InvariantCulture);
                case FunctionOperatorType.ToDouble: return Convert.ToDouble(a0, CultureInfo.InvariantCulture);
                case FunctionOperatorType.GetDate: return Convert.ToDateTime(a0).Date;
                case FunctionOperatorType.AddDays: return Convert.ToDateTime(a0).AddDays(Convert.ToDouble(a[1]));
                case FunctionOperatorType.AddMonths: return Convert.ToDateTime(a0).AddMonths(Convert.ToInt32(a[1]));
                case FunctionOperatorType.AddYears: return Convert.ToDateTime(a0).AddYears(Convert.ToInt32(a[1]));
                case FunctionOperatorType.Abs: return Convert.ToDecimal(a0) < 0 ? Arith(BinaryOperatorType.Minus, 0, a0) : a0;
                case FunctionOperatorType.Round: return Math.Round(Convert.ToDecimal(a0), a.Length > 1 ? Convert.ToInt32(a[1]) : 0);
            }
            throw new NotSupportedException(t.ToString());
        }
    }

    /// <summary>Recursive-descent parser of the criteria language (operators, functions, aggregates, literals, '?' parameters).</summary>
    internal class CriteriaParser
    {
        readonly string s; readonly object[] prms; int pos, prm;
        public CriteriaParser(string text, object[] parameters) { s = text ?? ""; prms = parameters ?? new object[0]; }

        public CriteriaOperator ParseAll()
        {
            Skip(); if (pos >= s.Length) return null;
            var r = Or(); Skip();
            if (pos < s.Length) throw Error("Unexpected '" + s.Substring(pos) + "'");
            return r;
        }
        /// <summary>
        /// In this stub every syntax error surfaces as a FormatException. DevExpress reports
        /// criteria syntax errors with a CriteriaParserException instead.
        /// </summary>
        Exception Error(string m) { return new FormatException(m + " in criteria \"" + s + "\"."); }
        void Skip() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }
        bool Sym(string t)
        {
            Skip();
            if (string.CompareOrdinal(s, pos, t, 0, t.Length) != 0) return false;
            pos += t.Length; return true;
        }
        bool Word(string w)
        {
            Skip();
            if (pos + w.Length > s.Length || string.Compare(s, pos, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (pos + w.Length < s.Length && (char.IsLetterOrDigit(s[pos + w.Length]) || s[pos + w.Length] == '_')) return false;
            pos += w.Length; return true;
        }
        void Expect(string t) { if (!Sym(t)) throw Error("Expected '" + t + "'"); }

        CriteriaOperator Or()
        {
            var l = And();
            while (Sym("||") || Word("or")) l = Join(GroupOperatorType.Or, l, And());
            return l;
        }
        CriteriaOperator And()
        {
            var l = Not();
            while (Sym("&&") || Word("and")) l = Join(GroupOperatorType.And, l, Not());
            return l;
        }
        static CriteriaOperator Join(GroupOperatorType t, CriteriaOperator l, CriteriaOperator r)
        {
            if (l is GroupOperator g && g.OperatorType == t) { g.Operands.Add(r); return g; }
            return new GroupOperator(t, l, r);
        }
        CriteriaOperator Not()
        {
            int save = pos;
            if (Word("not") || (Sym("!") && !Peek("="))) return new UnaryOperator(UnaryOperatorType.Not, Not());
            pos = save;
            return Comparison();
        }
        bool Peek(string t) { return string.CompareOrdinal(s, pos, t, 0, t.Length) == 0; }
        CriteriaOperator Comparison()
        {
            var l = Additive();
            int save = pos;
            bool neg = Word("not");
            if (Word("in"))
            {
                Expect("(");
                var list = new List<CriteriaOperator>();
                if (!Sym(")")) { do list.Add(Additive()); while (Sym(",")); Expect(")"); }
                CriteriaOperator r = new InOperator(l, list);
                return neg ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            if (Word("between"))
            {
                Expect("("); var b = Additive(); Expect(","); var e = Additive(); Expect(")");
                CriteriaOperator r = new BetweenOperator(l, b, e);
                return neg ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            if (neg) { pos = save; return l; }
            if (Word("is"))
            {
                bool not = Word("not");
                if (!Word("null")) throw Error("Expected NULL");
                CriteriaOperator r = new UnaryOperator(UnaryOperatorType.IsNull, l);
                return not ? new UnaryOperator(UnaryOperatorType.Not, r) : r;
            }
            BinaryOperatorType? t = null;
            if (Sym("==") || Sym("=")) t = BinaryOperatorType.Equal;
            else if (Sym("!=") || Sym("<>")) t = BinaryOperatorType.NotEqual;
            else if (Sym("<=")) t = BinaryOperatorType.LessOrEqual;
            else if (Sym(">=")) t = BinaryOperatorType.GreaterOrEqual;
            else if (Sym("<")) t = BinaryOperatorType.Less;
            else if (Sym(">")) t = BinaryOperatorType.Greater;
            if (t == null) return l;
            var right = Additive();
            if (right is OperandValue ov && ov.Value == null && (t == BinaryOperatorType.Equal || t == BinaryOperatorType.NotEqual))
            {
                CriteriaOperator n = new UnaryOperator(UnaryOperatorType.IsNull, l);
                return t == BinaryOperatorType.Equal ? n : new UnaryOperator(UnaryOperatorType.Not, n);
            }
            return new BinaryOperator(l, right, t.Value);
        }
        CriteriaOperator Additive()
        {
            var l = Multiplicative();
            while (true)
            {
                if (Sym("+")) l = new BinaryOperator(l, Multiplicative(), BinaryOperatorType.Plus);
                else if (Sym("-")) l = new BinaryOperator(l, Multiplicative(), BinaryOperatorType.Minus);
                else return l;
            }
        }
        CriteriaOperator Multiplicative()
        {
            var l = Unary();
            while (true)
            {
                if (Sym("*")) l = new BinaryOperator(l, Unary(), BinaryOperatorType.Multiply);
                else if (Sym("/")) l = new BinaryOperator(l, Unary(), BinaryOperatorType.Divide);
                else if (Sym("%")) l = new BinaryOperator(l, Unary(), BinaryOperatorType.Modulo);
                else return l;
            }
        }
        CriteriaOperator Unary()
        {
            if (Sym("-")) return new UnaryOperator(UnaryOperatorType.Minus, Unary());
            if (Sym("+")) return Unary();
            int save = pos;
            if (Word("not") || (Sym("!") && !Peek("="))) return new UnaryOperator(UnaryOperatorType.Not, Unary());
            pos = save;
            return Primary();
        }
        CriteriaOperator Primary()
        {
            Skip();
            if (pos >= s.Length) throw Error("Unexpected end");
            char ch = s[pos];
            if (Sym("(")) { var e = Or(); Expect(")"); return e; }
            if (Sym("?")) { if (prm >= prms.Length) throw Error("Too few parameters"); return new OperandValue(prms[prm++]); }
            if (ch == '\'')
            {
                var sb = new StringBuilder(); pos++;
                while (true)
                {
                    if (pos >= s.Length) throw Error("Unterminated string");
                    if (s[pos] == '\'') { if (pos + 1 < s.Length && s[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; } pos++; break; }
                    sb.Append(s[pos++]);
                }
                return new OperandValue(sb.ToString());
            }
            if (ch == '#')
            {
                int end = s.IndexOf('#', pos + 1); if (end < 0) throw Error("Unterminated date");
                var d = DateTime.Parse(s.Substring(pos + 1, end - pos - 1), CultureInfo.InvariantCulture); pos = end + 1;
                return new OperandValue(d);
            }
            if (char.IsDigit(ch))
            {
                int st = pos; while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                var num = s.Substring(st, pos - st);
                if (num.Contains('.')) return new OperandValue(decimal.Parse(num, CultureInfo.InvariantCulture));
                return new OperandValue(long.TryParse(num, out var lv) && lv <= int.MaxValue ? (object)(int)lv : decimal.Parse(num, CultureInfo.InvariantCulture));
            }
            if (ch == '[')
            {
                int end = s.IndexOf(']', pos); if (end < 0) throw Error("Unterminated property");
                string name = s.Substring(pos + 1, end - pos - 1); pos = end + 1;
                return PathTail(name);
            }
            if (char.IsLetter(ch) || ch == '_' || ch == '@' || ch == '^')
            {
                string id = Ident();
                if (id.Equals("null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                if (id.Equals("true", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (id.Equals("false", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                Skip();
                if (pos < s.Length && s[pos] == '(')
                {
                    var agg = AggregateKind(id);
                    if (agg != null) { pos++; var arg = Sym(")") ? null : ArgThenClose(); return new AggregateOperand(null, arg, agg.Value, null); }
                    pos++;
                    var args = new List<CriteriaOperator>();
                    if (!Sym(")")) { do args.Add(Or()); while (Sym(",")); Expect(")"); }
                    if (CriteriaOperator.GetCustomFunction(id) != null) return new FunctionOperator(id, args.ToArray());
                    if (Enum.TryParse(id, true, out FunctionOperatorType ft) && ft != FunctionOperatorType.Custom) return new FunctionOperator(ft, args.ToArray());
                    return new FunctionOperator(id, args.ToArray());
                }
                return PathTail(id);
            }
            throw Error("Unexpected '" + ch + "'");
        }
        CriteriaOperator ArgThenClose() { var a = Or(); Expect(")"); return a; }
        string Ident()
        {
            int st = pos; while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_' || s[pos] == '@' || s[pos] == '^')) pos++;
            return s.Substring(st, pos - st);
        }
        static Aggregate? AggregateKind(string id)
        {
            foreach (Aggregate a in Enum.GetValues(typeof(Aggregate))) if (a.ToString().Equals(id, StringComparison.OrdinalIgnoreCase)) return a;
            return null;
        }
        // After a property name: further '.name' segments, a '[condition]' on a collection and '.Aggregate(expr)'.
        CriteriaOperator PathTail(string path)
        {
            CriteriaOperator cond = null;
            while (true)
            {
                if (pos < s.Length && s[pos] == '[') { pos++; cond = Or(); Expect("]"); continue; }
                if (pos < s.Length && s[pos] == '.' && pos + 1 < s.Length && (char.IsLetter(s[pos + 1]) || s[pos + 1] == '_'))
                {
                    int save = pos; pos++;
                    string id = Ident();
                    var agg = AggregateKind(id);
                    Skip();
                    if (agg != null && pos < s.Length && s[pos] == '(')
                    {
                        pos++; var arg = Sym(")") ? null : ArgThenClose();
                        return new AggregateOperand(new OperandProperty(path), arg, agg.Value, cond);
                    }
                    if (cond != null) { pos = save; break; }
                    path += "." + id; continue;
                }
                break;
            }
            if (cond != null) return new AggregateOperand(new OperandProperty(path), null, Aggregate.Exists, cond);
            return new OperandProperty(path);
        }
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Evaluates a criteria expression against any object (used by hosts for appearance, filters and report bindings).</summary>
    public class ExpressionEvaluator
    {
        readonly CriteriaOperator criteria;
        public ExpressionEvaluator(CriteriaOperator criteria) { this.criteria = criteria; }
        public object Evaluate(object target) { return ReferenceEquals(criteria, null) ? null : criteria.Eval(new EvalContext(target)); }
        public bool Fit(object target) { return ReferenceEquals(criteria, null) || EvalContext.True(Evaluate(target)); }
        internal static object Evaluate(CriteriaOperator op, object target, IEnumerable collection) { return ReferenceEquals(op, null) ? null : op.Eval(new EvalContext(target, collection)); }
    }
}

namespace DevExpress.Data { internal static class DataNamespace { } }
namespace DevExpress.Data.Linq { internal static class DataLinqNamespace { } }
namespace DevExpress.Data.Linq.Helpers { internal static class DataLinqHelpersNamespace { } }
namespace DevExpress.Data.Extensions { internal static class DataExtensionsNamespace { } }
