/*
 * Defines the persisted tax-calculation data as two parallel trees of XPO business objects. On one
 * side, a calculation header holds declared totals and owns a list of duty and tax lines. On the
 * other, a calculation item, keyed by shipment and goods-item numbers, owns duty and tax lines
 * that each own tax-base rows. Each parent and child are paired through an Association name
 * written on both ends, and Aggregated children are stored, loaded and deleted with their owner.
 * Every setter goes through SetPropertyValue, and each caption is a PersistentAlias expression
 * computed from the object's own fields.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.HRAIS2H1H5
{
    /// <summary>
    /// Header record holding overall totals for a calculation. DefaultProperty makes DisplayName
    /// the caption in lookups and links. The list-view options allow inline editing, with the
    /// new-item row placed at the bottom.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("CalculationOfTaxes")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2H1H5CalculationOfTaxesOfficial : BaseObject
    {
        public HRAIS2H1H5CalculationOfTaxesOfficial(Session session)
          : base(session)
        {
        }

        /// <summary>
        /// DisplayName is not stored in a column; the criteria expression is evaluated on demand.
        /// Because it is an alias, it can also be used in filters and sorting. For example, a total
        /// of 1500 gives a caption like "1500", with the exact text depending on how ToStr formats
        /// decimals.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("ToStr(TotalDutiesAndTaxesAmount)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the PersistentAlias expression above against this instance's
                // current values. The cast works because ToStr yields a string.
                return (string)(EvaluateAlias(nameof(DisplayName)));
            }
        }

        /// <summary>
        /// SetPropertyValue assigns the field and raises change notification only when the new
        /// value differs. Only then is the object marked modified for the next commit.
        /// </summary>
        decimal _TotalDutiesAndTaxesAmount;
        /// <summary>
        /// The "n" format and mask show the number with group separators. The amount is shown only
        /// in the detail view, not in list or lookup views.
        /// </summary>
        [XafDisplayName("TotalDutiesAndTaxesAmount")]
        [ToolTip("Total Duties And Taxes Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TotalDutiesAndTaxesAmount
        {
            get { return _TotalDutiesAndTaxesAmount; }
            set { SetPropertyValue(nameof(TotalDutiesAndTaxesAmount), ref _TotalDutiesAndTaxesAmount, value); }
        }

        decimal _TotalAmountAdditionalGuarantee;
        [XafDisplayName("TotalAmountAdditionalGuarantee")]
        [ToolTip("Total Amount Additional Guarantee")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TotalAmountAdditionalGuarantee
        {
            get { return _TotalAmountAdditionalGuarantee; }
            set { SetPropertyValue(nameof(TotalAmountAdditionalGuarantee), ref _TotalAmountAdditionalGuarantee, value); }
        }

        decimal _AdditionalSecurities;
        [XafDisplayName("AdditionalSecurities")]
        [ToolTip("Additional Securities")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal AdditionalSecurities
        {
            get { return _AdditionalSecurities; }
            set { SetPropertyValue(nameof(AdditionalSecurities), ref _AdditionalSecurities, value); }
        }

        /// <summary>
        /// Aggregated makes these lines part of the header: they are edited inside its view, saved
        /// with it and deleted when it is deleted. The association name must match the one on
        /// HRAIS2H1H5DutiesAndTaxesOfficial.CalculationOfTaxes exactly, or XPO cannot pair the two
        /// ends.
        /// </summary>
        [XafDisplayName("DutiesAndTaxes")]
        [ToolTip("Duties And Taxes")]
        [DevExpress.Xpo.Aggregated]
        [Association(@"HRAIS2H1H5CalculationOfTaxesOfficial - HRAIS2H1H5DutiesAndTaxesOfficial")]
        public XPCollection<HRAIS2H1H5DutiesAndTaxesOfficial> DutiesAndTaxes
        {
            // GetCollection returns the association collection for this header. Adding a line here
            // sets that line's CalculationOfTaxes reference, and setting the reference adds the
            // line here.
            get { return GetCollection<HRAIS2H1H5DutiesAndTaxesOfficial>(nameof(DutiesAndTaxes)); }
        }


        /// <summary>
        /// Carries no view attributes, so default visibility applies. A new object starts with
        /// Guid.Empty until a value is assigned.
        /// </summary>
        Guid _DocUuid;
        public Guid DocUuid
        {
            get { return _DocUuid; }
            set { SetPropertyValue(nameof(DocUuid), ref _DocUuid, value); }
        }
    }

    /// <summary>
    /// Item-level counterpart of the header. It shares the "CalculationOfTaxes" caption, so both
    /// types appear under the same name in the UI. It adds a preference and two integer numbers
    /// alongside its own total and owned duty lines.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("CalculationOfTaxes")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2H1H5CalculationOfTaxesItemOfficial : BaseObject
    {
        public HRAIS2H1H5CalculationOfTaxesItemOfficial(Session session)
          : base(session)
        {
        }

        /// <summary>
        /// Caption joins the preference and the total with " - ". Because it is an alias, changing
        /// Preference or TotalDutiesAndTaxesAmount changes the text on the next read without any
        /// extra code.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Preference,' - ', ToStr(TotalDutiesAndTaxesAmount))")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias(nameof(DisplayName)));
            }
        }

        /// <summary>
        /// Reference to an RDPreference record. It has no visibility attributes, so it shows in
        /// list, detail and lookup views by default.
        /// </summary>
        RDPreference _Preference;
        [XafDisplayName("Preference")]
        [ToolTip("Preference")]
        public RDPreference Preference
        {
            get { return _Preference; }
            set { SetPropertyValue(nameof(Preference), ref _Preference, value); }
        }

        decimal _TotalDutiesAndTaxesAmount;
        [XafDisplayName("TotalDutiesAndTaxesAmount")]
        [ToolTip("Total Duties And Taxes Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TotalDutiesAndTaxesAmount
        {
            get { return _TotalDutiesAndTaxesAmount; }
            set { SetPropertyValue(nameof(TotalDutiesAndTaxesAmount), ref _TotalDutiesAndTaxesAmount, value); }
        }

        /// <summary>
        /// Owned duty lines for this item, paired by name with
        /// HRAIS2H1H5DutiesAndTaxesItemOfficial.CalculationOfTaxes. DetailViewLayout places the
        /// collection first, at index 0, in the left column of the "AdditionalInformation" group.
        /// </summary>
        [XafDisplayName("DutiesAndTaxes")]
        [ToolTip("Duties And Taxes")]
        [DevExpress.Xpo.Aggregated]
        [Association(@"HRAIS2H1H5CalculationOfTaxesItemOfficial - HRAIS2H1H5DutiesAndTaxesItemOfficial")]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
        public XPCollection<HRAIS2H1H5DutiesAndTaxesItemOfficial> DutiesAndTaxes
        {
            get { return GetCollection<HRAIS2H1H5DutiesAndTaxesItemOfficial>(nameof(DutiesAndTaxes)); }
        }

        Guid _DocUuid;
        public Guid DocUuid
        {
            get { return _DocUuid; }
            set { SetPropertyValue(nameof(DocUuid), ref _DocUuid, value); }
        }


        /// <summary>
        /// Plain integers that default to 0 on a new object. Nothing in this class validates their
        /// range or checks for duplicates.
        /// </summary>
        Int32 _DeclarationGoodsShipmentNumber;
        public Int32 DeclarationGoodsShipmentNumber
        {
            get { return _DeclarationGoodsShipmentNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsShipmentNumber), ref _DeclarationGoodsShipmentNumber, value); }
        }

        Int32 _DeclarationGoodsItemNumber;
        public Int32 DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }
    }

    /// <summary>
    /// Duty or tax line owned by a header through CalculationOfTaxes. Only SequenceNumber is
    /// visible in views; the tax type and amount reach the UI only through DisplayName.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("DutiesAndTaxes")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2H1H5DutiesAndTaxesOfficial : BaseObject
    {
        public HRAIS2H1H5DutiesAndTaxesOfficial(Session session)
          : base(session)
        {
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(TaxType,' - ', ToStr(PayableTaxAmount))")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias(nameof(DisplayName)));
            }
        }

        /// <summary>
        /// The number is read-only in generated views. NonCloneable leaves it out when XAF clones
        /// the object, so a copy starts at 0.
        /// </summary>
        int _SequenceNumber;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        /// <summary>
        /// The tax type is hidden in every view but is still stored and feeds the DisplayName
        /// caption.
        /// </summary>
        RDTypeOfTax _TaxType;
        [XafDisplayName("TaxType")]
        [ToolTip("Tax Type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public RDTypeOfTax TaxType
        {
            get { return _TaxType; }
            set { SetPropertyValue(nameof(TaxType), ref _TaxType, value); }
        }

        decimal _PayableTaxAmount;
        [XafDisplayName("PayableTaxAmount")]
        [ToolTip("Payable Tax Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal PayableTaxAmount
        {
            get { return _PayableTaxAmount; }
            set { SetPropertyValue(nameof(PayableTaxAmount), ref _PayableTaxAmount, value); }
        }

        /// <summary>
        /// Many-to-one end of the header association. A null value leaves the line unattached to
        /// any header.
        /// </summary>
        [Association(@"HRAIS2H1H5CalculationOfTaxesOfficial - HRAIS2H1H5DutiesAndTaxesOfficial")]
        public HRAIS2H1H5CalculationOfTaxesOfficial CalculationOfTaxes { get { return _CalculationOfTaxes; } set { SetPropertyValue(nameof(CalculationOfTaxes), ref _CalculationOfTaxes, value); } }
        HRAIS2H1H5CalculationOfTaxesOfficial _CalculationOfTaxes;
    }

    /// <summary>
    /// Middle level of the item tree. Each line belongs to one calculation item and owns its own
    /// tax-base rows, so deleting the item removes these lines and their TaxBase rows in turn.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("DutiesAndTaxes")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2H1H5DutiesAndTaxesItemOfficial : BaseObject
    {
        public HRAIS2H1H5DutiesAndTaxesItemOfficial(Session session)
          : base(session)
        {
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(TaxType,' - ', ToStr(PayableTaxAmount))")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias(nameof(DisplayName)));
            }
        }

        int _SequenceNumber;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        RDTypeOfTax _TaxType;
        [XafDisplayName("TaxType")]
        [ToolTip("Tax Type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public RDTypeOfTax TaxType
        {
            get { return _TaxType; }
            set { SetPropertyValue(nameof(TaxType), ref _TaxType, value); }
        }

        decimal _PayableTaxAmount;
        [XafDisplayName("PayableTaxAmount")]
        [ToolTip("Payable Tax Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal PayableTaxAmount
        {
            get { return _PayableTaxAmount; }
            set { SetPropertyValue(nameof(PayableTaxAmount), ref _PayableTaxAmount, value); }
        }

        /// <summary>
        /// Unlike the type and amount, the payment method has no visibility attributes and appears
        /// in views by default.
        /// </summary>
        RDMethodOfPayment _MethodOfPayment;
        [XafDisplayName("MethodOfPayment")]
        [ToolTip("Method Of Payment")]
        public RDMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        /// <summary>
        /// Aggregated tax-base rows, paired by name with HRAIS2H1H5TaxBaseOfficial.DutiesAndTaxes.
        /// They are removed when this line is deleted.
        /// </summary>
        [Association(@"HRAIS2H1H5DutiesAndTaxesItemOfficial - HRAIS2H1H5TaxBaseOfficial")]
        [DevExpress.Xpo.Aggregated]
        public XPCollection<HRAIS2H1H5TaxBaseOfficial> TaxBase { get { return GetCollection<HRAIS2H1H5TaxBaseOfficial>(nameof(TaxBase)); } }

        /// <summary>
        /// Reference back to the owning calculation item. Setting it moves this line into that
        /// item's DutiesAndTaxes collection.
        /// </summary>
        [Association(@"HRAIS2H1H5CalculationOfTaxesItemOfficial - HRAIS2H1H5DutiesAndTaxesItemOfficial")]
        public HRAIS2H1H5CalculationOfTaxesItemOfficial CalculationOfTaxes { get { return _CalculationOfTaxes; } set { SetPropertyValue(nameof(CalculationOfTaxes), ref _CalculationOfTaxes, value); } }
        HRAIS2H1H5CalculationOfTaxesItemOfficial _CalculationOfTaxes;
    }

    /// <summary>
    /// Leaf row describing one tax base for a duty line: rate, unit, quantity, amount and resulting
    /// tax. No code here derives TaxAmount from the other values; each field is stored as entered.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TaxBase")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2H1H5TaxBaseOfficial : BaseObject
    {
        public HRAIS2H1H5TaxBaseOfficial(Session session)
          : base(session)
        {
        }

        /// <summary>
        /// Hidden in list and detail views but not in lookups, so the caption "rate - amount"
        /// appears when picking a row. For example, a rate of 10 and a tax amount of 25.5 give
        /// roughly "10 - 25.5".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ToStr(TaxRate),' - ', ToStr(TaxAmount))")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias(nameof(DisplayName)));
            }
        }

        int _SequenceNumber;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        decimal _TaxRate;
        [XafDisplayName("TaxRate")]
        [ToolTip("Tax Rate")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal TaxRate
        {
            get { return _TaxRate; }
            set { SetPropertyValue(nameof(TaxRate), ref _TaxRate, value); }
        }

        RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;
        [XafDisplayName("MeasurementUnitAndQualifier")]
        [ToolTip("MeasurementUnitAndQualifier")]
        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get { return _MeasurementUnitAndQualifier; }
            set { SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value); }
        }

        /// <summary>
        /// Shown and edited with three decimal places. The decimal field itself keeps whatever
        /// precision is assigned.
        /// </summary>
        decimal _Quantity;
        [XafDisplayName("Quantity")]
        [ToolTip("Quantity")]
        [ModelDefault("DisplayFormat", "n3")]
        [ModelDefault("EditMask", "n3")]
        public decimal Quantity
        {
            get { return _Quantity; }
            set { SetPropertyValue(nameof(Quantity), ref _Quantity, value); }
        }

        /// <summary>
        /// Shown with two decimal places and visible by default in all views, unlike TaxAmount
        /// below.
        /// </summary>
        decimal _Amount;
        [XafDisplayName("Amount")]
        [ToolTip("Amount")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        public decimal Amount
        {
            get { return _Amount; }
            set { SetPropertyValue(nameof(Amount), ref _Amount, value); }
        }

        /// <summary>
        /// Hidden in every view, so the value reaches the UI only through DisplayName.
        /// </summary>
        decimal _TaxAmount;
        [XafDisplayName("TaxAmount")]
        [ToolTip("Tax Amount")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal TaxAmount
        {
            get { return _TaxAmount; }
            set { SetPropertyValue(nameof(TaxAmount), ref _TaxAmount, value); }
        }

        /// <summary>
        /// Owning duty line. XPO keeps this reference and the owner's TaxBase collection in step.
        /// </summary>
        [Association(@"HRAIS2H1H5DutiesAndTaxesItemOfficial - HRAIS2H1H5TaxBaseOfficial")]
        public HRAIS2H1H5DutiesAndTaxesItemOfficial DutiesAndTaxes { get { return _DutiesAndTaxes; } set { SetPropertyValue(nameof(DutiesAndTaxes), ref _DutiesAndTaxes, value); } }
        HRAIS2H1H5DutiesAndTaxesItemOfficial _DutiesAndTaxes;

    }
}
