/*
 * Models one addition or deduction line, a Code and an Amount, that XPO persists and that can be
 * linked to a declaration header, a goods shipment and a goods shipment item. Edits to Code or
 * Amount made outside loading and saving push work outward. When the line is marked fixed, the
 * header redistributes it through DivideAddictionsAndDeductions, and then the linked goods
 * shipment item recomputes its values. Moving the line from one item to another makes both the old
 * and the new item recompute. Two private flags stop each of these recalculations from re-entering
 * itself while it runs.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionsAndDeductions")]
    public class HRAIS2H1H5AdditionsAndDeductions : BaseObject
    {
        public HRAIS2H1H5AdditionsAndDeductions(Session session) : base(session) { }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        protected override void OnDeleted()
        {
            base.OnDeleted();
        }

        /// <summary>
        /// Computed by XPO from the alias expression (Code as text, ' - ', then Amount), hidden
        /// from views and used as the class's default display property.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',Amount)")]
        public string DisplayName
        {
            get { return ((String)(EvaluateAlias("DisplayName"))); }
        }

        RDAdditionsAndDeductionsType _Code;
        [XafDisplayName("Code")]
        [ToolTip("Additions And Deductions Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionsAndDeductionsType Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue<RDAdditionsAndDeductionsType>("Code", ref _Code, value);
                // Skipped while XPO loads or saves the object, so reading stored rows or
                // committing them never triggers redistribution or recalculation.
                if (!IsSaving && !IsLoading)
                {
                    // Division runs before CalculateValues, so the item recomputes from amounts
                    // the header has already redistributed.
                    if(_FixedAmount) {
                        this.DivideExpenses("Code");
                    }
                    this.CalculateValues("Code");
                }
            }
        }

        decimal _Amount;
        [XafDisplayName("Amount")]
        [ToolTip("Amount")]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                // The previous value is captured first because SetPropertyValue overwrites the
                // field and the change test below needs the old value.
                decimal oldAmount = _Amount;
                SetPropertyValue("Amount", ref _Amount, value);
                if (!IsSaving && !IsLoading)
                {
                    // Only a real change marks the line as fixed. Setting 100 to 120 sets
                    // FixedAmount and triggers division, while writing 100 over 100 leaves the
                    // flag as it was.
                    if (value != oldAmount) FixedAmount = true;
                    if (_FixedAmount) {
                        this.DivideExpenses("Amount");
                    }
                    this.CalculateValues("Amount");
                }
            }
        }

        [XafDisplayName("Fixed")]
        [ToolTip("Amount is fixed.")]
        public bool FixedAmount
        {
            get
            {
                return _FixedAmount;
            }
            set
            {
                // Storing the flag triggers nothing by itself; the Code and Amount setters read it
                // on their next edit.
                SetPropertyValue("FixedAmount", ref _FixedAmount, value);
            }
        }
        private bool _FixedAmount;

        HRAIS2H1H5Header _HRAIS2H1H5;
        [Association("HRAIS2H1H5Header - HRAIS2H1H5AdditionsAndDeductions")]
        [Browsable(false)]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get
            {
                return _HRAIS2H1H5;
            }
            set
            {
                SetPropertyValue<HRAIS2H1H5Header>("HRAIS2H1H5Header", ref _HRAIS2H1H5, value);
            }
        }

        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionsAndDeductions")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue<HRAIS2H1H5GoodsShipment>("GoodsShipment", ref _GoodsShipment, value);
            }
        }

        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionsAndDeductions")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                // Keeps the previous item so it can recompute its values after this line leaves
                // it.
                HRAIS2H1H5GoodsShipmentItem oldItem = _GoodsShipmentItem;
                SetPropertyValue<HRAIS2H1H5GoodsShipmentItem>("GoodsShipmentItem", ref _GoodsShipmentItem, value);
                // Because of the inequality test, at least one of oldItem and the new item is
                // non-null inside this block.
                if (!IsLoading && !IsSaving && oldItem != _GoodsShipmentItem)
                {
                    bool deleted = IsDeleted;
                    // For a deleted line whose old item is null, the fallback picks the new item,
                    // which the test above guarantees is non-null, so the call below always has a
                    // target.
                    if (deleted) oldItem = oldItem ?? _GoodsShipmentItem;
                    if (deleted)
                    {
                        oldItem.CalculateValues("AdditionsAndDeductions");
                    }
                    else
                    {
                        // When the line is not deleted, both sides recompute: the item losing the
                        // line and the item gaining it, each skipped when null.
                        if (oldItem != null) oldItem.CalculateValues("AdditionsAndDeductions");
                        if (_GoodsShipmentItem != null) _GoodsShipmentItem.CalculateValues("AdditionsAndDeductions");
                    }
                }
            }
        }

        private bool _InDivideExpenses;
        /// <summary>
        /// Hands this line to the header's division routine and does nothing when there is no
        /// header. The flag makes a nested call return at once, for example if the header sets this
        /// line's Amount or Code during division.
        /// </summary>
        private void DivideExpenses(String name) {
            if (_InDivideExpenses)
            {
                return;
            }
            _InDivideExpenses = true;
            if (this.HRAIS2H1H5Header != null)
            {
                this.HRAIS2H1H5Header.DivideAddictionsAndDeductions(this);
            }
            _InDivideExpenses = false;
        }

        private bool _InCalculateValues;
        /// <summary>
        /// Asks the linked goods shipment item to recompute from its additions and deductions, with
        /// the same re-entry guard as DivideExpenses.
        /// </summary>
        private void CalculateValues(String name)
        {
            if (_InCalculateValues)
            {
                return;
            }
            _InCalculateValues = true;
            if (GoodsShipmentItem != null)
            {
                GoodsShipmentItem.CalculateValues("AdditionsAndDeductions");
            }
            _InCalculateValues = false;
        }
    }
}
