/*
 * Sample XAF validation rules showing how to add a custom setting, AdditionalProperty, to three
 * rule kinds: criteria, base and property-value. Each kind has three parts. A non-persistent
 * properties class stores the setting. An attribute stores it at declaration time and names the
 * rule and properties types. A rule class reads the properties back through a typed cast.
 * RegisterRules must run with the module manager, so that XAF knows each rule type and its
 * properties interface.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace lit.Module.Validation
{
    //RULES TO BE USED OR LOADED WHEN YOU NEED TO ADD ADDITIONA LPROPERTIES TO THE IT TO MOK IT LIKE A NEW RULE IN THE SYSTEM
    //TEST RULES ADD ADDITIONAL PROPERTIES TO THE RULE TO BE USED LIKE DIFFERENT CONDITION CHECK OR PARAMETRES
    internal static class TestRulesRegistrator
    {
        /// <summary>
        /// Pairs each rule type with its properties interface. A rule missing here is not known to
        /// the validation system with its extra setting.
        /// </summary>
        public static void RegisterRules(ApplicationModulesManager moduleManager)
        {
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(MyRuleCriteria), typeof(IRuleMyCriteriaProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(MyRuleBase), typeof(IRuleMyBaseProperties));
            ValidationRulesRegistrator.RegisterRule(moduleManager, typeof(MyRulePropertyValue), typeof(IMyRulePropertyValueProperties));
        }
    }

    /// <summary>
    /// NonPersistent keeps this settings holder out of the database schema; it only carries rule
    /// configuration.
    /// </summary>
    [NonPersistent]
    public class MyRuleCriteriaProperties : RuleCriteriaProperties, IRuleMyCriteriaProperties
    {
        private string additionalProperty;
        public string AdditionalProperty
        {
            get { return additionalProperty; }
            set { additionalProperty = value; }
        }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class MyRuleCriteriaAttribute : RuleCriteriaAttribute
    {
        protected override Type RuleType
        {
            get
            {
                return typeof(MyRuleCriteria);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(MyRuleCriteriaProperties);
            }
        }
        public MyRuleCriteriaAttribute(string id, string targetContextIDs, string criteria, string additionalProperty)
            : base(id, targetContextIDs, criteria)
        {
            // This works because base.Properties is the MyRuleCriteriaProperties instance named by
            // PropertiesType, which implements IRuleMyCriteriaProperties. It stores the extra
            // value with the id, contexts and criteria.
            Properties.AdditionalProperty = additionalProperty;
        }
        public MyRuleCriteriaAttribute(string id, DefaultContexts targetContexts,
            string criteria, string additionalProperty)
            : base(id, targetContexts, criteria)
        {
            Properties.AdditionalProperty = additionalProperty;
        }

        protected IRuleMyCriteriaProperties Properties
        {
            get
            {
                return (IRuleMyCriteriaProperties)base.Properties;
            }
        }
        public string AdditionalProperty
        {
            get
            {
                return Properties.AdditionalProperty;
            }
        }
    }
    public class MyRuleCriteria : RuleCriteria
    {
        public MyRuleCriteria() : base() { }
        public MyRuleCriteria(IRuleCriteriaProperties properties) : base(properties) { }
        /// <summary>
        /// Accepts every target with an empty message, so the criteria passed from the attribute
        /// play no part in the result.
        /// </summary>
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            errorMessageTemplate = "";
            return true;
        }
        /// <summary>
        /// An empty list means the rule names no target properties as involved in its result.
        /// </summary>
        public override ReadOnlyCollection<string> UsedProperties { get { return new ReadOnlyCollection<string>(new List<string>()); } }
        protected IRuleMyCriteriaProperties Properties
        {
            get
            {
                // The cast to RuleCriteria picks the inherited Properties, not this hiding member,
                // which avoids calling itself endlessly.
                return (IRuleMyCriteriaProperties)((RuleCriteria)this).Properties;
            }
        }
        public override Type PropertiesType
        {
            get
            {
                return typeof(MyRuleCriteriaProperties);
            }
        }
    }

    /// <summary>
    /// The lowercase "b" in MyRulebaseProperties is the name that the attribute and rule refer to,
    /// so it must stay as written.
    /// </summary>
    [NonPersistent]
    public class MyRulebaseProperties : RuleBaseProperties, IRuleMyBaseProperties
    {
        private string additionalProperty;
        public string AdditionalProperty
        {
            get { return additionalProperty; }
            set { additionalProperty = value; }
        }
    }

    public class MyRuleBaseAttribute : RuleBaseAttribute
    {
        /// <summary>
        /// This public constructor is the only one usable with attribute syntax. The protected ones
        /// serve derived attributes that want to set AdditionalProperty.
        /// </summary>
        public MyRuleBaseAttribute()
        {
        }
        protected MyRuleBaseAttribute(string id, string targetContextIDs,
            string additionalProperty) : base(id, targetContextIDs)
        {
            // The setting is written through the typed Properties, which rests on PropertiesType
            // naming MyRulebaseProperties.
            Properties.AdditionalProperty = additionalProperty;
        }
        protected MyRuleBaseAttribute(DefaultContexts targetContexts,
            string additionalProperty) : base(targetContexts)
        {
            Properties.AdditionalProperty = additionalProperty;
        }
        protected MyRuleBaseAttribute(string id,
            DefaultContexts targetContexts, string additionalProperty)
            : base(id, targetContexts)
        {
            Properties.AdditionalProperty = additionalProperty;
        }
        protected MyRuleBaseAttribute(string id, string targetContextIDs,
            string messageTemplate, string additionalProperty)
            : base(id, targetContextIDs, messageTemplate)
        {
            Properties.AdditionalProperty = additionalProperty;
        }
        protected MyRuleBaseAttribute(string id, DefaultContexts targetContexts,
            string messageTemplate, string additionalProperty)
            : base(id, targetContexts, messageTemplate)
        {
            Properties.AdditionalProperty = additionalProperty;
        }
        protected override Type RuleType
        {
            get
            {
                return typeof(MyRuleBase);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(MyRulebaseProperties);
            }
        }
        protected IRuleMyBaseProperties Properties
        {
            get
            {
                return (IRuleMyBaseProperties)base.Properties;
            }
        }
        public string AdditionalProperty
        {
            get
            {
                return Properties.AdditionalProperty;
            }
        }
    }
    public class MyRuleBase : RuleBase
    {
        public MyRuleBase() : base() { }
        public MyRuleBase(IRuleBaseProperties properties) : base(properties) { }
        /// <summary>
        /// Accepts every target with an empty message, whatever AdditionalProperty holds.
        /// </summary>
        protected override bool IsValidInternal(object target, out string errorMessageTemplate)
        {
            errorMessageTemplate = "";
            return true;
        }
        public override ReadOnlyCollection<string> UsedProperties { get { return new ReadOnlyCollection<string>(new List<string>()); } }
        protected IRuleMyBaseProperties Properties
        {
            get
            {
                return (IRuleMyBaseProperties)base.Properties;
            }
        }
        public override Type PropertiesType
        {
            get
            {
                return typeof(MyRulebaseProperties);
            }
        }
    }

    /// <summary>
    /// Inherited = true lets an overriding property in a derived class keep this rule.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class MyRulePropertyValueAttribute : RuleBaseAttribute
    {
        public MyRulePropertyValueAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public MyRulePropertyValueAttribute() : base() { }
        protected override Type RuleType
        {
            get
            {
                return typeof(MyRulePropertyValue);
            }
        }
        protected override Type PropertiesType
        {
            get
            {
                return typeof(MyRulePropertyValueProperties);
            }
        }
        protected IMyRulePropertyValueProperties Properties
        {
            get
            {
                // The cast holds because PropertiesType names MyRulePropertyValueProperties, which
                // implements IMyRulePropertyValueProperties.
                return (IMyRulePropertyValueProperties)base.Properties;
            }
        }
    }

    [NonPersistent]
    public class MyRulePropertyValueProperties : RulePropertyValueProperties, IMyRulePropertyValueProperties
    {
        private string additionalProperty;
        public string AdditionalProperty
        {
            get { return additionalProperty; }
            set { additionalProperty = value; }
        }
    }
    /// <summary>
    /// Keeps the property-value check of its base class unchanged and only gives typed access to
    /// the extra setting. Its PropertiesType matches the attribute's, so both sides see the same
    /// settings class.
    /// </summary>
    public class MyRulePropertyValue : RulePropertyValue
    {
        public MyRulePropertyValue() : base() { }
        public MyRulePropertyValue(IRulePropertyValueProperties properties)
            : base(properties) { }
        protected IMyRulePropertyValueProperties Properties
        {
            get
            {
                return (IMyRulePropertyValueProperties)base.Properties;
            }
        }
        public override Type PropertiesType
        {
            get
            {
                return typeof(MyRulePropertyValueProperties);
            }
        }
    }
}
