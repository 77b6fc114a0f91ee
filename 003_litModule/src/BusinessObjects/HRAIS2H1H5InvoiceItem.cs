/*
 * Holds one invoice line stored through an XPO session: the goods, customs codes, quantities,
 * masses and money amounts of one item. Picking a catalogue item fills the commodity code,
 * description, per-unit rates, a quantity of 1, the measure and the origin. The quantity then
 * drives net mass and the quantity in supplementary units through those rates, and editing a mass
 * or SU quantity works the rate back out. Amounts flow from InvoicedAmount, ChargeAmount and
 * AllowanceAmount into LineExtensionAmount and then TaxExclusiveAmount, and each step pushes a
 * refresh to the parent Invoice. Preference and CountryOfOrigin fall back to the linked
 * GoodsShipmentItem. Every cascade is skipped while the object is loading or saving.
 */
namespace lit.Module.BusinessObjects {
    using System;
    using System.Linq;
    using System.ComponentModel;
    using DevExpress.Xpo;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Security;

    /// <summary>
    /// Hidden from navigation and edited inline in the invoice's item list, with new rows added at
    /// the bottom. The two appearance rules grey out a mass while its Fixed flag is false, so a
    /// mass that nobody typed in is shown in grey.
    /// </summary>
    [NavigationItem(false), DefaultProperty("Nr"), XafDisplayName("Items"), DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [Appearance("GrossMassIsDivided", AppearanceItemType = "ViewItem", TargetItems = "GrossMass", Context="ListView,DetailView", Criteria = "Not GrossMassIsFixed", Priority = 1, FontColor = "Gray")]
    [Appearance("NetMassIsDivided", AppearanceItemType = "ViewItem", TargetItems = "NetMass", Context="ListView,DetailView", Criteria = "Not NetMassIsFixed", Priority = 1, FontColor = "Gray")]
    public class HRAIS2H1H5InvoiceItem : BaseObject {
        /// <summary>
        /// The session passed in owns this object and is also used to look up the supplementary
        /// unit record in the CommodityCode setter.
        /// </summary>
        public HRAIS2H1H5InvoiceItem(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Read-only in the UI. The Invoice setter assigns it straight to this field, so no change
        /// notification is raised for it.
        /// </summary>
        private int _Nr;
        [XafDisplayName("No."), ToolTip("Item number")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("AllowEdit", "False")]
        public int Nr {
            get { return _Nr; }
            set { SetPropertyValue("Nr", ref _Nr, value); }
        }

        private GoodsCatalogueItem _CatalogueCode;
        /// <summary>
        /// The lookup offers only the catalogue lines of the invoice's goods catalogue.
        /// ImmediatePostData makes the UI post the value at once, so the cascaded fields show up
        /// right away.
        /// </summary>
        [XafDisplayName("Catalogue code"), ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [ImmediatePostData(), DataSourceProperty("Invoice.GoodsCatalogue.CatalogueLine")]
        public GoodsCatalogueItem CatalogueCode {
            get {
                return _CatalogueCode;
            }
            set {
                SetPropertyValue<GoodsCatalogueItem>("CatalogueCode", ref _CatalogueCode, value);
                // The cascade runs only on user edits. Loading a saved item or saving it keeps the
                // stored values.
                if (!IsLoading && !IsSaving) {
                    // Setting CommodityCode runs its own setter, which fills SUMeasureCode and
                    // suc. This has to happen before InvoicedQuantity below, because that setter
                    // gives QuantityInSU a value only when SUMeasureCode is set.
                    CommodityCode = value != null ? value.CommodityCode : null;
                    Description = (value != null ? value.Name : string.Empty);
                    // Both rates are set before InvoicedQuantity, so its setter uses the new
                    // rates. For example, with a net weight rate of 0.5 and an SU rate of 2,
                    // quantity 1 gives NetMass 0.5 and QuantityInSU 2.
                    NetMassFactorRate = value != null ? value.NetWeightFactorRate : 0;
                    SupplementaryUnitFactorRate = value != null ? value.SupplementaryUnitFactorRate : 0;
                    // When the catalogue item is cleared, the quantity becomes 0 but CatalogueCode
                    // is already null. The InvoicedQuantity setter then skips its mass
                    // recalculation, so NetMass and QuantityInSU keep their old values.
                    InvoicedQuantity = value != null ? 1 : 0;
                    InvoicedMeasure = value != null ? value.OrderableUnit : null;
                    CountryOfOrigin = value != null ? value.OriginCountry : null;
                }
            }
        }

        /// <summary>
        /// ImmediatePostData posts a new code at once, so the supplementary unit fields it fills
        /// show up right away.
        /// </summary>
        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("Commodity Code"), ToolTip("8-digit commodity code according to the Combined Nomenclature or 10-digit commodity code according to the Integrated Tariff of the European Union (TARIC) nomenclature")]
        [ImmediatePostData]
        public TARICGoodsNomenclature CommodityCode {
            get {
                return _CommodityCode;
            }
            set {
                SetPropertyValue("CommodityCode", ref _CommodityCode, value);
                // The cascade runs only for a non-null code. Clearing the commodity code leaves
                // SUMeasureCode and suc as they were.
                if (!IsLoading && !IsSaving && value != null) {
                    SUMeasureCode = value != null ? value.SUMeasureCode : null;
                    // The key of suc comes from the nomenclature's suc value through the session.
                    // When that value is empty or whitespace, the current suc is kept.
                    if (!string.IsNullOrWhiteSpace(value.suc))
                        suc = (RDMeasurementUnitAndQualifier)Session.GetObjectByKey(typeof(RDMeasurementUnitAndQualifier), value.suc);
                }
            }
        }

        /// <summary>
        /// First of two TARIC additional code slots. Both are plain references with no cascade,
        /// shown only in the detail view.
        /// </summary>
        private TARICAdditionalCode _TARICAddCode1;
        [XafDisplayName("Code"), ToolTip("TARIC additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode1 {
            get {
                return _TARICAddCode1;
            }
            set {
                SetPropertyValue<TARICAdditionalCode>("TARICAddCode1", ref _TARICAddCode1, value);
            }
        }

        private TARICAdditionalCode _TARICAddCode2;
        [XafDisplayName("Code"), ToolTip("TARIC additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode2 {
            get {
                return _TARICAddCode2;
            }
            set {
                SetPropertyValue<TARICAdditionalCode>("TARICAddCode2", ref _TARICAddCode2, value);
            }
        }

        /// <summary>
        /// First of two national additional code slots. Like the TARIC slots, they are plain
        /// references shown only in the detail view.
        /// </summary>
        private RDNationalAdditionalCode _NatAddCode1;
        [XafDisplayName("Code"), ToolTip("National additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode1 {
            get {
                return _NatAddCode1;
            }
            set {
                SetPropertyValue<RDNationalAdditionalCode>("NatAddCode1", ref _NatAddCode1, value);
            }
        }

        private RDNationalAdditionalCode _NatAddCode2;
        [XafDisplayName("Code"), ToolTip("National additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode2 {
            get {
                return _NatAddCode2;
            }
            set {
                SetPropertyValue<RDNationalAdditionalCode>("NatAddCode2", ref _NatAddCode2, value);
            }
        }

        /// <summary>
        /// Size(4) limits the stored column to four characters.
        /// </summary>
        private string _MeursingCode;
        [XafDisplayName("MeursingCode"), ToolTip("Meursing code")]
        [Size(4)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string MeursingCode {
            get {
                return _MeursingCode;
            }
            set {
                SetPropertyValue("MeursingCode", ref _MeursingCode, value);
            }
        }

        /// <summary>
        /// Size(6) limits the stored column to six characters.
        /// </summary>
        private string _QuotaOrderNumber;
        [XafDisplayName("Quota"), ToolTip("Quota order number")]
        [Size(6)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string QuotaOrderNumber {
            get {
                return _QuotaOrderNumber;
            }
            set {
                SetPropertyValue("QuotaOrderNumber", ref _QuotaOrderNumber, value);
            }
        }

        /// <summary>
        /// Stored as float, so the masses and rates derived from it carry float precision.
        /// </summary>
        private float _InvoicedQuantity;
        [XafDisplayName("Invoiced quantity"), ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public float InvoicedQuantity {
            get {
                return _InvoicedQuantity;
            }
            set {
                SetPropertyValue<float>("InvoicedQuantity", ref _InvoicedQuantity, value);
                // Quantity changes recalculate masses only while a catalogue item is chosen.
                // Without one, NetMass and QuantityInSU stay as typed.
                if (!IsLoading && !IsSaving && CatalogueCode != null) {
                    // The rates are copied first because assigning NetMass and QuantityInSU runs
                    // their setters, which divide by the quantity and overwrite both rates.
                    var netMassRate = NetMassFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    // For example, quantity 4 with rate 2.5 gives NetMass 10. The NetMass setter
                    // then computes 10/4 = 2.5 and sets NetMassIsFixed to true. With quantity 0,
                    // NetMass becomes 0, the setter sets the rate to 0 and the Fixed flag to
                    // false, and the restore below brings 2.5 back.
                    NetMass = value * NetMassFactorRate;
                    // Without a supplementary unit measure, the quantity in supplementary units is
                    // forced to 0.
                    QuantityInSU = SUMeasureCode != null ? value * SupplementaryUnitFactorRate : 0;
                    // The per-unit rates are kept as they were, so a zero quantity does not
                    // clear them.
                    NetMassFactorRate = netMassRate;
                    SupplementaryUnitFactorRate = suRate;
                }
            }
        }

        /// <summary>
        /// Filled from the catalogue item's orderable unit. No code in this class reads it.
        /// </summary>
        private UnitsOfMeasure _InvoicedMeasure;
        [XafDisplayName("Invoiced measure"), ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure {
            get {
                return _InvoicedMeasure;
            }
            set {
                SetPropertyValue<UnitsOfMeasure>("InvoicedMeasure", ref _InvoicedMeasure, value);
            }
        }

        private decimal _InvoicedAmount;
        /// <summary>
        /// The rule raises only a warning when the amount is zero or negative, so saving is not
        /// blocked.
        /// </summary>
        [XafDisplayName("Invoiced amount"), ToolTip("Invoiced quantity * Unit Gross Price")]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public decimal InvoicedAmount {
            get {
                return _InvoicedAmount;
            }
            set {
                SetPropertyValue("InvoicedAmount", ref _InvoicedAmount, value);
                // Any change recomputes the line total, which in turn updates the tax-exclusive
                // amount and the invoice totals.
                if (!IsLoading && !IsSaving)                    
                    UpdateLineExtensionAmount();
            }
        }

        private decimal _AllowanceAmount;
        [XafDisplayName("Allowance Amount"), ToolTip("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal AllowanceAmount {
            get {
                return _AllowanceAmount;
            }
            set {
                // Changes go into LineExtensionAmount with a minus sign.
                SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                    UpdateLineExtensionAmount();
            }
        }

        private decimal _ChargeAmount;
        [XafDisplayName("Charge Amount"), ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeAmount {
            get {
                return _ChargeAmount;
            }
            set {
                // Changes go into LineExtensionAmount with a plus sign.
                SetPropertyValue("ChargeAmount", ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                    UpdateLineExtensionAmount();
            }
        }

        /// <summary>
        /// Called from the setters of all three inputs. For example, 100 invoiced + 5 charge − 10
        /// allowance gives 95. Assigning the property runs its setter, so the invoice total and
        /// TaxExclusiveAmount follow.
        /// </summary>
        private void UpdateLineExtensionAmount() {
            LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
        }
        
        private decimal _LineExtensionAmount;
        [XafDisplayName("LineExtensionAmount"), ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal LineExtensionAmount {
            get {
                return _LineExtensionAmount;
            }
            set {
                // The parent invoice refreshes its line total first. After that, this line's
                // TaxExclusiveAmount is recomputed, and that in turn asks the invoice to refresh
                // its tax-exclusive total.
                SetPropertyValue("LineExtensionAmount", ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving) {
                    if (Invoice != null)
                        Invoice.UpdateLineExtensionAmount(true);
                    UpdateTaxExclusiveAmount();
                }
            }
        }

        private decimal _AllowanceAmountDocumentLevelPart;
        /// <summary>
        /// An allowance share that comes from the document level. It is subtracted in
        /// UpdateTaxExclusiveAmount.
        /// </summary>
        [XafDisplayName("AllowanceAmountDocumentLevelPart"), ToolTip("Part of allowance amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal AllowanceAmountDocumentLevelPart {
            get {
                return _AllowanceAmountDocumentLevelPart;
            }
            set {
                SetPropertyValue("AllowanceAmountDocumentLevelPart", ref _AllowanceAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }

        private decimal _ChargeAmountDocumentLevelPart;
        /// <summary>
        /// A document-level charge share that is added in UpdateTaxExclusiveAmount.
        /// </summary>
        [XafDisplayName("ChargeAmountDocumentLevelPart"), ToolTip("Part of charge amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeAmountDocumentLevelPart {
            get {
                return _ChargeAmountDocumentLevelPart;
            }
            set {
                SetPropertyValue("ChargeAmountDocumentLevelPart", ref _ChargeAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }

        private decimal _ChargeByNettMassAmountDocumentLevelPart;
        /// <summary>
        /// A second document-level charge share that is also added in UpdateTaxExclusiveAmount,
        /// kept apart from the one split by amount.
        /// </summary>
        [XafDisplayName("ChargeByNettMassAmountDocumentLevelPart"), ToolTip("Part of charge amount defined at document level, according to line netto mass.")]        
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeByNettMassAmountDocumentLevelPart {
            get {
                return _ChargeByNettMassAmountDocumentLevelPart;
            }
            set {
                SetPropertyValue("ChargeByNettMassAmountDocumentLevelPart", ref _ChargeByNettMassAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }

        /// <summary>
        /// For example, line total 95 + charge share 3 + mass charge share 2 − allowance share 4
        /// gives 96. It is called from the LineExtensionAmount setter and from each of the three
        /// document-level part setters.
        /// </summary>
        private void UpdateTaxExclusiveAmount() {
            TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart + ChargeByNettMassAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
        }

        private decimal _TaxExclusiveAmount;
        [XafDisplayName("Tax Exclusive Amount"), ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal TaxExclusiveAmount {
            get {
                return _TaxExclusiveAmount;
            }
            set {
                // When the line total changes, the invoice gets two refresh calls in a row: one
                // for line extension and then this one for tax exclusive.
                SetPropertyValue("TaxExclusiveAmount", ref _TaxExclusiveAmount, value);
                if (!IsLoading && !IsSaving && Invoice != null)
                    Invoice.UpdateTaxExclusiveAmount(true);
            }
        }

        private string _Description;
        [XafDisplayName("Description"), ToolTip("Description")]
        [DetailViewLayout(LayoutColumnPosition.Left), RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public string Description {
            get {
                return _Description;
            }
            set {
                SetPropertyValue("Description", ref _Description, value);
            }
        }

        /// <summary>
        /// These two flags exist only for the appearance rules on Preference. They are worked out
        /// each time the getter runs, so they reflect the last read.
        /// </summary>
        private bool _PreferenceIsPropagated;
        private bool _PreferenceIsDifferent;
        private RDPreference _Preference;
        [XafDisplayName("Preference"), ToolTip("Preference")]
        [Appearance("PreferenceIsDifferentOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_PreferenceIsDifferent", Context = "Any", BackColor = "Red", Priority = 1)]
        [Appearance("PreferenceIsDefinedOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_PreferenceIsPropagated", Context = "Any", BackColor = "LightYellow", Priority = 2)]
        public RDPreference Preference {
            get {
                // Propagated means the item has no value of its own and the linked goods shipment
                // item supplies one. The LightYellow rule then marks the field as inherited.
                _PreferenceIsPropagated = _Preference == null && GoodsShipmentItem != null && GoodsShipmentItem.Preference != null;
                // This is true whenever a shipment item is linked and its value differs from the
                // stored one. That includes the case where this item's own value is null and the
                // shipment item has one, so both flags can be true at once.
                _PreferenceIsDifferent = GoodsShipmentItem != null && _Preference != GoodsShipmentItem.Preference;
                // While loading or saving, only the stored value is returned, so the inherited
                // value is never written back. Otherwise the stored value wins, and the shipment
                // item's value is used only when the stored one is null. For example, stored null
                // with shipment preference X reads as X.
                return IsLoading || IsSaving ? _Preference : _Preference ?? GoodsShipmentItem?.Preference ?? _Preference;
            }
            set {
                SetPropertyValue<RDPreference>("Preference", ref _Preference, value);
            }
        }

        /// <summary>
        /// These two flags work like the Preference flags and drive the Red and LightYellow
        /// appearance rules on CountryOfOrigin.
        /// </summary>
        private bool _CountryOfOriginIsPropagated;
        private bool _CountryOfOriginIsDifferent;
        private Country _CountryOfOrigin;
        [XafDisplayName("Country of origin"), ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [Appearance("CountryOfOriginIsDifferentOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsDifferent", Context = "Any", BackColor = "Red", Priority = 1)]
        [Appearance("CountryOfOriginIsDefinedOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsPropagated", Context = "Any", BackColor = "LightYellow", Priority = 2)]
        public Country CountryOfOrigin {
            get {
                _CountryOfOriginIsPropagated = _CountryOfOrigin == null && GoodsShipmentItem != null && GoodsShipmentItem.CountryOfOrigin != null;
                _CountryOfOriginIsDifferent = GoodsShipmentItem != null && _CountryOfOrigin != GoodsShipmentItem.CountryOfOrigin;
                // The stored value is returned during load and save. Otherwise a null stored
                // country falls back to the shipment item's country, so the shown value can differ
                // from what gets persisted.
                return IsLoading || IsSaving ? _CountryOfOrigin : _CountryOfOrigin ?? GoodsShipmentItem?.CountryOfOrigin ?? _CountryOfOrigin;
            }
            set {
                SetPropertyValue<Country>("CountryOfOrigin", ref _CountryOfOrigin, value);
            }
        }

        private Country _CountryOfPreferentialOrigin;
        [XafDisplayName("Country of preferential  origin"), ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        public Country CountryOfPreferentialOrigin {
            get {
                return _CountryOfPreferentialOrigin;
            }
            set {
                SetPropertyValue<Country>("CountryOfPreferentialOrigin", ref _CountryOfPreferentialOrigin, value);
            }
        }

        private float _GrossMass;
        [XafDisplayName("GrossMass"), ToolTip("Gross Mass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), ModelDefault("DisplayFormat", "n3"), ModelDefault("EditMask", "n3")]
        public float GrossMass {
            get {
                return _GrossMass;
            }
            set {
                SetPropertyValue<float>("GrossMass", ref _GrossMass, value);
                if (!IsLoading && !IsSaving) {
                    if (CatalogueCode != null) {
                        // With a catalogue item, the per-unit gross rate is worked back from the
                        // entered mass. For example, 12 over quantity 4 gives 3, and quantity 0
                        // gives 0 instead of a division by zero.
                        GrossMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                    }
                    // A nonzero mass counts as fixed, and entering 0 clears the flag, so the gray
                    // appearance rule applies again.
                    GrossMassIsFixed = value != 0;
                }
            }
        }

        private bool _GrossMassIsFixed;
        [XafDisplayName("Fixed"), ToolTip("Gross mass has fixed quantity.")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool GrossMassIsFixed {
            get {
                return _GrossMassIsFixed;
            }
            set {
                SetPropertyValue("GrossMassIsFixed", ref _GrossMassIsFixed, value);
            }
        }

        private float _NetMass;
        [XafDisplayName("NetMass"), ToolTip("Netto Mass")]
        public float NetMass {
            get {
                return _NetMass;
            }
            set {
                SetPropertyValue<float>("NetMass", ref _NetMass, value);
                if (!IsLoading && !IsSaving) {
                    if (CatalogueCode != null) {
                        // Same back-calculation as for gross mass: the entered net mass divided by
                        // the quantity. For example, 10 over 4 gives 2.5.
                        NetMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                    }
                    // A value computed from the quantity that comes out nonzero also marks the
                    // mass as fixed, not just a value the user types in.
                    NetMassIsFixed = value != 0;
                }
            }
        }

        private bool _NetMassIsFixed;
        [XafDisplayName("Fixed"), ToolTip("Net mass has fixed quantity.")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool NetMassIsFixed {
            get {
                return _NetMassIsFixed;
            }
            set {
                SetPropertyValue("NetMassIsFixed", ref _NetMassIsFixed, value);
            }
        }

        private float _NetMassFactorRate;
        [XafDisplayName("NetWeight/1"), ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float NetMassFactorRate {
            get {
                return _NetMassFactorRate;
            }
            set {
                SetPropertyValue<float>("NetMassFactorRate", ref _NetMassFactorRate, value);
            }
        }

        private float _GrossMassFactorRate;
        [XafDisplayName("NetWeight/1"), ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float GrossMassFactorRate {
            get {
                return _GrossMassFactorRate;
            }
            set {
                SetPropertyValue<float>("GrossMassFactorRate", ref _GrossMassFactorRate, value);
            }
        }

        private double _QuantityInSU;
        [XafDisplayName("Quantity in SU"), ToolTip("Quantity in supplementary units, to three decimal places")]
        public double QuantityInSU {
            get {
                return _QuantityInSU;
            }
            set {
                SetPropertyValue("QuantityInSU", ref _QuantityInSU, value);
                if (!IsLoading && !IsSaving) {
                    // Unlike the mass setters, this runs even without a catalogue item. For
                    // example, 6 SU over quantity 4 gives a rate of 1.5, and quantity 0 gives 0.
                    // The double result is narrowed to float.
                    SupplementaryUnitFactorRate = (float)(InvoicedQuantity != 0 ? QuantityInSU / InvoicedQuantity : 0);
                }
            }
        }

        private UnitsOfMeasure _SUMeasureCode;
        [XafDisplayName("SU measure"), ToolTip("Supplementary unit measure")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public UnitsOfMeasure SUMeasureCode {
            get {
                return _SUMeasureCode;
            }
            set {
                SetPropertyValue<UnitsOfMeasure>("SUMeasureCode", ref _SUMeasureCode, value);
            }
        }

        private RDMeasurementUnitAndQualifier _suc;
        [XafDisplayName("SU measure"), ToolTip("Supplementary unit measure")]
        public RDMeasurementUnitAndQualifier suc {
            get {
                return _suc;
            }
            set {
                SetPropertyValue("suc", ref _suc, value);
            }
        }

        private float _SupplementaryUnitFactorRate;
        [XafDisplayName("SU measure/1"), ToolTip("Quantity in supplementary unit for 1 invoiced unit")]        
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float SupplementaryUnitFactorRate {
            get {
                return _SupplementaryUnitFactorRate;
            }
            set {
                SetPropertyValue("SupplementaryUnitFactorRate", ref _SupplementaryUnitFactorRate, value);
            }
        }

        private bool _OwnItem;
        [XafDisplayName("Own Item"), ToolTip("This invoice item will have own goods shipment item.")]
        [ModelDefault("AllowEdit", "True")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool OwnItem {
            get {
                return _OwnItem;
            }
            set {
                // SetPropertyValue returns true only when the value actually changed. Switching
                // the flag either way then removes the link to any goods shipment item.
                if (SetPropertyValue("OwnItem", ref _OwnItem, value) && !IsLoading && !IsSaving) {
                    GoodsShipmentItem = null;
                }
            }
        }

        private HRAIS2H1H5Invoice _Invoice;
        [Association("HRAIS2H1H5Invoice-HRAIS2H1H5InvoiceItem"), VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public HRAIS2H1H5Invoice Invoice {
            get {
                return _Invoice;
            }
            set {
                // The previous invoice is kept so both it and the new one can be refreshed after
                // the change.
                var invoice = _Invoice;
                SetPropertyValue("Invoice", ref _Invoice, value);

                // Runs only when the invoice really changed, and not during load or save.
                if (!IsLoading && !IsSaving && invoice != _Invoice) {

                    if (!IsDeleted && Invoice != null) {
                        // Numbers the item from the new invoice's line count plus one. It writes
                        // the field directly, so no change event for Nr is raised. Deleted items
                        // keep their number.
                        _Nr = Invoice.InvoiceLine.Count() + 1;
                    }

                    // The invoice the item left recounts its items and recomputes its line total,
                    // so this line's amount drops out.
                    if (invoice != null) {
                        invoice.UpdateItemsCount(true);
                        invoice.UpdateLineExtensionAmount(true);
                    }
                    // The invoice the item joined recounts and recomputes, so this line's amount
                    // is now included.
                    if (_Invoice != null) {
                        _Invoice.UpdateItemsCount(true);
                        _Invoice.UpdateLineExtensionAmount(true);
                    }
                }
            }
        }

        private HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        /// <summary>
        /// NonCloneable stops a cloned invoice item from copying this link. It is read-only in the
        /// UI, and OwnItem clears it when toggled.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem-HRAIS2H1H5InvoiceItem"), NonCloneable]
        [ModelDefault("AllowEdit", "False")]
        public HRAIS2H1H5GoodsShipmentItem GoodsShipmentItem {
            get {
                return _GoodsShipmentItem;
            }
            set {
                // Preference and CountryOfOrigin read through this link for their fallback values
                // and highlight flags, so changing it can change what they show.
                SetPropertyValue("GoodsShipmentItem", ref _GoodsShipmentItem, value);
            }
        }
    }
}
