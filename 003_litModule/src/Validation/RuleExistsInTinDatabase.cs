/*
 * Declares a string property-value rule for TIN checks and the attribute that puts it on a
 * property. The attribute reports RuleExistsInTinDatabase as its rule type and
 * RuleExistsInTinDatabaseProperties as its settings type. The rule casts its properties to
 * IRuleExistsInTinDatabaseProperties. The rule class is abstract, so the concrete check lives in
 * derived rules.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;
using System;

namespace lit.Module.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RuleExistsInTinDatabaseAttribute : RuleBaseAttribute
    {
        public RuleExistsInTinDatabaseAttribute(DefaultContexts targetContexts) : base(targetContexts) { }
        public RuleExistsInTinDatabaseAttribute() : base() { }
        protected override Type RuleType
        {
            get
            {
                return typeof(RuleExistsInTinDatabase);
            }
        }

        protected override Type PropertiesType
        {
            get
            {
                return typeof(RuleExistsInTinDatabaseProperties);
            }
        }
        protected IRuleExistsInTinDatabaseProperties Properties
        {
            get
            {
                // The cast holds because PropertiesType names RuleExistsInTinDatabaseProperties,
                // the type XAF uses for this attribute's settings.
                return (IRuleExistsInTinDatabaseProperties)base.Properties;
            }
        }

    }

    public abstract class RuleExistsInTinDatabase : RulePropertyValue<string>
    {
        public RuleExistsInTinDatabase() : base() { }
        public RuleExistsInTinDatabase(IRuleExistsInTinDatabaseProperties properties) : base(properties) { }
        /// <summary>
        /// Hides the base Properties with a typed view of the same object, so derived rules read
        /// TIN settings without casting.
        /// </summary>
        public new IRuleExistsInTinDatabaseProperties Properties
        {
            get
            {
                return (IRuleExistsInTinDatabaseProperties)base.Properties;
            }
        }
        public override Type PropertiesType
        {
            get
            {
                return typeof(RuleExistsInTinDatabaseProperties);
            }
        }
    }
}
