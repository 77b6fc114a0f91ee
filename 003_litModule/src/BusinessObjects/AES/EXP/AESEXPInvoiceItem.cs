/*
 * Models one line of an export invoice as an XPO persistent object and keeps its derived values in
 * step as properties are edited. Choosing a catalogue entry fills in the commodity code,
 * description, per-unit rates, a quantity of one, the measure and the origin country. Quantity
 * changes then drive net mass and supplementary quantity through those rates, while entering a
 * mass or a supplementary quantity directly recomputes the rate. Money fields cascade: invoiced
 * amount, charge and allowance give the line extension amount, which with the document-level parts
 * gives the tax-exclusive amount, and both push totals up to the owning invoice. Every derived
 * update is skipped while the object is loading or saving, so stored values come back exactly as
 * written.
 */
using System;
using System.Linq;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.AES.EXP
{
    #region BusinessObjects
    /// <summary>
    /// The two Appearance rules grey out GrossMass and NetMass while their IsFixed flag is false,
    /// so a mass that was never set by hand or from a quantity reads as not confirmed. The list
    /// view is edited in place, with the new-item row at the bottom.
    /// </summary>
    [NavigationItem(false)]
    [DefaultProperty("Nr")]
    [XafDisplayName("Items")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [Appearance("GrossMassIsDivided", AppearanceItemType = "ViewItem", TargetItems = "GrossMass", Criteria = "Not GrossMassIsFixed", FontColor = "Gray", Priority = 1, Context = "ListView,DetailView")]
    [Appearance("NetMassIsDivided", AppearanceItemType = "ViewItem", TargetItems = "NetMass", Criteria = "Not NetMassIsFixed", FontColor = "Gray", Priority = 1, Context = "ListView,DetailView")]
    public class AESEXPInvoiceItem : BaseObject
    {
        #region AESEXPInvoiceItem
        /// <summary>
        /// XPO needs this session constructor to create and load the object; all state lives in the
        /// backing fields below.
        /// </summary>
        public AESEXPInvoiceItem(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only for a newly created item, not for one read from the database, and no
        /// defaults are set here, so numbers start at zero and references at null until a catalogue
        /// code or the invoice is assigned.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion
        #region [Persistent] SequenceNumber
        /// <summary>
        /// Position of the line within its invoice; the Invoice setter writes the backing field
        /// directly when the line joins an invoice, which bypasses SetPropertyValue and its change
        /// notification.
        /// </summary>
        private int _Nr;
        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public int Nr
        {
            get { return _Nr; }
            set { SetPropertyValue("Nr", ref _Nr, value); }
        }
        #endregion
        #region [Persistent/ImmediatePostData] CatalogueCode
        /// <summary>
        /// Lookup choices come from the catalogue lines of the invoice's goods catalogue, and
        /// ImmediatePostData sends a pick to the object at once so the fields copied from it
        /// refresh in the view.
        /// </summary>
        private GoodsCatalogueItem _CatalogueCode;
        [XafDisplayName("Catalogue code")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [ImmediatePostData()]
        [DataSourceProperty("Invoice.GoodsCatalogue.CatalogueLine")]
        public GoodsCatalogueItem CatalogueCode
        {
            get
            {
                return _CatalogueCode;
            }
            set
            {
                SetPropertyValue("CatalogueCode", ref _CatalogueCode, value);
                // The copying below happens only on user or code edits, never while XPO loads or
                // saves, so reading a stored item does not overwrite its edited values with
                // catalogue data.
                if (!IsLoading && !IsSaving)
                {
                    // Order matters: CommodityCode and the two rates are set before
                    // InvoicedQuantity, because the quantity setter multiplies by those rates and
                    // checks SUMeasureCode, which the CommodityCode setter fills. Clearing the
                    // catalogue code resets every copied field to null, empty or zero.
                    CommodityCode = value != null ? value.CommodityCode : null;
                    Description = value != null ? value.Name : string.Empty;
                    NetMassFactorRate = value != null ? value.NetWeightFactorRate : 0;
                    SupplementaryUnitFactorRate = value != null ? value.SupplementaryUnitFactorRate : 0;
                    // Setting the quantity to 1 computes NetMass as the catalogue net weight rate
                    // rounded to three decimals, and QuantityInSU from the supplementary rate when
                    // the commodity code brought an SU measure.
                    InvoicedQuantity = value != null ? 1 : 0;
                    InvoicedMeasure = value != null ? value.OrderableUnit : null;
                    CountryOfOrigin = value != null ? value.OriginCountry : null;
                }
            }
        }
        #endregion
        #region [NonPersistent] CatalogueCodeTxt
        /// <summary>
        /// Held only in memory; the NonPersistent attribute keeps it out of the database, and
        /// nothing in this class reads or writes it.
        /// </summary>
        private string _CatalogueCodeTxt;
        [XafDisplayName("Catalogue code - text")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [NonPersistent]
        public string CatalogueCodeTxt
        {
            get { return _CatalogueCodeTxt; }
            set
            {
                SetPropertyValue("CatalogueCodeTxt", ref _CatalogueCodeTxt, value);
            }
        }
        #endregion
        #region [Persistent] (TARIC-GoodsNomenclature) CommodityCode
        /// <summary>
        /// ImmediatePostData lets the view show the SU measure fields as soon as a commodity code
        /// is picked.
        /// </summary>
        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("Commodity Code")]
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
                SetPropertyValue("CommodityCode", ref _CommodityCode, value);
                // Both SU fields follow the commodity code: a code brings its SUMeasureCode and a
                // matching measurement unit record, and clearing the code clears both.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        SUMeasureCode = value != null ? value.SUMeasureCode : null;
                        // The commodity code holds the unit as a key string; a blank key gives
                        // null instead of a lookup, otherwise the record with that key is fetched
                        // through the same session.
                        if (!String.IsNullOrWhiteSpace(value.suc))
                            suc = (RDMeasurementUnitAndQualifier)Session.GetObjectByKey(typeof(RDMeasurementUnitAndQualifier), value.suc);
                        else
                            suc = null;
                    }
                    else
                    {
                        SUMeasureCode = null;
                        suc = null;
                    }
                }
            }
        }
        #endregion
        #region (TARIC-AdditionalCode) TARICAddCode1
        /// <summary>
        /// This and the next three additional-code references carry no logic; they are shown only
        /// in the detail view.
        /// </summary>
        private TARICAdditionalCode _TARICAddCode1;
        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode1
        {
            get
            {
                return _TARICAddCode1;
            }
            set
            {
                SetPropertyValue("TARICAddCode1", ref _TARICAddCode1, value);
            }
        }
        #endregion
        #region (TARIC-AdditionalCode) TARICAddCode2
        private TARICAdditionalCode _TARICAddCode2;
        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode2
        {
            get
            {
                return _TARICAddCode2;
            }
            set
            {
                SetPropertyValue("TARICAddCode2", ref _TARICAddCode2, value);
            }
        }
        #endregion
        #region (RD-NationalAdditionalCode) NatAddCode1
        private RDNationalAdditionalCode _NatAddCode1;
        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode1
        {
            get
            {
                return _NatAddCode1;
            }
            set
            {
                SetPropertyValue("NatAddCode1", ref _NatAddCode1, value);
            }
        }
        #endregion
        #region (RD-NationalAdditionalCode) NatAddCode2
        private RDNationalAdditionalCode _NatAddCode2;
        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode2
        {
            get
            {
                return _NatAddCode2;
            }
            set
            {
                SetPropertyValue("NatAddCode2", ref _NatAddCode2, value);
            }
        }
        #endregion
        #region [Persistent] MeursingCode
        /// <summary>
        /// Size(4) sets the database column width for this string to four characters.
        /// </summary>
        private string _MeursingCode;
        [XafDisplayName("MeursingCode")]
        [ToolTip("Meursing code")]
        [Size(4)]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public string MeursingCode
        {
            get { return _MeursingCode; }
            set { SetPropertyValue("MeursingCode", ref _MeursingCode, value); }
        }
        #endregion
        #region [Persistent] QuotaOrderNumber
        /// <summary>
        /// Size(6) sets the database column width for this string to six characters.
        /// </summary>
        private string _QuotaOrderNumber;
        [XafDisplayName("Quota")]
        [ToolTip("Quota order number")]
        [Size(6)]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        public string QuotaOrderNumber
        {
            get { return _QuotaOrderNumber; }
            set { SetPropertyValue("QuotaOrderNumber", ref _QuotaOrderNumber, value); }
        }
        #endregion
        #region [Persistent] InvoicedQuantity
        /// <summary>
        /// Quantity drives net mass and supplementary quantity through the per-unit rates; it is
        /// shown and entered with three decimals.
        /// </summary>
        private double _InvoicedQuantity;
        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "{0:0.###}")]
        [ModelDefault("EditMask", "n3")]
        public double InvoicedQuantity
        {
            get
            {
                return _InvoicedQuantity;
            }
            set
            {
                SetPropertyValue("InvoicedQuantity", ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    // Both rates are saved first because the NetMass and QuantityInSU setters
                    // recompute them by dividing by the quantity, which yields zero when the
                    // quantity is zero.
                    var netMassRate = NetMassFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    // Example: rate 2.5 and quantity 4 give NetMass 10; the NetMass setter then
                    // recomputes the rate as 10 / 4 = 2.5 when a catalogue code is set, and marks
                    // the mass as fixed because it is not zero. Rounding can shift the stored
                    // rate: rate 0.3333 and quantity 3 give 0.9999, rounded to 1, and the rate
                    // becomes 1 / 3.
                    NetMass = Math.Round(value * NetMassFactorRate, 3);
                    // Without an SU measure the supplementary quantity is forced to zero, and the
                    // QuantityInSU setter then sets the supplementary rate to zero unless the
                    // quantity is zero.
                    QuantityInSU = SUMeasureCode != null ? Math.Round(value * SupplementaryUnitFactorRate, 3) : 0;
                    // A zero quantity keeps the per-unit rates, so it does not clear them.
                    if (value == 0)
                    {
                        NetMassFactorRate = netMassRate;
                        SupplementaryUnitFactorRate = suRate;
                    }
                }
            }
        }
        #endregion
        #region [Persistent] (TF-UnitsOfMeasure) InvoicedMeasure
        private UnitsOfMeasure _InvoicedMeasure;
        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get { return _InvoicedMeasure; }
            set { SetPropertyValue("InvoicedMeasure", ref _InvoicedMeasure, value); }
        }
        #endregion
        #region [Persistent] InvoicedAmount
        /// <summary>
        /// The validation rule only warns when the amount is zero or negative; it is reported as a
        /// warning rather than as an error.
        /// </summary>
        private decimal _InvoicedAmount;
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleValueComparison(DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get
            {
                return _InvoicedAmount;
            }
            set
            {
                SetPropertyValue("InvoicedAmount", ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateLineExtensionAmount();
                }
            }
        }
        #endregion
        #region [Persistent] AllowanceAmount
        /// <summary>
        /// Allowance, charge and invoiced amount each call UpdateLineExtensionAmount on every edit,
        /// so the line total follows any of the three.
        /// </summary>
        private decimal _AllowanceAmount;
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal AllowanceAmount
        {
            get
            {
                return _AllowanceAmount;
            }
            set
            {
                SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateLineExtensionAmount();
                }
            }
        }
        #endregion
        #region [Persistent] ChargeAmount
        private decimal _ChargeAmount;
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ChargeAmount
        {
            get
            {
                return _ChargeAmount;
            }
            set
            {
                SetPropertyValue("ChargeAmount", ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateLineExtensionAmount();
                }
            }
        }
        /// <summary>
        /// Example: invoiced amount 100, charge 5 and allowance 10 give a line extension amount of
        /// 95. Setting the result runs the LineExtensionAmount setter, which carries the change on
        /// to the invoice and to TaxExclusiveAmount.
        /// </summary>
        private void UpdateLineExtensionAmount()
        {
            LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
        }
        #endregion
        #region [Persistent] LineExtensionAmount
        /// <summary>
        /// Derived from the line amounts by UpdateLineExtensionAmount, but still stored and
        /// editable, so a value typed here also propagates.
        /// </summary>
        private decimal _LineExtensionAmount;
        [XafDisplayName("LineExtensionAmount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal LineExtensionAmount
        {
            get
            {
                return _LineExtensionAmount;
            }
            set
            {
                SetPropertyValue("LineExtensionAmount", ref _LineExtensionAmount, value);
                // The invoice total is refreshed before this line's own tax-exclusive amount; a
                // line with no invoice updates only itself.
                if (!IsLoading && !IsSaving)
                {
                    if (Invoice != null)
                        Invoice.UpdateLineExtensionAmount(true);
                    // The tax-exclusive amount depends on this value, so it is recalculated on
                    // every change of the line extension amount.
                    UpdateTaxExclusiveAmount();
                }
            }
        }
        #endregion
        #region [Persistent] AllowanceAmountDocumentLevelPart
        /// <summary>
        /// Share of a document-level allowance assigned to this line; changing it recomputes the
        /// line's tax-exclusive amount, which in turn updates the invoice.
        /// </summary>
        private decimal _AllowanceAmountDocumentLevelPart;
        [XafDisplayName("AllowanceAmountDocumentLevelPart")]
        [ToolTip("Part of allowance amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal AllowanceAmountDocumentLevelPart
        {
            get
            {
                return _AllowanceAmountDocumentLevelPart;
            }
            set
            {
                SetPropertyValue("AllowanceAmountDocumentLevelPart", ref _AllowanceAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }
        #endregion
        #region [Persistent] ChargeAmountDocumentLevelPart
        private decimal _ChargeAmountDocumentLevelPart;
        [XafDisplayName("ChargeAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ChargeAmountDocumentLevelPart
        {
            get
            {
                return _ChargeAmountDocumentLevelPart;
            }
            set
            {
                SetPropertyValue("ChargeAmountDocumentLevelPart", ref _ChargeAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }
        #endregion
        #region [Persistent] ChargeByNettMassAmountDocumentLevelPart
        /// <summary>
        /// Share of a document-level charge assigned to this line by its net mass rather than by
        /// its amount; it is added like the other charge share.
        /// </summary>
        private decimal _ChargeByNettMassAmountDocumentLevelPart;
        [XafDisplayName("ChargeByNettMassAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line netto mass.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ChargeByNettMassAmountDocumentLevelPart
        {
            get
            {
                return _ChargeByNettMassAmountDocumentLevelPart;
            }
            set
            {
                SetPropertyValue("ChargeByNettMassAmountDocumentLevelPart", ref _ChargeByNettMassAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount();
            }
        }
        #endregion
        #region [Persistent] TaxExclusiveAmount
        /// <summary>
        /// Example: line extension 95, charge share 3, net-mass charge share 2 and allowance share
        /// 4 give 95 + 3 + 2 - 4 = 96. Setting the result runs the setter that pushes the change up
        /// to the invoice.
        /// </summary>
        private void UpdateTaxExclusiveAmount()
        {
            TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart + ChargeByNettMassAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
        }
        private decimal _TaxExclusiveAmount;
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TaxExclusiveAmount
        {
            get
            {
                return _TaxExclusiveAmount;
            }
            set
            {
                SetPropertyValue("TaxExclusiveAmount", ref _TaxExclusiveAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    if (Invoice != null)
                        Invoice.UpdateTaxExclusiveAmount(true);
                }
            }
        }
        #endregion
        #region [Persistent] Description
        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        #endregion
        #region [Persistent-CheckBoxEditor-R/O] CountryOfOriginIsPropagated
        /// <summary>
        /// Both flags are recomputed on each read of CountryOfOrigin and are referred to by name in
        /// that property's Appearance criteria.
        /// </summary>
        private bool _CountryOfOriginIsPropagated;
        #endregion
        #region [Persistent-CheckBoxEditor-R/O] CountryOfOriginIsDifferent
        private bool _CountryOfOriginIsDifferent;
        #endregion
        #region (TARIC-Country) CountryOfOrigin
        /// <summary>
        /// A line without its own country shows the country of its linked goods shipment item; the
        /// red rule marks a value that differs from the shipment item, and the light yellow rule
        /// marks one taken over from it.
        /// </summary>
        private Country _CountryOfOrigin;
        [XafDisplayName("Country of origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [Appearance("CountryOfOriginIsDifferentOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsDifferent", BackColor = "Red", Priority = 1)]
        [Appearance("CountryOfOriginIsDefinedOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsPropagated", BackColor = "LightYellow", Priority = 2)]
        public Country CountryOfOrigin
        {
            get
            {
                // Propagated is true only when the line has no country of its own and the shipment
                // item has one; Different is true whenever a shipment item exists and its country
                // is not the same object as the line's, which includes the case where the line's
                // own country is null.
                _CountryOfOriginIsPropagated = _CountryOfOrigin == null && GoodsShipmentItem != null && GoodsShipmentItem.CountryOfOrigin != null;
                _CountryOfOriginIsDifferent = GoodsShipmentItem != null && _CountryOfOrigin != GoodsShipmentItem.CountryOfOrigin;
                // The fallback to the shipment item's country is used only outside loading and
                // saving, and the field stays null, so XPO reads and writes the line's own value
                // and the inherited country is never stored on the line.
                if (!IsLoading && !IsSaving)
                {
                    if (_CountryOfOrigin == null)
                    {
                        if (GoodsShipmentItem != null)
                        {
                            return GoodsShipmentItem.CountryOfOrigin;
                        }
                        return _CountryOfOrigin;
                    }
                    return _CountryOfOrigin;
                }
                return _CountryOfOrigin;
            }
            // Setting null removes the line's own country, so the getter falls back again to the
            // shipment item's country when one is linked.
            set { SetPropertyValue("CountryOfOrigin", ref _CountryOfOrigin, value); }
        }
        #endregion
        #region [Persistent-CheckBoxEditor] HasPreferentialOrigin
        private bool _HasPreferentialOrigin;
        [XafDisplayName("HasPreferentialOrigin")]
        [ToolTip("Goods have preferential origin")]
        public bool HasPreferentialOrigin
        {
            get
            {
                return _HasPreferentialOrigin;
            }
            set
            {
                SetPropertyValue("HasPreferentialOrigin", ref _HasPreferentialOrigin, value);
            }
        }
        #endregion
        #region [Persistent] GrossMass
        /// <summary>
        /// Gross mass is entered directly; nothing in this class derives it from the quantity,
        /// unlike net mass.
        /// </summary>
        private double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "{0:0.###}")]
        [ModelDefault("EditMask", "n3")]
        public double GrossMass
        {
            get { return _GrossMass; }
            set
            {
                SetPropertyValue("GrossMass", ref _GrossMass, value);
                if (!IsLoading && !IsSaving)
                {
                    if (CatalogueCode != null)
                    {
                        // With a catalogue code the per-unit gross rate is recalculated from the
                        // entered mass, e.g. 12 over a quantity of 4 gives 3; a zero quantity
                        // gives a rate of zero instead of dividing.
                        GrossMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                    }

                    // Any nonzero mass marks the value as fixed, and a zero mass clears the flag,
                    // which turns the field grey again through the class-level Appearance rule.
                    GrossMassIsFixed = value != 0;
                }
            }
        }
        #endregion
        #region [Persistent] GrossMassIsFixed (0)
        private bool _GrossMassIsFixed;
        [XafDisplayName("Fixed")]
        [ToolTip("Gross mass has fixed quantity.")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool GrossMassIsFixed
        {
            get { return _GrossMassIsFixed; }
            set { SetPropertyValue("GrossMassIsFixed", ref _GrossMassIsFixed, value); }
        }
        #endregion
        #region [Persistent] NetMass
        /// <summary>
        /// Set either by hand or by the InvoicedQuantity setter; both paths run the same rate and
        /// fixed-flag logic below.
        /// </summary>
        private double _NetMass;
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        [ModelDefault("DisplayFormat", "{0:0.###}")]
        [ModelDefault("EditMask", "n3")]
        public double NetMass
        {
            get { return _NetMass; }
            set
            {
                SetPropertyValue("NetMass", ref _NetMass, value);
                if (!IsLoading && !IsSaving)
                {
                    if (CatalogueCode != null)
                    {
                        // Recomputing the rate from the mass keeps mass and rate consistent, so a
                        // later quantity change scales from the mass entered here: mass 10 at
                        // quantity 4 gives a rate of 2.5, and quantity 6 then gives a mass of 15.
                        NetMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                    }

                    // Because the quantity setter also writes NetMass, any nonzero quantity with a
                    // nonzero rate marks the net mass as fixed.
                    NetMassIsFixed = value != 0;
                }
            }
        }
        #endregion
        #region [Persistent] NetMassIsFixed (0)
        private bool _NetMassIsFixed;
        [XafDisplayName("Fixed")]
        [ToolTip("Net mass has fixed quantity.")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool NetMassIsFixed
        {
            get { return _NetMassIsFixed; }
            set { SetPropertyValue("NetMassIsFixed", ref _NetMassIsFixed, value); }
        }
        #endregion
        #region [Persistent] NetMassFactorRate
        /// <summary>
        /// Net mass per invoiced unit: copied from the catalogue entry and recomputed from NetMass
        /// when a catalogue code is present; InvoicedQuantity multiplies by it.
        /// </summary>
        private double _NetMassFactorRate;
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double NetMassFactorRate
        {
            get { return _NetMassFactorRate; }
            set { SetPropertyValue("NetMassFactorRate", ref _NetMassFactorRate, value); }
        }
        #endregion
        #region [Persistent] GrossMassFactorRate
        /// <summary>
        /// Gross mass per invoiced unit, recomputed by the GrossMass setter when a catalogue code
        /// is present; nothing in this class multiplies by it.
        /// </summary>
        private double _GrossMassFactorRate;
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double GrossMassFactorRate
        {
            get { return _GrossMassFactorRate; }
            set { SetPropertyValue("GrossMassFactorRate", ref _GrossMassFactorRate, value); }
        }
        #endregion
        #region [Persistent] QuantityInSU
        /// <summary>
        /// Entered directly or computed by the InvoicedQuantity setter; either way the setter below
        /// re-derives the supplementary rate from it.
        /// </summary>
        private double _QuantityInSU;
        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        [ModelDefault("DisplayFormat", "{0:0.###}")]
        [ModelDefault("EditMask", "n3")]
        public double QuantityInSU
        {
            get { return _QuantityInSU; }
            set
            {
                SetPropertyValue("QuantityInSU", ref _QuantityInSU, value);
                // Example: 20 supplementary units over a quantity of 4 give a rate of 5; with a
                // quantity of zero the rate becomes zero rather than dividing by zero.
                if (!IsLoading && !IsSaving)
                    SupplementaryUnitFactorRate = InvoicedQuantity != 0 ? QuantityInSU / InvoicedQuantity : 0;
            }
        }
        #endregion
        #region (TARIC-UnitsOfMeasure) SUMeasureCode
        /// <summary>
        /// Copied from the commodity code; the InvoicedQuantity setter computes a supplementary
        /// quantity only while this is set.
        /// </summary>
        private UnitsOfMeasure _SUMeasureCode;
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public UnitsOfMeasure SUMeasureCode
        {
            get { return _SUMeasureCode; }
            set { SetPropertyValue("SUMeasureCode", ref _SUMeasureCode, value); }
        }
        #endregion
        #region  (RD-MeasurementUnitAndQualifier)
        /// <summary>
        /// Measurement unit record fetched by key from the commodity code's unit string; it is set
        /// and cleared together with SUMeasureCode.
        /// </summary>
        private RDMeasurementUnitAndQualifier _suc;
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public RDMeasurementUnitAndQualifier suc
        {
            get { return _suc; }
            set { SetPropertyValue("suc", ref _suc, value); }
        }
        #endregion
        #region [Persistent] SupplementaryUnitFactorRate
        /// <summary>
        /// Supplementary quantity per invoiced unit, copied from the catalogue entry and re-derived
        /// whenever QuantityInSU changes.
        /// </summary>
        private double _SupplementaryUnitFactorRate;
        [XafDisplayName("SU measure/1")]
        [ToolTip("Quantity in supplementary unit for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double SupplementaryUnitFactorRate
        {
            get { return _SupplementaryUnitFactorRate; }
            set { SetPropertyValue("SupplementaryUnitFactorRate", ref _SupplementaryUnitFactorRate, value); }
        }
        #endregion
        #region [Persistent] OwnItem (0/1)
        /// <summary>
        /// Editable flag; changing it detaches the line from its current goods shipment item.
        /// </summary>
        private bool _OwnItem;
        [XafDisplayName("Own Item")]
        [ToolTip("This invoice item will have own goods shipment item.")]
        [ModelDefault("AllowEdit", "True")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool OwnItem
        {
            get { return _OwnItem; }
            set
            {
                // SetPropertyValue returns true only when the value actually changed, so assigning
                // the same value keeps the shipment item link.
                bool ownItemChanged = SetPropertyValue("OwnItem", ref _OwnItem, value);
                if (!IsLoading && !IsSaving && ownItemChanged)
                {
                    GoodsShipmentItem = null;
                }
            }
        }
        #endregion

        #region (AESEXPInvoice) Invoice
        /// <summary>
        /// Reference side of the association with the invoice's line collection; moving a line
        /// between invoices renumbers it and refreshes both invoices.
        /// </summary>
        private AESEXPInvoice _Invoice;
        [Association("AESEXPInvoice-AESEXPInvoiceItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public AESEXPInvoice Invoice
        {
            get { return _Invoice; }
            set
            {
                // The old invoice must be captured before SetPropertyValue replaces the backing
                // field, or the invoice the line leaves could not be refreshed.
                AESEXPInvoice _oldInvoice = _Invoice;

                SetPropertyValue("Invoice", ref _Invoice, value);
                if (!IsLoading && !IsSaving && _oldInvoice != _Invoice)
                {
                    if (!IsDeleted)
                    {
                        // The number is count of the invoice's lines plus one, e.g. 4 when
                        // InvoiceLine holds three items; a line being deleted is not renumbered,
                        // and one whose invoice is cleared keeps its old number.
                        if (Invoice != null)
                            _Nr = Invoice.InvoiceLine.Count() + 1;
                    }
                    // Both the invoice the line leaves and the one it joins are refreshed.
                    if (_oldInvoice != null)
                    {
                        _oldInvoice.UpdateItemsCount(true);
                        _oldInvoice.UpdateLineExtensionAmount(true);
                    }
                    if (_Invoice != null)
                    {
                        _Invoice.UpdateItemsCount(true);
                        _Invoice.UpdateLineExtensionAmount(true);
                    }
                }
            }
        }
        #endregion
        #region [Persistent] GoodsShipmentItem
        /// <summary>
        /// Link to the goods shipment item this line belongs to; NonCloneable leaves it unset on a
        /// cloned copy, and the OwnItem setter clears it.
        /// </summary>
        private AESEXPGoodsShipmentItem _GoodsShipmentItem;
        [Association("AESEXPGoodsShipmentItem-AESEXPInvoiceItem"), NonCloneable()]
        public AESEXPGoodsShipmentItem GoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue("GoodsShipmentItem", ref _GoodsShipmentItem, value); }
        }
        #endregion
    }
    #endregion
}
