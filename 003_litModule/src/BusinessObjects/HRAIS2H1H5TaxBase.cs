/*
 * Holds one tax base line under an HRAIS2H1H5DutiesAndTaxes record. The user enters a measurement
 * unit, quantity and amount, while a tax rate and a tax amount are hidden from every view. Only
 * the unit is required on save. The caption joins the rate and the tax amount as text, and XPO
 * links each line to its parent through an association.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Nested lists show without a detail pane, with new rows typed inline at the bottom.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), DefaultProperty("DisplayName"), XafDisplayName("TaxBase")]
    public class HRAIS2H1H5TaxBase : BaseObject
    {
        public HRAIS2H1H5TaxBase(Session session) : base(session)
        {
        }

        /// <summary>
        /// Hidden in list and detail views, so it serves mainly as the default caption, for example
        /// in lookups. It converts TaxRate and TaxAmount to text with ToStr and joins them with ' -
        /// '; because both are decimals with a default of 0, the caption is never empty.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ToStr(TaxRate),' - ', ToStr(TaxAmount))")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }
        private decimal _TaxRate;
        /// <summary>
        /// Not visible in list, detail or lookup views, so users cannot edit it through those
        /// views; the same holds for TaxAmount.
        /// </summary>
        [XafDisplayName("TaxRate"), ToolTip("Tax Rate"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                SetPropertyValue(nameof(TaxRate), ref _TaxRate, value);
            }
        }
        private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;

        /// <summary>
        /// The only required field here, so a line with a quantity and amount but no unit cannot be
        /// saved.
        /// </summary>
        [XafDisplayName("MeasurementUnitAndQualifier"), ToolTip("MeasurementUnitAndQualifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get
            {
                return _MeasurementUnitAndQualifier;
            }
            set
            {
                SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value);
            }
        }
        private decimal _Quantity;
        [XafDisplayName("Quantity"), ToolTip("Quantity")]
        [ModelDefault("DisplayFormat", "{0:0.######}"), ModelDefault("EditMask", "n6"), DbType("decimal(16,6)")]
        public decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                SetPropertyValue(nameof(Quantity), ref _Quantity, value);
            }
        }
        private decimal _Amount;

        /// <summary>
        /// Format n2 shows and edits two decimals; for example, 1234.5 appears as 1,234.50 under an
        /// en-US culture.
        /// </summary>
        [XafDisplayName("Amount"), ToolTip("Amount")]
        [ModelDefault("DisplayFormat", "n2"), ModelDefault("EditMask", "n2")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                SetPropertyValue(nameof(Amount), ref _Amount, value);
            }
        }
        private decimal _TaxAmount;
        [XafDisplayName("TaxAmount"), ToolTip("Tax Amount")]
        [ModelDefault("DisplayFormat", "n2"), ModelDefault("EditMask", "n2")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal TaxAmount
        {
            get
            {
                return _TaxAmount;
            }
            set
            {
                SetPropertyValue(nameof(TaxAmount), ref _TaxAmount, value);
            }
        }

        /// <summary>
        /// Parent record; XPO keeps this reference in step with the parent's collection for the
        /// same association name.
        /// </summary>
        HRAIS2H1H5DutiesAndTaxes _DutiesAndTaxes;

        [Association("HRAIS2H1H5DutiesAndTaxes - HRAIS2H1H5TaxBase")]
        public HRAIS2H1H5DutiesAndTaxes DutiesAndTaxes
        {
            get
            {
                return _DutiesAndTaxes;
            }
            set
            {
                SetPropertyValue(nameof(DutiesAndTaxes), ref _DutiesAndTaxes, value);
            }
        }

    }
}
