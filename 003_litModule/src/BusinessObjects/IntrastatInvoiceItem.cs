/*
 * Persistent XPO line of an Intrastat invoice whose setters keep dependent values in step while
 * the user edits it, and skip all recalculation while the object is loading or saving. Picking a
 * catalogue item fills the commodity code, description, per-unit rates, a quantity of 1, the
 * measure and the origin, and the commodity code in turn fills the CN8 code and the SU measure.
 * The quantity drives net weight and SU quantity through per-unit rates, and editing the weight or
 * SU quantity derives those rates again. Line amounts cascade from invoiced, charge and allowance
 * amounts into the line extension amount and then the tax-exclusive amount, and each step asks the
 * parent invoice to update its totals. Each expense amount carries a flag telling whether it was
 * typed in or set as calculated.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using System.Reflection;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

using DevExpress.CodeParser;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace lit.Module.BusinessObjects 
{
    /// <summary>
    /// Hidden from navigation; the two appearance rules grey the foreign and domestic expense
    /// amounts in list and detail views while the matching IsCalculated flag is true.
    /// </summary>
    [NavigationItem(false)]
    [Appearance("ExpenseForeignIsCalculated", AppearanceItemType = "ViewItem", TargetItems = "ExpenseForeignAmount", Criteria = "ExpenseForeignIsCalculated", Context = "ListView,DetailView", FontColor = "Gray", Priority = 1)]
    [Appearance("ExpenseDomesticIsCalculated", AppearanceItemType = "ViewItem", TargetItems = "ExpenseDomesticAmount", Criteria = "ExpenseDomesticIsCalculated", Context = "ListView,DetailView", FontColor = "Gray", Priority = 1)]
    public class IntrastatInvoiceItem : BaseObject 
    {
        /// <summary>
        /// Backing fields, written through SetPropertyValue in the setters below, except where the
        /// commodity code setter and the SetCalculatedExpense methods assign them directly.
        /// </summary>
        int _Nr;
        GoodsCatalogueItem _CatalogueCode;
        TARICGoodsNomenclature _CommodityCode;
        string _CN8Code;
        float _InvoicedQuantity;
        UnitsOfMeasure _InvoicedMeasure;
        decimal _InvoicedAmount;
        decimal _AllowanceAmount;
        decimal _ChargeAmount;
        decimal _LineExtensionAmount;
        decimal _AllowanceAmountDocumentLevelPart;
        decimal _ChargeAmountDocumentLevelPart;
        decimal _TaxExclusiveAmount;
        string _Description;
        Country _CountryOfOrigin;
        float _NetWeight;
        /// <summary>
        /// The two factor rates are per-invoiced-unit ratios, net weight per unit and supplementary
        /// units per unit; they cannot be edited in the UI and are kept in step by the quantity,
        /// net weight and SU quantity setters.
        /// </summary>
        float _NetWeightFactorRate;
        float _QuantityInSU;
        UnitsOfMeasure _SUMeasureCode;
        float _SupplementaryUnitFactorRate;
        decimal _ExpenseDomesticAmount;
        Currency _ExpenseDomesticCurrency;
        bool _ExpenseDomesticIsCalculated;
        decimal _ExpenseForeignAmount;
        Currency _ExpenseForeignCurrency;
        bool _ExpenseForeignIsCalculated;
        IntrastatInvoice _IntrastatInvoice;

        public IntrastatInvoiceItem(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// New items start with both expense flags true, so their expense amounts show grey until a
        /// nonzero amount is entered.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            ExpenseDomesticIsCalculated = true;
            ExpenseForeignIsCalculated = true;
        }

        #region I/ Base properties 

        #region Nr - XafDisplayName, int
        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public int Nr
        {
            get { return _Nr; }
            set { SetPropertyValue("Nr", ref _Nr, value); }
        }
        #endregion

        #region CatalogueCode - GoodsCatalogueItem
        [XafDisplayName("Catalogue code")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [ImmediatePostData()]
        [DataSourceProperty("IntrastatInvoice.GoodsCatalogue.CatalogueLine")]
        public GoodsCatalogueItem CatalogueCode
        {
            get { return _CatalogueCode; }
            set
            {
                SetPropertyValue<GoodsCatalogueItem>("CatalogueCode", ref _CatalogueCode, value);
                if (!IsLoading && !IsSaving)
                {
                    // The order matters. The commodity code is set first so that SUMeasureCode is
                    // already filled, and both rates are set before the quantity so the quantity
                    // setter uses the new rates. Example: rates 2.5 and 10 and a commodity with an
                    // SU measure give quantity 1, net weight 2.5 and SU quantity 10. A null
                    // catalogue item resets each of these values to null, empty or zero.
                    CommodityCode = (value != null) ? value.CommodityCode : null;
                    Description = (value != null) ? value.Name : string.Empty;
                    NetWeightFactorRate = (value != null) ? value.NetWeightFactorRate : 0;
                    SupplementaryUnitFactorRate = (value != null) ? value.SupplementaryUnitFactorRate : 0;
                    InvoicedQuantity = (value != null) ? 1 : 0;
                    InvoicedMeasure = (value != null) ? value.OrderableUnit : null;
                    CountryOfOrigin = (value != null) ? value.OriginCountry : null;
                }
            }
        }
        #endregion

        #region CommodityCode - TARICGoodsNomenclature
        [XafDisplayName("Commodity Code")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature or 10-digit commodity code according to the Integrated Tariff of the European Union (TARIC) nomenclature")]
        [ImmediatePostData()]
        [RuleRequiredField("RI005", DefaultContexts.Save)]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set
            {
                SetPropertyValue<TARICGoodsNomenclature>("CommodityCode", ref _CommodityCode, value);
                if (!IsLoading && !IsSaving)
                {
                    // Writes the backing field directly, bypassing the CN8Code setter, and then
                    // raises the change notification below. A null commodity code gives an empty
                    // CN8 code and no SU measure. Changing SUMeasureCode here does not recompute
                    // QuantityInSU; that is derived again only when InvoicedQuantity is set.
                    _CN8Code = (value != null) ? value.goodsNomenclatureCode : string.Empty;
                    SUMeasureCode = (value != null) ? value.SUMeasureCode : null;

                    OnChanged("_CN8Code");
                }
            }
        }
        #endregion


        #region CN8Code - XafDisplayName, string
        /// <summary>
        /// Not editable in the UI; it is filled from the selected commodity code's
        /// goodsNomenclatureCode.
        /// </summary>
        [XafDisplayName("CN8 Code")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature")]
        [ModelDefault("AllowEdit", "False")]
        public string CN8Code
        {
            get { return _CN8Code; }
            set { SetPropertyValue("CN8Code", ref _CN8Code, value); }
        }
        #endregion

        #region InvoicedQuantity - XafDisplayName, float
        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("RI002", DefaultContexts.Save)]
        public float InvoicedQuantity
        {
            get { return _InvoicedQuantity; }
            set {
                SetPropertyValue<float>("InvoicedQuantity", ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    // The rates are captured first because setting NetWeight and QuantityInSU
                    // below makes their setters recompute the rates as amount divided by quantity,
                    // and that yields 0 when the quantity is 0.
                    var netWeightRate = NetWeightFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    // Example: rate 2.5 and quantity 4 give net weight 10, and an SU rate of 10
                    // gives SU quantity 40 when an SU measure is set, otherwise 0.
                    NetWeight = (float)(value * NetWeightFactorRate);
                    QuantityInSU = (SUMeasureCode != null) ? (float)(value * SupplementaryUnitFactorRate) : 0;
                    // The per-unit rates are kept as they were, so a zero quantity does not
                    // clear them.
                    NetWeightFactorRate = netWeightRate;
                    SupplementaryUnitFactorRate = suRate;
                }
            }
        }
        #endregion

        #region InvoicedMeasure - XafDisplayName, UnitOfMeasure
        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get { return _InvoicedMeasure; }
            set { SetPropertyValue<UnitsOfMeasure>("InvoicedMeasure", ref _InvoicedMeasure, value); }
        }
        #endregion

        #region InvoicedAmount - XafDisplayName, decimal
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("RI001", DefaultContexts.Save)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get { return _InvoicedAmount; }
            set {
                SetPropertyValue("InvoicedAmount", ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Each of the three line amounts recomputes LineExtensionAmount as invoiced
                    // plus charge minus allowance, using the current values of all three, so 100 +
                    // 5 - 10 = 95 whatever order they were entered in.
                    LineExtensionAmount = (this.InvoicedAmount + this.ChargeAmount - this.AllowanceAmount);
                }
            }
        }
        #endregion

        #region AllowanceAmount - XafDisplayName, decimal
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowanceAmount
        {
            get { return _AllowanceAmount; }
            set
            {
                SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same formula as in InvoicedAmount.
                    LineExtensionAmount = (this.InvoicedAmount + this.ChargeAmount - this.AllowanceAmount);
                }
            }
        }
        #endregion


        #region ChargeAmount - XafDisplayName, decimal
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeAmount
        {
            get { return _ChargeAmount; }
            set {
                SetPropertyValue("ChargeAmount", ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same formula as in InvoicedAmount.
                    LineExtensionAmount = (this.InvoicedAmount + this.ChargeAmount - this.AllowanceAmount);
                }
            }
        }
        #endregion

        #region LineExtensionAmount - XafDisplayName, decimal
        [XafDisplayName("LineExtensionAmount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal LineExtensionAmount
        {
            get { return _LineExtensionAmount; }
            set {
                SetPropertyValue("LineExtensionAmount", ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // The parent invoice is asked to update its line extension total before this
                    // line's tax-exclusive amount is recomputed; a line with no parent invoice
                    // only updates itself.
                    if(IntrastatInvoice != null)
                    {
                        IntrastatInvoice.UpdateLineExtensionAmount(true);
                    }

                    // Adds this line's share of document-level charges and subtracts its share of
                    // allowances, so 95 + 3 - 8 = 90. Assigning the result runs the
                    // TaxExclusiveAmount setter, which notifies the invoice a second time.
                    TaxExclusiveAmount = this.LineExtensionAmount + this.ChargeAmountDocumentLevelPart - this.AllowanceAmountDocumentLevelPart;
                }
            }
        }
        #endregion


        #region AllowanceAmountDocumentLevelPart - XafDisplayName, decimal
        [XafDisplayName("AllowanceAmountDocumentLevelPart")]
        [ToolTip("Part of allowance amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowanceAmountDocumentLevelPart
        {
            get { return _AllowanceAmountDocumentLevelPart; }
            set {
                SetPropertyValue("AllowanceAmountDocumentLevelPart", ref _AllowanceAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                {
                    // Changing a document-level share recomputes only the tax-exclusive amount and
                    // leaves the line extension amount as it is.
                    TaxExclusiveAmount = this.LineExtensionAmount + this.ChargeAmountDocumentLevelPart - this.AllowanceAmountDocumentLevelPart;
                }
            }
        }
        #endregion

        #region ChargeAmountDocumentLevelPart - XafDisplayName, decimal
        [XafDisplayName("ChargeAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeAmountDocumentLevelPart
        {
            get { return _ChargeAmountDocumentLevelPart; }
            set {
                SetPropertyValue("ChargeAmountDocumentLevelPart", ref _ChargeAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same formula as in LineExtensionAmount and AllowanceAmountDocumentLevelPart.
                    TaxExclusiveAmount = this.LineExtensionAmount + this.ChargeAmountDocumentLevelPart - this.AllowanceAmountDocumentLevelPart;
                }
            }
        }
        #endregion

        #region TaxExclusiveAmount - XafDisplayName, decimal
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal TaxExclusiveAmount
        {
            get { return _TaxExclusiveAmount; }
            set {
                SetPropertyValue("TaxExclusiveAmount", ref _TaxExclusiveAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Tells the parent invoice to update its tax-exclusive total; without a
                    // parent, nothing beyond this line changes.
                    if (IntrastatInvoice != null)
                    {
                        IntrastatInvoice.UpdateTaxExclusiveAmount(true);
                    }
                }
            }
        }
        #endregion


        #region Description - XafDisplayName, string
        /// <summary>
        /// A missing description is reported by rule RI003 as a warning rather than an error, and
        /// the Size attribute sets its length to 512.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("RI003", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        #endregion

        #region CountryOfOrigin - Country
        /// <summary>
        /// Rule RI004 requires the origin country on save only when the parent invoice's
        /// destination country has a2Code 'HR'; for other destinations it may stay empty.
        /// </summary>
        [XafDisplayName("Country of origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [RuleRequiredField("RI004", DefaultContexts.Save, TargetCriteria = "IntrastatInvoice.DestinationCountry.a2Code = 'HR'")]
        public Country CountryOfOrigin
        {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue<Country>("CountryOfOrigin", ref _CountryOfOrigin, value); }
        }
        #endregion

        #region NetWeight - XafDisplayName, float
        [XafDisplayName("Netto weight")]
        [ToolTip("Mass of goods (in kg) without any packaging")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public float NetWeight
        {
            get { return _NetWeight; }
            set { 
                SetPropertyValue("NetWeight", ref _NetWeight, value);
                if (!IsLoading && !IsSaving)
                {
                    // Derives the per-unit weight from the entered total, so 12 kg over 4 units
                    // gives 3. With quantity 0 the rate becomes 0, so a later quantity of 4 sets
                    // net weight to 4 × 0 = 0 and overwrites the entered 12.
                    NetWeightFactorRate = (InvoicedQuantity != 0.0F) ? (float)NetWeight / InvoicedQuantity : 0;
                }
            }
        }
        #endregion

        #region NetWeightFactorRate - XafDisplayName, float
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        public float NetWeightFactorRate
        {
            get { return _NetWeightFactorRate; }
            set { SetPropertyValue("NetWeightFactorRate", ref _NetWeightFactorRate, value); }
        }
        #endregion

        #region QuantityInSU - XafDisplayName, float
        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        public float QuantityInSU
        {
            get { return _QuantityInSU; }
            set {
                SetPropertyValue("QuantityInSU", ref _QuantityInSU, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same derivation for supplementary units: 40 SU over 4 units gives 10 per
                    // unit, and a zero quantity gives 0.
                    SupplementaryUnitFactorRate = (InvoicedQuantity != 0.0F) ? (float)value / InvoicedQuantity : 0;
                }
            }
        }
        #endregion

        #region SUMeasureCode - XafDisplayName, UnitOfMeasure
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public UnitsOfMeasure SUMeasureCode
        {
            // Filled from the commodity code. While it is null, setting the quantity writes
            // QuantityInSU as 0.
            get { return _SUMeasureCode; }
            set { SetPropertyValue<UnitsOfMeasure>("SUMeasureCode", ref _SUMeasureCode, value); }
        }
        #endregion

        #region SupplementaryUnitFactorRate - XafDisplayName, float
        [XafDisplayName("SU measure/1")]
        [ToolTip("Quantity in supplementary unit for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        public float SupplementaryUnitFactorRate
        {
            get { return _SupplementaryUnitFactorRate; }
            set { SetPropertyValue("SupplementaryUnitFactorRate", ref _SupplementaryUnitFactorRate, value); }
        }
        #endregion


        #region ExpenseDomesticAmount - XafDisplayName, decimal
        [XafDisplayName("Domestic expense")]
        [ToolTip("Amount of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseDomesticAmount
        {
            get { return _ExpenseDomesticAmount; }
            set
            {
                SetPropertyValue("ExpenseDomesticAmount", ref _ExpenseDomesticAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // A nonzero amount marks the expense as entered by hand, so the flag is false
                    // and the normal colour is shown; setting the amount back to 0 marks it as
                    // calculated again.
                    ExpenseDomesticIsCalculated = (value != 0) ? false : true;
                }
            }
        }
        #endregion

        #region ExpenseDomesticCurrency - Currency
        [XafDisplayName("Domestic expense currency")]
        [ToolTip("Currency of expenses made in domestic country.")]
        public Currency ExpenseDomesticCurrency
        {
            get { return _ExpenseDomesticCurrency; }
            set { SetPropertyValue<Currency>("ExpenseDomesticCurrency", ref _ExpenseDomesticCurrency, value); }
        }
        #endregion

        #region ExpenseDomesticIsCalculated - XafDisplayName, bool
        [XafDisplayName("Is calculated")]
        [ToolTip("Amount of expenses made in domestic country for this item are calculated from total value.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public bool ExpenseDomesticIsCalculated
        {
            get { return _ExpenseDomesticIsCalculated; }
            set { SetPropertyValue("ExpenseDomesticIsCalculated", ref _ExpenseDomesticIsCalculated, value); }
        }
        #endregion


        #region ExpenseForeignAmount - XafDisplayName, decimal
        [XafDisplayName("Foreign expense")]
        [ToolTip("Amount of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseForeignAmount
        {
            get { return _ExpenseForeignAmount; }
            set
            {
                SetPropertyValue("ExpenseForeignAmount", ref _ExpenseForeignAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same rule as for the domestic expense amount.
                    ExpenseForeignIsCalculated = (value != 0) ? false : true;
                }
            }
        }
        #endregion

        #region ExpenseForeignCurrency - Currency
        [XafDisplayName("Foreign expense currency")]
        [ToolTip("Currency of expenses made in foreign country.")]
        public Currency ExpenseForeignCurrency
        {
            get { return _ExpenseForeignCurrency; }
            set { SetPropertyValue<Currency>("ExpenseForeignCurrency", ref _ExpenseForeignCurrency, value); }
        }
        #endregion

        #region ExpenseForeignIsCalculated - XafDisplayName, bool
        [XafDisplayName("Is calculated")]
        [ToolTip("Amount of expenses made in foreign country for this item are calculated from total value.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public bool ExpenseForeignIsCalculated
        {
            get { return _ExpenseForeignIsCalculated; }
            set { SetPropertyValue("ExpenseForeignIsCalculated", ref _ExpenseForeignIsCalculated, value); }
        }

        /// <summary>
        /// Writes the fields directly and bypasses the setter, so the flag ends up true instead of
        /// being turned false by a nonzero amount, and no change notification is raised from here.
        /// </summary>
        public void SetCalculatedExpenseForeign(decimal expense)
        {
            _ExpenseForeignAmount = expense;
            _ExpenseForeignIsCalculated = true;
        }

        /// <summary>
        /// Domestic counterpart of SetCalculatedExpenseForeign, with the same direct field writes.
        /// </summary>
        public void SetCalculatedExpenseDomestic(decimal expense)
        {
            _ExpenseDomesticAmount = expense;
            _ExpenseDomesticIsCalculated = true;
        }
        #endregion

        #endregion


        #region II/ Relationship properties 
        #region IntrastatInvoice - IntrastatInvoice
        /// <summary>
        /// One side of the association named C-C. Only a real change of parent, outside loading and
        /// saving, triggers the updates below.
        /// </summary>
        [Association("C-C")]
        public IntrastatInvoice IntrastatInvoice
        {
            get { return _IntrastatInvoice; }
            set { 
                IntrastatInvoice lastIntrastatInvoice = _IntrastatInvoice;

                SetPropertyValue("IntrastatInvoice", ref _IntrastatInvoice, value);
                if (!IsLoading && !IsSaving && (lastIntrastatInvoice != _IntrastatInvoice))
                {
                    // The two values differ, so at least one is non-null and this never yields
                    // null. When the item moves from one invoice to another, or leaves one, only
                    // the previous invoice updates its item count and line extension total. The
                    // new invoice is updated only when the item had no parent before.
                    IntrastatInvoice intrastatInvoice = lastIntrastatInvoice ?? _IntrastatInvoice;

                    intrastatInvoice.UpdateItemsCount(true);
                    intrastatInvoice.UpdateLineExtensionAmount(true);
                }
            }
        }
        #endregion
        #endregion

    }
}
