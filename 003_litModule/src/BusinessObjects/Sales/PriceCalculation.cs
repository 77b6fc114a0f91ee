/*
 * Holds the pricing rule of one service as a persistent XPO record: a calculation type, the base
 * it applies to, a fixed amount and a percentage rate. Service creates one in its own session and
 * shows its fields inline in its commercial data group. The only rule linking two fields sits in
 * the Type setter, which pins Base whenever a fixed type is chosen interactively.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using lit.Module.Controllers;


namespace lit.Module.BusinessObjects.Sales
{
    [XafDisplayName("Calculation")]
    public class PriceCalculation : BaseObject
    {
        private PriceType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type of price calculation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        [NullValue(0)]
        public PriceType Type
        {
            get { return _Type; }
            set
            {
                bool changed = SetPropertyValue<PriceType>("Type", ref _Type, value);
                // The guard keeps database loads and saves from rewriting a stored Base. Only an
                // interactive change to Fixed forces SimpleExpression, and switching away from
                // Fixed leaves Base as it was.
                if (!IsLoading && !IsSaving && value == PriceType.Fixed) Base = PriceCalculationBase.SimpleExpression;
            }
        }

        private PriceCalculationBase _Base;
        [XafDisplayName("Base")]
        [ToolTip("Base for price calculation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        [NullValue(0)]
        public PriceCalculationBase Base
        {
            get { return _Base; }
            set { SetPropertyValue<PriceCalculationBase>("Base", ref _Base, value); }
        }

        private decimal _Amount;
        [XafDisplayName("Amount")]
        [ToolTip("Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        public decimal Amount
        {
            get { return _Amount; }
            set { SetPropertyValue<decimal>("Amount", ref _Amount, value); }
        }

        private decimal _Rate;
        [XafDisplayName("Rate")]
        [ToolTip("Rate")]
        [ModelDefault("DisplayFormat", "{0:n2}%")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        public decimal Rate
        {
            get { return _Rate; }
            set { SetPropertyValue<decimal>("Rate", ref _Rate, value); }
        }

        public PriceCalculation(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
