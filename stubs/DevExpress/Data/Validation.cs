// Stand-in for DevExpress validation (DevExpress.Persistent.Validation, ExpressApp.Validation):
// rules from the rule attributes and the registered code rules, evaluated for a context.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Validation
{
    public enum DefaultContexts { Save, Delete }
    public enum ValidationResultType { Error, Warning, Information, Inapplicable }
    public enum ValidationState { Valid, Invalid, Skipped }
    public enum ValueComparisonType { Equals, NotEquals, GreaterThan, LessThan, GreaterThanOrEqual, LessThanOrEqual }
    public enum ParametersMode { Value, Expression }
    public enum StringLengthComparisonMode { Equals, NotEquals, MoreThan, LessThan, NotMoreThan, NotLessThan }

    public interface IRuleBaseProperties
    {
        string Id { get; set; }
        string Name { get; set; }
        string TargetContextIDs { get; set; }
        Type TargetType { get; set; }
        ValidationResultType ResultType { get; set; }
        string CustomMessageTemplate { get; set; }
        string TargetCriteria { get; set; }
        bool SkipNullOrEmptyValues { get; set; }
        bool InvertResult { get; set; }
        string UsedProperties { get; set; }
    }
    public interface IRulePropertyValueProperties : IRuleBaseProperties { string TargetPropertyName { get; set; } }
    public interface IRuleCriteriaProperties : IRuleBaseProperties { string Criteria { get; set; } }
    public interface IRuleStringLengthComparisonProperties : IRulePropertyValueProperties { int Length { get; set; } StringLengthComparisonMode Mode { get; set; } }

    /// <summary>Properties of every rule kind (each rule reads its own part).</summary>
    public class RuleBaseProperties : IRuleBaseProperties
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string TargetContextIDs { get; set; }
        public Type TargetType { get; set; }
        public ValidationResultType ResultType { get; set; }
        public string CustomMessageTemplate { get; set; }
        public string TargetCriteria { get; set; }
        public bool SkipNullOrEmptyValues { get; set; } = true;
        public bool InvertResult { get; set; }
        public string UsedProperties { get; set; }
        public string TargetPropertyName { get; set; }
        public string Criteria { get; set; }
        public int Length { get; set; }
        public StringLengthComparisonMode Mode { get; set; }
        public Aggregate? TargetCollectionAggregate { get; set; }
        public ValueComparisonType OperatorType { get; set; }
        public object RightOperand { get; set; }
        public object MinimumValue { get; set; }
        public object MaximumValue { get; set; }
        public ParametersMode ParametersMode { get; set; }
        public string Pattern { get; set; }
        public Type LooksForType { get; set; }
        public string LooksFor { get; set; }
    }
    public class RulePropertyValueProperties : RuleBaseProperties, IRulePropertyValueProperties { }
    public class RuleCriteriaProperties : RuleBaseProperties, IRuleCriteriaProperties { }
    public class RuleSearchObjectProperties : RuleBaseProperties { }
    public class RuleStringLengthComparisonProperties : RulePropertyValueProperties, IRuleStringLengthComparisonProperties { }

    public interface IRule
    {
        string Id { get; }
        IRuleBaseProperties Properties { get; }
        ReadOnlyCollection<string> UsedProperties { get; }
        RuleValidationResult Validate(object target);
    }
    public interface IRuleSource
    {
        string Name { get; }
        ICollection<IRule> CreateRules();
    }

    public class RuleValidationResult
    {
        public RuleValidationResult(IRule rule, object target, ValidationState state, string errorMessage) { Rule = rule; Target = target; State = state; ErrorMessage = errorMessage; }
        public IRule Rule { get; }
        public object Target { get; }
        public ValidationState State { get; }
        public string ErrorMessage { get; }
        public ValidationResultType ValidationOutcome => Rule.Properties?.ResultType ?? ValidationResultType.Error;
        public override string ToString() { return ErrorMessage; }
    }

    public class ValidationException : Exception
    {
        public ValidationException(string message, IList<RuleValidationResult> results) : base(message) { Results = results; }
        public IList<RuleValidationResult> Results { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CodeRuleAttribute : Attribute { }

    public abstract class RuleBase : IRule
    {
        IRuleBaseProperties properties;
        protected RuleBase() { }
        protected RuleBase(IRuleBaseProperties properties) { this.properties = properties; }
        protected RuleBase(string id, DefaultContexts targetContexts, Type targetType) { Properties.Id = id; Properties.TargetContextIDs = targetContexts.ToString(); Properties.TargetType = targetType; }
        public IRuleBaseProperties Properties => properties ?? (properties = (IRuleBaseProperties)Activator.CreateInstance(PropertiesType));
        public virtual Type PropertiesType => typeof(RuleBaseProperties);
        public string Id => Properties.Id;
        public virtual ReadOnlyCollection<string> UsedProperties
        {
            get
            {
                var names = (Properties.UsedProperties ?? (Properties as IRulePropertyValueProperties)?.TargetPropertyName ?? "").Split(',', ';').Select(s => s.Trim()).Where(s => s.Length > 0);
                return new ReadOnlyCollection<string>(names.ToList());
            }
        }
        protected abstract bool IsValidInternal(object target, out string errorMessageTemplate);
        internal static bool Fit(string criteria, object target) { return string.IsNullOrEmpty(criteria) || new ExpressionEvaluator(CriteriaOperator.Parse(criteria)).Fit(target); }
        public RuleValidationResult Validate(object target)
        {
            var p = Properties;
            if (p.TargetType != null && !p.TargetType.IsInstanceOfType(target) || !Fit(p.TargetCriteria, target))
                return new RuleValidationResult(this, target, ValidationState.Skipped, null);
            bool ok = IsValidInternal(target, out var message);
            if (p.InvertResult) ok = !ok;
            if (!string.IsNullOrEmpty(p.CustomMessageTemplate)) message = p.CustomMessageTemplate;
            // Only {TargetPropertyName} and {TargetObject} are filled in this stub, so any other
            // placeholder in a custom template stays as written; XAF also fills rule-specific
            // placeholders such as {RightOperand}, {MinimumValue} and {MaximumValue}.
            message = (message ?? Id).Replace("{TargetPropertyName}", (p as IRulePropertyValueProperties)?.TargetPropertyName).Replace("{TargetObject}", Convert.ToString(target));
            return new RuleValidationResult(this, target, ok ? ValidationState.Valid : ValidationState.Invalid, message);
        }
    }

    public class RuleCriteria : RuleBase
    {
        public RuleCriteria() { }
        public RuleCriteria(IRuleCriteriaProperties properties) : base(properties) { }
        public override Type PropertiesType => typeof(RuleCriteriaProperties);
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            var criteria = ((IRuleCriteriaProperties)Properties).Criteria;
            errorMessageTemplate = "The object does not meet the criteria: " + criteria;
            // As for a property rule, a rule whose used properties are all empty is not checked unless SkipNullOrEmptyValues is off.
            if (Properties.SkipNullOrEmptyValues && UsedProperties.Count > 0 && UsedProperties.All(n => RulePropertyValue.IsEmpty(ExpressionEvaluator.Evaluate(new OperandProperty(n), target, null)))) return true;
            return new ExpressionEvaluator(CriteriaOperator.Parse(criteria)).Fit(target);
        }
    }

    public class RuleIsReferenced : RuleBase
    {
        public RuleIsReferenced() { }
        public RuleIsReferenced(IRuleBaseProperties properties) : base(properties) { }
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            var p = (RuleBaseProperties)Properties;
            errorMessageTemplate = "The object is not referenced by " + p.LooksForType?.Name + "." + p.LooksFor;
            var session = (target as PersistentBase)?.Session;
            return session != null && session.FindObject(p.LooksForType, new BinaryOperator(p.LooksFor, target)) != null;
        }
    }

    /// <summary>A rule on the value of one property (TargetPropertyName).</summary>
    public abstract class RulePropertyValue : RuleBase
    {
        protected RulePropertyValue() { }
        protected RulePropertyValue(IRulePropertyValueProperties properties) : base(properties) { }
        public override Type PropertiesType => typeof(RulePropertyValueProperties);
        internal string PropertyName => ((IRulePropertyValueProperties)Properties).TargetPropertyName;
        internal static bool IsEmpty(object v)
        {
            return v == null || v is string s && s.Trim().Length == 0 || v is DateTime d && d == DateTime.MinValue || v is Guid g && g == Guid.Empty
                || v is System.Collections.ICollection c && c.Count == 0;
        }
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            var value = GetValue(target);
            errorMessageTemplate = null;
            if (Properties.SkipNullOrEmptyValues && IsEmpty(value) && !(this is RuleRequiredField)) return true;
            return CheckValue(target, value, out errorMessageTemplate);
        }
        internal virtual object GetValue(object target)
        {
            var name = PropertyName;
            var p = Properties as RuleBaseProperties;
            var v = string.IsNullOrEmpty(name) ? target : ExpressionEvaluator.Evaluate(new OperandProperty(name), target, null);
            if (p?.TargetCollectionAggregate != null) v = ExpressionEvaluator.Evaluate(new AggregateOperand(null, null, p.TargetCollectionAggregate.Value, null), null, v as IEnumerable);
            return v;
        }
        internal virtual bool CheckValue(object target, object value, out string errorMessageTemplate) { errorMessageTemplate = null; return true; }
    }

    public abstract class RulePropertyValue<T> : RulePropertyValue
    {
        protected RulePropertyValue() { }
        protected RulePropertyValue(IRulePropertyValueProperties properties) : base(properties) { }
        protected abstract bool IsValueValid(T value, out string errorMessageTemplate);
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate) { return IsValueValid((T)value, out errorMessageTemplate); }
    }

    public class RuleRequiredField : RulePropertyValue
    {
        public RuleRequiredField() { }
        public RuleRequiredField(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            // Default messages in this stub are fixed English strings built in each CheckValue,
            // while XAF takes its default message templates from the application model, where they
            // can be localized.
            errorMessageTemplate = "\"" + PropertyName + "\" must not be empty.";
            return !IsEmpty(value);
        }
    }

    public class RuleFromBoolProperty : RulePropertyValue
    {
        public RuleFromBoolProperty() { }
        public RuleFromBoolProperty(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            errorMessageTemplate = "\"" + PropertyName + "\" is false.";
            return value is bool b && b;
        }
    }

    public class RuleRegularExpression : RulePropertyValue
    {
        public RuleRegularExpression() { }
        public RuleRegularExpression(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            var pattern = ((RuleBaseProperties)Properties).Pattern;
            errorMessageTemplate = "\"" + PropertyName + "\" does not match the pattern " + pattern + ".";
            return Regex.IsMatch(Convert.ToString(value) ?? "", pattern);
        }
    }

    public class RuleValueComparison : RulePropertyValue
    {
        public RuleValueComparison() { }
        public RuleValueComparison(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            var p = (RuleBaseProperties)Properties;
            errorMessageTemplate = "\"" + PropertyName + "\" must be " + p.OperatorType + " " + p.RightOperand + ".";
            if (value == null) return p.OperatorType == ValueComparisonType.NotEquals;
            var op = p.OperatorType;
            BinaryOperatorType t = op == ValueComparisonType.Equals ? BinaryOperatorType.Equal : op == ValueComparisonType.NotEquals ? BinaryOperatorType.NotEqual
                : op == ValueComparisonType.GreaterThan ? BinaryOperatorType.Greater : op == ValueComparisonType.LessThan ? BinaryOperatorType.Less
                : op == ValueComparisonType.GreaterThanOrEqual ? BinaryOperatorType.GreaterOrEqual : BinaryOperatorType.LessOrEqual;
            return new ExpressionEvaluator(new BinaryOperator(new OperandValue(value), new OperandValue(p.RightOperand), t)).Fit(null);
        }
    }

    public class RuleRange : RulePropertyValue
    {
        public RuleRange() { }
        public RuleRange(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            var p = (RuleBaseProperties)Properties;
            object min = p.MinimumValue, max = p.MaximumValue;
            if (p.ParametersMode == ParametersMode.Expression)
            {
                min = ExpressionEvaluator.Evaluate(CriteriaOperator.Parse((string)min), target, null);
                max = ExpressionEvaluator.Evaluate(CriteriaOperator.Parse((string)max), target, null);
            }
            errorMessageTemplate = "\"" + PropertyName + "\" must be between " + min + " and " + max + ".";
            return value != null && new ExpressionEvaluator(new BetweenOperator(new OperandValue(value), new OperandValue(min), new OperandValue(max))).Fit(null);
        }
    }

    public class RuleStringLengthComparison : RulePropertyValue
    {
        public RuleStringLengthComparison() { }
        public RuleStringLengthComparison(IRuleStringLengthComparisonProperties properties) : base(properties) { }
        public override Type PropertiesType => typeof(RuleStringLengthComparisonProperties);
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            var p = (IRuleStringLengthComparisonProperties)Properties;
            int len = (Convert.ToString(value) ?? "").Length;
            errorMessageTemplate = "The length of \"" + PropertyName + "\" must be " + p.Mode + " " + p.Length + ".";
            switch (p.Mode)
            {
                case StringLengthComparisonMode.Equals: return len == p.Length;
                case StringLengthComparisonMode.NotEquals: return len != p.Length;
                case StringLengthComparisonMode.MoreThan: return len > p.Length;
                case StringLengthComparisonMode.LessThan: return len < p.Length;
                case StringLengthComparisonMode.NotMoreThan: return len <= p.Length;
                default: return len >= p.Length;
            }
        }
    }

    public class RuleUniqueValue : RulePropertyValue
    {
        public RuleUniqueValue() { }
        public RuleUniqueValue(IRulePropertyValueProperties properties) : base(properties) { }
        internal override bool CheckValue(object target, object value, out string errorMessageTemplate)
        {
            errorMessageTemplate = "\"" + PropertyName + "\" must be unique.";
            var pb = target as PersistentBase;
            if (pb == null) return true;
            var others = pb.Session.GetObjects(Properties.TargetType ?? target.GetType(), new BinaryOperator(PropertyName, value)).Cast<object>();
            return !others.Any(o => o != target && Fit(Properties.TargetCriteria, o));
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class RuleBaseAttribute : Attribute
    {
        IRuleBaseProperties properties;
        protected RuleBaseAttribute() { }
        protected RuleBaseAttribute(DefaultContexts targetContexts) { Properties.TargetContextIDs = targetContexts.ToString(); }
        protected RuleBaseAttribute(string id, string targetContextIDs) { Properties.Id = id; Properties.TargetContextIDs = targetContextIDs; }
        protected RuleBaseAttribute(string id, DefaultContexts targetContexts) : this(id, targetContexts.ToString()) { }
        protected RuleBaseAttribute(string id, string targetContextIDs, string messageTemplate) : this(id, targetContextIDs) { Properties.CustomMessageTemplate = messageTemplate; }
        protected RuleBaseAttribute(string id, DefaultContexts targetContexts, string messageTemplate) : this(id, targetContexts.ToString(), messageTemplate) { }
        protected abstract Type RuleType { get; }
        protected abstract Type PropertiesType { get; }
        public IRuleBaseProperties Properties => properties ?? (properties = (IRuleBaseProperties)Activator.CreateInstance(PropertiesType));
        internal RuleBaseProperties All => (RuleBaseProperties)Properties;
        public string Name { get => Properties.Name; set => Properties.Name = value; }
        public string TargetContextIDs { get => Properties.TargetContextIDs; set => Properties.TargetContextIDs = value; }
        public ValidationResultType ResultType { get => Properties.ResultType; set => Properties.ResultType = value; }
        public string CustomMessageTemplate { get => Properties.CustomMessageTemplate; set => Properties.CustomMessageTemplate = value; }
        public string TargetCriteria { get => Properties.TargetCriteria; set => Properties.TargetCriteria = value; }
        public bool SkipNullOrEmptyValues { get => Properties.SkipNullOrEmptyValues; set => Properties.SkipNullOrEmptyValues = value; }
        public bool InvertResult { get => Properties.InvertResult; set => Properties.InvertResult = value; }
        public string UsedProperties { get => Properties.UsedProperties; set => Properties.UsedProperties = value; }
        internal IRule CreateRule(Type targetType, string propertyName)
        {
            var p = Properties;
            p.TargetType = targetType;
            if (p is IRulePropertyValueProperties pv && string.IsNullOrEmpty(pv.TargetPropertyName)) pv.TargetPropertyName = propertyName;
            if (string.IsNullOrEmpty(p.TargetContextIDs)) p.TargetContextIDs = DefaultContexts.Save.ToString();
            if (string.IsNullOrEmpty(p.Id)) p.Id = RuleType.Name + "_" + targetType.Name + (propertyName == null ? "" : "_" + propertyName);
            if (RuleType.IsAbstract) return null;
            var ctor = RuleType.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(p));
            return (IRule)(ctor != null ? ctor.Invoke(new object[] { p }) : null);
        }
    }

    public class RuleRequiredFieldAttribute : RuleBaseAttribute
    {
        public RuleRequiredFieldAttribute() { }
        public RuleRequiredFieldAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public RuleRequiredFieldAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleRequiredFieldAttribute(string id, string targetContextIDs) : base(id, targetContextIDs) { }
        public RuleRequiredFieldAttribute(string id, DefaultContexts targetContexts, string messageTemplate) : base(id, targetContexts, messageTemplate) { }
        protected override Type RuleType => typeof(RuleRequiredField);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleCriteriaAttribute : RuleBaseAttribute
    {
        public RuleCriteriaAttribute() { }
        public RuleCriteriaAttribute(string criteria) { Criteria = criteria; }
        public RuleCriteriaAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleCriteriaAttribute(string id, DefaultContexts targetContexts, string criteria) : base(id, targetContexts) { Criteria = criteria; }
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria) : base(id, targetContextIDs) { Criteria = criteria; }
        public RuleCriteriaAttribute(string id, DefaultContexts targetContexts, string criteria, string messageTemplate) : base(id, targetContexts, messageTemplate) { Criteria = criteria; }
        public string Criteria { get => All.Criteria; set => All.Criteria = value; }
        protected override Type RuleType => typeof(RuleCriteria);
        protected override Type PropertiesType => typeof(RuleCriteriaProperties);
    }
    public class RuleFromBoolPropertyAttribute : RuleBaseAttribute
    {
        public RuleFromBoolPropertyAttribute() { }
        public RuleFromBoolPropertyAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public RuleFromBoolPropertyAttribute(string id, DefaultContexts targetContexts, string messageTemplate) : base(id, targetContexts, messageTemplate) { }
        protected override Type RuleType => typeof(RuleFromBoolProperty);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleRegularExpressionAttribute : RuleBaseAttribute
    {
        public RuleRegularExpressionAttribute(DefaultContexts targetContexts, string pattern) : base(targetContexts) { All.Pattern = pattern; }
        public RuleRegularExpressionAttribute(string id, DefaultContexts targetContexts, string pattern) : base(id, targetContexts) { All.Pattern = pattern; }
        protected override Type RuleType => typeof(RuleRegularExpression);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleValueComparisonAttribute : RuleBaseAttribute
    {
        public RuleValueComparisonAttribute(ValueComparisonType operatorType, object rightOperand) { All.OperatorType = operatorType; All.RightOperand = rightOperand; }
        public RuleValueComparisonAttribute(string id, DefaultContexts targetContexts, ValueComparisonType operatorType, object rightOperand) : base(id, targetContexts) { All.OperatorType = operatorType; All.RightOperand = rightOperand; }
        public string TargetPropertyName { get => All.TargetPropertyName; set => All.TargetPropertyName = value; }
        public Aggregate TargetCollectionAggregate { get => All.TargetCollectionAggregate ?? Aggregate.Count; set => All.TargetCollectionAggregate = value; }
        protected override Type RuleType => typeof(RuleValueComparison);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleRangeAttribute : RuleBaseAttribute
    {
        public RuleRangeAttribute(string id, DefaultContexts targetContexts, object minimumValue, object maximumValue) : base(id, targetContexts) { All.MinimumValue = minimumValue; All.MaximumValue = maximumValue; }
        public RuleRangeAttribute(string id, DefaultContexts targetContexts, string minimumValueExpression, string maximumValueExpression, ParametersMode mode) : this(id, targetContexts, (object)minimumValueExpression, maximumValueExpression) { All.ParametersMode = mode; }
        protected override Type RuleType => typeof(RuleRange);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleUniqueValueAttribute : RuleBaseAttribute
    {
        public RuleUniqueValueAttribute(string id, DefaultContexts targetContexts) : base(id, targetContexts) { }
        public string TargetPropertyName { get => All.TargetPropertyName; set => All.TargetPropertyName = value; }
        protected override Type RuleType => typeof(RuleUniqueValue);
        protected override Type PropertiesType => typeof(RulePropertyValueProperties);
    }
    public class RuleStringLengthComparisonAttribute : RuleBaseAttribute
    {
        public RuleStringLengthComparisonAttribute(string id, DefaultContexts targetContexts, int length, StringLengthComparisonMode mode) : base(id, targetContexts) { All.Length = length; All.Mode = mode; }
        protected override Type RuleType => typeof(RuleStringLengthComparison);
        protected override Type PropertiesType => typeof(RuleStringLengthComparisonProperties);
    }
    public class RuleIsReferencedAttribute : RuleBaseAttribute
    {
        public RuleIsReferencedAttribute(string id, DefaultContexts targetContexts, Type looksFor, string referencePropertyName) : base(id, targetContexts) { All.LooksForType = looksFor; All.LooksFor = referencePropertyName; }
        protected override Type RuleType => typeof(RuleIsReferenced);
        protected override Type PropertiesType => typeof(RuleBaseProperties);
    }

    public static class Validator
    {
        public static RuleSet RuleSet { get; } = new RuleSet();
    }

    /// <summary>The rules in force: those of the rule attributes of each type, plus the registered code rules.</summary>
    public class RuleSet
    {
        readonly Dictionary<Type, List<IRule>> attributeRules = new Dictionary<Type, List<IRule>>();
        public IList<IRule> RegisteredRules { get; } = new List<IRule>();

        IEnumerable<IRule> RulesFor(Type type)
        {
            List<IRule> rules;
            lock (attributeRules)
                if (!attributeRules.TryGetValue(type, out rules))
                {
                    rules = type.GetCustomAttributes<RuleBaseAttribute>(true).Select(a => a.CreateRule(type, null)).ToList();
                    foreach (var p in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                        rules.AddRange(p.GetCustomAttributes<RuleBaseAttribute>(true).Select(a => a.CreateRule(type, p.Name)));
                    attributeRules[type] = rules = rules.Where(r => r != null).ToList();
                }
            return rules.Concat(RegisteredRules.Where(r => r.Properties?.TargetType != null && r.Properties.TargetType.IsAssignableFrom(type)));
        }
        static bool InContext(IRule rule, string context)
        {
            var ids = rule.Properties?.TargetContextIDs ?? DefaultContexts.Save.ToString();
            return ids.Split(';', ',').Any(c => c.Trim() == context);
        }
        /// <summary>Results of every rule of the context for the targets (valid, invalid and skipped).</summary>
        public IList<RuleValidationResult> Validate(IEnumerable targets, DefaultContexts context)
        {
            var results = new List<RuleValidationResult>();
            // Only the two DefaultContexts can be checked here, so a custom context ID listed in
            // TargetContextIDs never matches; XAF takes a ContextIdentifier, which can carry
            // custom contexts.
            foreach (var target in targets.Cast<object>().Where(t => t != null))
                foreach (var rule in RulesFor(target.GetType()).Where(r => InContext(r, context.ToString())))
                {
                    try { results.Add(rule.Validate(target)); }
                    catch (Exception e) when (!(e is ValidationException))
                    {
                        DevExpress.Persistent.Base.Tracing.Tracer.LogError("Rule " + rule.Id + " could not be evaluated: " + e.Message);
                    }
                }
            return results;
        }
        /// <summary>Validates the targets; broken Error rules throw a ValidationException with their messages.</summary>
        public bool ValidateAll(object objectSpace, IEnumerable targets, DefaultContexts context)
        {
            // objectSpace is ignored in this stub, and RuleUniqueValue and RuleIsReferenced query
            // through the target's XPO Session instead, whereas in XAF these rules search through
            // the object space that is passed in.
            var results = Validate(targets, context);
            var errors = results.Where(r => r.State == ValidationState.Invalid && r.ValidationOutcome == ValidationResultType.Error).ToList();
            if (errors.Count > 0) throw new ValidationException("Data validation error: " + string.Join(Environment.NewLine, errors.Select(e => e.ErrorMessage)), results);
            return true;
        }
    }
}

namespace DevExpress.Persistent.Validation.Import { internal static class ImportNamespace { } }
namespace DevExpress.Persistent.Validation.Importers { internal static class ImportersNamespace { } }

namespace DevExpress.ExpressApp.Validation
{
    public static class ValidationRulesRegistrator
    {
        /// <summary>Registers a rule type; code rules ([CodeRule]) are created and put into the rule set.</summary>
        public static void RegisterRule(object moduleManager, Type ruleType, Type propertiesInterface)
        {
            // moduleManager and propertiesInterface are ignored, and only [CodeRule] types with a
            // parameterless constructor are used here; XAF's registrator also records the rule
            // type and its properties interface so that the rule can appear in the application
            // model.
            if (!ruleType.IsDefined(typeof(CodeRuleAttribute), true) || ruleType.IsAbstract || ruleType.GetConstructor(Type.EmptyTypes) == null) return;
            var rules = Validator.RuleSet.RegisteredRules;
            if (!rules.Any(r => r.GetType() == ruleType)) rules.Add((IRule)Activator.CreateInstance(ruleType));
        }
    }
}
