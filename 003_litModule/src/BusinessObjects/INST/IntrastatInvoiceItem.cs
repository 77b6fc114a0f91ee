/*
 * An XPO-persisted Intrastat invoice line whose property setters keep derived values in step while
 * it is edited, and stay idle while XPO loads or saves it. Entering a seller code looks up a
 * catalogue item. That item fills the commodity, description, per-unit weight and
 * supplementary-unit rates, quantity, measure and origin, and the commodity then picks the
 * supplementary unit. Quantity drives net weight and supplementary quantity through the per-unit
 * rates, and editing those totals rederives the rates. The amounts are linked through the
 * re-entry-guarded UpdateAmount, and line totals and item links are pushed to the owning
 * IntrastatInvoice.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;

namespace lit.Module.BusinessObjects.INST
{
    /// <summary>
    /// Each Appearance rule greys out one value in list and detail views while its matching
    /// IsCalculated flag is true, so calculated figures look different from typed ones; new rows
    /// are added in the list view at the bottom.
    /// </summary>
    [NavigationItem(false)]
    [Appearance("ExpenseForeignIsCalculated", TargetItems = "ExpenseForeignAmount", AppearanceItemType = "ViewItem", FontColor = "Gray", Criteria = "ExpenseForeignIsCalculated", Context = "ListView,DetailView", Priority = 1)]
    [Appearance("ExpenseDomesticIsCalculated", TargetItems = "ExpenseDomesticAmount", AppearanceItemType = "ViewItem", FontColor = "Gray", Criteria = "ExpenseDomesticIsCalculated", Context = "ListView,DetailView", Priority = 1)]
    [Appearance("NetWeightIsCalculated", TargetItems = "NetWeight", AppearanceItemType = "ViewItem", FontColor = "Gray", Criteria = "NetWeightIsCalculated", Context = "ListView,DetailView", Priority = 1)]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class IntrastatInvoiceItem : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppBaseObjecttopic).
    {
        public IntrastatInvoiceItem(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// New items start with all three IsCalculated flags set, so net weight and both expense
        /// amounts show grey until a non-zero value is entered into them.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            ExpenseDomesticIsCalculated = true;
            ExpenseForeignIsCalculated = true;
            NetWeightIsCalculated = true;
        }
        /// <summary>
        /// Re-entry guard for UpdateAmount: while it is true, the nested calls made by the amount
        /// setters that UpdateAmount itself assigns return at once, so the amounts do not keep
        /// recomputing each other.
        /// </summary>
        bool inUpdateAmount = false;
        // Fields...
        private int _Nr;
        private string _Code;
        private GoodsCatalogueItem _CatalogueCode;
        private TARICGoodsNomenclature _CommodityCode;
        /// <summary>
        /// Written directly by the CommodityCode setter, so the CN8Code setter does not run at that
        /// point.
        /// </summary>
        private string _CN8Code;
        private double _InvoicedQuantity;
        private UnitsOfMeasure _InvoicedMeasure;
        private decimal _InvoicedAmount;
        private decimal _AllowanceAmount;
        private decimal _ChargeAmount;
        private decimal _LineExtensionAmount;
        private decimal _AllowanceAmountDocumentLevelPart;
        private decimal _ChargeAmountDocumentLevelPart;
        private decimal _TaxExclusiveAmount;
        private string _Description;
        private Country _CountryOfOrigin;
        private double _NetWeight;
        private bool _NetWeightIsCalculated;
        /// <summary>
        /// This and the supplementary unit factor below are rates per invoiced unit; the quantity
        /// multiplies them into totals, and editing a total divides it back into its rate.
        /// </summary>
        private double _NetWeightFactorRate;
        private double _QuantityInSU;
        private UnitsOfMeasure _SUMeasureCode;
        private double _SupplementaryUnitFactorRate;
        private decimal _ExpenseDomesticAmount;
        private Currency _ExpenseDomesticCurrency;
        private bool _ExpenseDomesticIsCalculated;
        private decimal _ExpenseForeignAmount;
        private Currency _ExpenseForeignCurrency;
        private bool _ExpenseForeignIsCalculated;
        // Relation
        private IntrastatInvoice _IntrastatInvoice;

        /// <summary>
        /// Recomputes the amounts that depend on the one named by sender. Line extension = invoiced
        /// + charge - allowance, and tax exclusive = line extension + document-level charge part -
        /// document-level allowance part. Example: invoiced 100, charge 10 and allowance 5 give
        /// line extension 105; with a document charge part of 3 and an allowance part of 2, tax
        /// exclusive is 106. A sender not listed in the switch changes nothing.
        /// </summary>
        public void UpdateAmount(string sender)
        {
            if (inUpdateAmount)
                return;
            // The guard is raised before any assignment, because each setter below calls back into
            // this method and must exit early instead of recursing.
            inUpdateAmount = true;
            switch (sender)
            {
                // The three line-level inputs are handled alike: both totals are rederived from
                // the current values.
                case "InvoicedAmount":
                    LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
                case "AllowanceAmount":
                    LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
                case "ChargeAmount":
                    LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
                // Editing the line total works backwards to the invoiced amount: a line extension
                // of 105 with charge 10 and allowance 5 gives an invoiced amount of 100.
                case "LineExtensionAmount":
                    InvoicedAmount = LineExtensionAmount - ChargeAmount + AllowanceAmount;
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
                // The document-level parts only move the tax exclusive amount; the line extension
                // amount stays as it is.
                case "AllowanceAmountDocumentLevelPart":
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
                case "ChargeAmountDocumentLevelPart":
                    TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
                    break;
            }
            inUpdateAmount = false;
        }
        /// <summary>
        /// Views cannot edit this number, so it is only changed through code.
        /// </summary>
        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public Int32 Nr
        {
            get
            {
                return _Nr;
            }
            set
            {
                SetPropertyValue("Nr", ref _Nr, value);
            }
        }
        [XafDisplayName("Code")]
        [ToolTip("Goods catalogue code.")]
        public String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
                // The lookup runs only for edits, not while XPO loads or saves the object.
                if (!IsLoading && !IsSaving)
                {
                    // A blank or whitespace-only code clears the catalogue link, which in turn
                    // resets the fields that CatalogueCode had filled.
                    if (String.IsNullOrWhiteSpace(value))
                    {
                        CatalogueCode = null;
                        return;
                    }
                    // The search is limited to the catalogue of the owning invoice and matches the
                    // seller's item identification exactly; with no invoice or no catalogue, the
                    // link is cleared instead.
                    if (IntrastatInvoice?.GoodsCatalogue != null)
                    {
                        var cop = new GroupOperator()
                        {
                            OperatorType = GroupOperatorType.And,
                            Operands =
                        {
                            new BinaryOperator(nameof(CatalogueCode.SellersItemIdentification), value),
                            new BinaryOperator(nameof(GoodsCatalogue), IntrastatInvoice.GoodsCatalogue)
                        }
                        };
                        // FindObject yields null when nothing matches, so an unknown code also
                        // clears the catalogue link and the fields copied from it.
                        var gcli = Session.FindObject<GoodsCatalogueItem>(cop);
                        CatalogueCode = gcli;
                        return;
                    }
                    else CatalogueCode = null;
                }
            }
        }
        /// <summary>
        /// Choices are limited to the lines of the invoice's catalogue, and ImmediatePostData posts
        /// a pick at once so that the copied fields appear in the view.
        /// </summary>
        [XafDisplayName("Catalogue code")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [DataSourceProperty("IntrastatInvoice.GoodsCatalogue.CatalogueLine")]
        [ImmediatePostData]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        public GoodsCatalogueItem CatalogueCode
        {
            get
            {
                return _CatalogueCode;
            }
            set
            {
                SetPropertyValue(nameof(CatalogueCode), ref _CatalogueCode, value);
                // The order of assignments matters. The commodity is set first, so its SU measure
                // is known, and both rates are set before the quantity. Setting the quantity to 1
                // then makes NetWeight equal the per-unit weight and QuantityInSU equal the SU
                // rate. Example: a rate of 0.25 gives NetWeight 0.25, which is non-zero and so
                // clears NetWeightIsCalculated.
                if (!IsLoading && !IsSaving)
                {
                    CommodityCode = value != null ? value.CommodityCode : null;
                    Description = value != null ? value.Name : String.Empty;
                    NetWeightFactorRate = value != null ? value.NetWeightFactorRate : 0;
                    SupplementaryUnitFactorRate = value != null ? value.SupplementaryUnitFactorRate : 0;
                    // On clearing, the quantity becomes 0 with both rates already 0, so NetWeight
                    // and QuantityInSU drop to 0 and NetWeightIsCalculated is switched back on.
                    InvoicedQuantity = value != null ? 1 : 0;
                    InvoicedMeasure = value != null ? value.OrderableUnit : null;
                    CountryOfOrigin = value != null ? value.OriginCountry : null;
                }
            }
        }
        [XafDisplayName("Commodity Code")]
        [RuleRequiredField("RI005", DefaultContexts.Save)]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature or 10-digit commodity code according to the Integrated Tariff of the European Union (TARIC) nomenclature")]
        [ImmediatePostData]
        public TARICGoodsNomenclature CommodityCode
        {
            get
            {
                return _CommodityCode;
            }
            set
            {
                SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
                // The supplementary unit follows the commodity. It is the UnitsOfMeasure whose
                // a3Code equals the nomenclature's suc, or null when suc is empty or the commodity
                // is cleared, and the CN8 code is copied from goodsNomenclatureCode.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        _CN8Code = value != null ? value.goodsNomenclatureCode : String.Empty;
                        if (!String.IsNullOrEmpty(value.suc))
                            SUMeasureCode = Session.FindObject<UnitsOfMeasure>(new BinaryOperator(nameof(UnitsOfMeasure.a3Code), value.suc));
                        else
                            SUMeasureCode = null;
                    }
                    else
                    {
                        _CN8Code = String.Empty;
                        SUMeasureCode = null;
                    }
                    // The backing field was set without SetPropertyValue, so the change notice is
                    // raised here by hand, under the field's name.
                    OnChanged("_CN8Code");
                }
            }
        }
        /// <summary>
        /// Not editable in views; the value comes from the commodity chosen in CommodityCode.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature")]
        [XafDisplayName("CN8 Code")]
        public String CN8Code
        {
            get
            {
                return _CN8Code;
            }
            set
            {
                SetPropertyValue(nameof(CN8Code), ref _CN8Code, value);
            }
        }
        /// <summary>
        /// The warning applies only once a measure is chosen, and it fires for a quantity that is
        /// zero or negative.
        /// </summary>
        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, TargetCriteria = "!IsNull(InvoicedMeasure)", ResultType = ValidationResultType.Warning)]
        public Double InvoicedQuantity
        {
            get
            {
                return _InvoicedQuantity;
            }
            set
            {
                SetPropertyValue(nameof(InvoicedQuantity), ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    // Both rates are saved first, because the NetWeight and QuantityInSU setters
                    // below overwrite them with total divided by quantity, which is 0 when the
                    // quantity is 0.
                    var netWeightRate = NetWeightFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    // Derived values follow the quantity. Example: 4 units at 0.25 kg each gives
                    // NetWeight 1. Setting NetWeight here also clears NetWeightIsCalculated
                    // unless the product is 0.
                    NetWeight = value * NetWeightFactorRate;
                    // Without an SU measure the supplementary quantity is 0. Example: 4 units at
                    // an SU rate of 2, with a measure set, give 8.
                    QuantityInSU = SUMeasureCode != null ? value * SupplementaryUnitFactorRate : 0;
                    // The per-unit rates are kept as they were, so a zero quantity does not
                    // clear them.
                    NetWeightFactorRate = netWeightRate;
                    SupplementaryUnitFactorRate = suRate;
                }
            }
        }
        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get
            {
                return _InvoicedMeasure;
            }
            set
            {
                SetPropertyValue(nameof(InvoicedMeasure), ref _InvoicedMeasure, value);
            }
        }
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal InvoicedAmount
        {
            get
            {
                return _InvoicedAmount;
            }
            set
            {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                // The new amount flows into the line extension and tax exclusive amounts through
                // UpdateAmount; when UpdateAmount itself sets this property, the call returns at
                // once.
                if (!IsLoading && !IsSaving)
                {
                    UpdateAmount(nameof(InvoicedAmount));
                }
            }
        }
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal AllowanceAmount
        {
            get { return _AllowanceAmount; }
            set
            {
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateAmount(nameof(AllowanceAmount));
                }
            }
        }
        /// <summary>
        /// A charge change reaches UpdateAmount in the same way as an allowance change, and raises
        /// the line extension amount by the same sum that an allowance would lower it.
        /// </summary>
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal ChargeAmount { get { return _ChargeAmount; } set { SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value); if (!IsLoading && !IsSaving) UpdateAmount(nameof(ChargeAmount)); } }
        [XafDisplayName("LineExtensionAmount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal LineExtensionAmount
        {
            get
            {
                return _LineExtensionAmount;
            }
            set
            {
                SetPropertyValue(nameof(LineExtensionAmount), ref _LineExtensionAmount, value);
                // The owning invoice recomputes its line extension total before the tax exclusive
                // amount is rederived. This also happens when UpdateAmount sets this property,
                // since the guard only stops the nested UpdateAmount call. When the value is
                // edited directly, UpdateAmount derives InvoicedAmount backwards from it.
                if (!IsLoading && !IsSaving)
                {
                    if (IntrastatInvoice != null)
                        IntrastatInvoice.UpdateLineExtensionAmount(true);
                    UpdateAmount(nameof(LineExtensionAmount));
                }
            }
        }
        /// <summary>
        /// Changing this share, or the charge share below, only recomputes TaxExclusiveAmount
        /// through UpdateAmount.
        /// </summary>
        [XafDisplayName("AllowanceAmountDocumentLevelPart")]
        [ToolTip("Part of allowance amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal AllowanceAmountDocumentLevelPart { get { return _AllowanceAmountDocumentLevelPart; } set { SetPropertyValue(nameof(AllowanceAmountDocumentLevelPart), ref _AllowanceAmountDocumentLevelPart, value); if (!IsLoading && !IsSaving) UpdateAmount(nameof(AllowanceAmountDocumentLevelPart)); } }
        [XafDisplayName("ChargeAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal ChargeAmountDocumentLevelPart { get { return _ChargeAmountDocumentLevelPart; } set { SetPropertyValue(nameof(ChargeAmountDocumentLevelPart), ref _ChargeAmountDocumentLevelPart, value); if (!IsLoading && !IsSaving) UpdateAmount(nameof(ChargeAmountDocumentLevelPart)); } }
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal TaxExclusiveAmount
        {
            get
            {
                return _TaxExclusiveAmount;
            }
            set
            {
                SetPropertyValue(nameof(TaxExclusiveAmount), ref _TaxExclusiveAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Every change, whether typed or computed, asks the owning invoice to
                    // recompute its tax exclusive total; a line with no invoice skips this step.
                    if (IntrastatInvoice != null)
                        IntrastatInvoice.UpdateTaxExclusiveAmount(true);
                }
            }
        }
        /// <summary>
        /// Length is capped at 512, and an empty description gives a save warning, not an error.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [RuleRequiredField("RI003", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue(nameof(Description), ref _Description, value);
            }
        }
        /// <summary>
        /// Required on save only when the owning invoice's destination country has a2Code 'HR'; for
        /// other destinations it may stay empty.
        /// </summary>
        [XafDisplayName("Country of origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [RuleRequiredField("RI004", DefaultContexts.Save, TargetCriteria = "IntrastatInvoice.DestinationCountry.a2Code = 'HR'")]
        public Country CountryOfOrigin
        {
            get
            {
                return _CountryOfOrigin;
            }
            set
            {
                SetPropertyValue(nameof(CountryOfOrigin), ref _CountryOfOrigin, value);
            }
        }
        [XafDisplayName("Netto weight")]
        [ToolTip("Mass of goods (in kg) without any packaging")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public Double NetWeight
        {
            get
            {
                return _NetWeight;
            }
            set
            {
                SetPropertyValue(nameof(NetWeight), ref _NetWeight, value);
                // A typed weight rederives the per-unit rate as weight over quantity, or 0 when
                // there is no quantity; 10 kg over 4 units gives 2.5. Any non-zero weight clears
                // NetWeightIsCalculated, so it stops showing grey, and a zero weight turns the
                // flag back on.
                if (!IsLoading && !IsSaving)
                {
                    NetWeightFactorRate = InvoicedQuantity != 0 ? NetWeight / InvoicedQuantity : 0;
                    NetWeightIsCalculated = value == 0;
                }
            }
        }
        /// <summary>
        /// Hidden flag, read by the NetWeightIsCalculated appearance rule and set by
        /// AfterConstruction, the NetWeight setter and SetCalculatedNetWeight.
        /// </summary>
        [XafDisplayName("Is calculated")]
        [ToolTip("Mass of goods for this item are calculated from total value.")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public Boolean NetWeightIsCalculated { get { return _NetWeightIsCalculated; } set { SetPropertyValue(nameof(NetWeightIsCalculated), ref _NetWeightIsCalculated, value); } }
        /// <summary>
        /// Not editable in views; it is copied from the catalogue item or derived by the NetWeight
        /// setter.
        /// </summary>
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        public Double NetWeightFactorRate
        {
            get
            {
                return _NetWeightFactorRate;
            }
            set
            {
                SetPropertyValue(nameof(NetWeightFactorRate), ref _NetWeightFactorRate, value);
            }
        }
        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        public Double QuantityInSU
        {
            get
            {
                return _QuantityInSU;
            }
            set
            {
                SetPropertyValue(nameof(QuantityInSU), ref _QuantityInSU, value);
                // Editing the supplementary quantity rederives its per-unit rate: 8 over 4
                // invoiced units gives 2, and a quantity of 0 gives a rate of 0.
                if (!IsLoading && !IsSaving)
                {
                    SupplementaryUnitFactorRate = InvoicedQuantity != 0 ? QuantityInSU / InvoicedQuantity : 0;
                }
            }
        }
        /// <summary>
        /// Filled from the commodity's suc; InvoicedQuantity computes QuantityInSU only while this
        /// is set.
        /// </summary>
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public UnitsOfMeasure SUMeasureCode
        {
            get
            {
                return _SUMeasureCode;
            }
            set
            {
                SetPropertyValue(nameof(SUMeasureCode), ref _SUMeasureCode, value);
            }
        }
        /// <summary>
        /// Not editable in views; it is copied from the catalogue item or derived by the
        /// QuantityInSU setter.
        /// </summary>
        [XafDisplayName("SU measure/1")]
        [ToolTip("Quantity in supplementary unit for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        public Double SupplementaryUnitFactorRate
        {
            get
            {
                return _SupplementaryUnitFactorRate;
            }
            set
            {
                SetPropertyValue(nameof(SupplementaryUnitFactorRate), ref _SupplementaryUnitFactorRate, value);
            }
        }

        [XafDisplayName("Domestic expense")]
        [ToolTip("Amount of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal ExpenseDomesticAmount
        {
            get { return _ExpenseDomesticAmount; }
            set
            {
                SetPropertyValue(nameof(ExpenseDomesticAmount), ref _ExpenseDomesticAmount, value);
                // A zero amount marks the domestic expense as calculated again, and any non-zero
                // entry marks it as typed, which changes how it is shown.
                if (!IsLoading && !IsSaving)
                {
                    ExpenseDomesticIsCalculated = value == 0;
                }
            }
        }
        [XafDisplayName("Domestic expense currency")]
        [ToolTip("Currency of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        public Currency ExpenseDomesticCurrency { get { return _ExpenseDomesticCurrency; } set { SetPropertyValue(nameof(ExpenseDomesticCurrency), ref _ExpenseDomesticCurrency, value); } }
        [XafDisplayName("Is calculated")]
        [ToolTip("Amount of expenses made in domestic country for this item are calculated from total value.")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        public Boolean ExpenseDomesticIsCalculated { get { return _ExpenseDomesticIsCalculated; } set { SetPropertyValue(nameof(ExpenseDomesticIsCalculated), ref _ExpenseDomesticIsCalculated, value); } }
        [XafDisplayName("Foreign expense")]
        [ToolTip("Amount of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public Decimal ExpenseForeignAmount
        {
            get { return _ExpenseForeignAmount; }
            set
            {
                SetPropertyValue(nameof(ExpenseForeignAmount), ref _ExpenseForeignAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // The foreign expense follows the same rule: zero sets the flag and non-zero
                    // clears it.
                    ExpenseForeignIsCalculated = value == 0;
                }
            }
        }
        [XafDisplayName("Foreign expense currency")]
        [ToolTip("Currency of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Currency ExpenseForeignCurrency { get { return _ExpenseForeignCurrency; } set { SetPropertyValue(nameof(ExpenseForeignCurrency), ref _ExpenseForeignCurrency, value); } }
        [XafDisplayName("Is calculated")]
        [ToolTip("Amount of expenses made in foreign country for this item are calculated from total value.")]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Boolean ExpenseForeignIsCalculated { get { return _ExpenseForeignIsCalculated; } set { SetPropertyValue(nameof(ExpenseForeignIsCalculated), ref _ExpenseForeignIsCalculated, value); } }
        /// <summary>
        /// The amount is set first and the flag forced afterwards, because the amount setter clears
        /// the flag for any non-zero value. Swapping the steps would leave a computed amount marked
        /// as typed; for example, 12.50 first sets the flag false, then true.
        /// </summary>
        public void SetCalculatedExpenseForeign(decimal expense)
        {
            ExpenseForeignAmount = expense; ExpenseForeignIsCalculated = true;
        }
        /// <summary>
        /// Uses the same order for the weight; the NetWeight setter also rederives
        /// NetWeightFactorRate, so 3 kg over 2 units leaves a rate of 1.5.
        /// </summary>
        public void SetCalculatedNetWeight(Double netWeight)
        {
            NetWeight = netWeight; NetWeightIsCalculated = true;
        }
        /// <summary>
        /// The domestic counterpart of SetCalculatedExpenseForeign, with the same order of steps.
        /// </summary>
        public void SetCalculatedExpenseDomestic(decimal expense)
        {
            ExpenseDomesticAmount = expense; ExpenseDomesticIsCalculated = true;
        }
        /// <summary>
        /// Reference side of the association named "C-C" with IntrastatInvoice.
        /// </summary>
        [Association("C-C")]
        public IntrastatInvoice IntrastatInvoice
        {
            get
            {
                return _IntrastatInvoice;
            }
            set
            {
                var oldValue = _IntrastatInvoice;
                SetPropertyValue(nameof(IntrastatInvoice), ref _IntrastatInvoice, value);
                // Runs only when the owner really changes. Because old and new differ, at least
                // one of them is non-null, so the fallback below never yields null. Item count and
                // line extension total are recomputed on the old invoice, or on the new one when
                // the item had none; for a move between two invoices, only the old one is
                // recomputed here.
                if (!IsLoading && !IsSaving && oldValue != _IntrastatInvoice)
                {
                    oldValue = oldValue ?? _IntrastatInvoice;
                    oldValue.UpdateItemsCount(true);
                    oldValue.UpdateLineExtensionAmount(true);
                }
            }
        }
    }
}
