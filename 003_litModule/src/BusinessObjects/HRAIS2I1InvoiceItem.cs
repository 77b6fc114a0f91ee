/*
 * Models one line of an HRAIS2I1 invoice as a persistent XPO object tied to its invoice and,
 * optionally, to a goods shipment item. Picking a catalogue line fills in the commodity code,
 * description, per-unit rates, quantity, measure and origin, and the commodity code in turn fills
 * in the supplementary unit fields. Quantity, masses and supplementary quantity are linked through
 * per-unit factor rates, so changing one recomputes the others. Amounts flow in a chain: the
 * invoiced amount, line charge and line allowance give the line extension amount, which together
 * with the document-level parts gives the tax exclusive amount, and each step asks the owning
 * invoice to refresh its totals. All of this recomputation runs only outside loading and saving,
 * so stored values are read back untouched.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Items are reached only through their invoice, so the type has no navigation entry. The list
    /// view is editable in place, with the new-item row at the bottom.
    /// </summary>
    [DefaultProperty("Nr")]
    [XafDisplayName("Items")]
    [NavigationItem(false)]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class HRAIS2I1InvoiceItem : BaseObject
    {
        int _Nr;
        GoodsCatalogueItem _CatalogueCode;
        TARICGoodsNomenclature _CommodityCode;
        TARICAdditionalCode _TARICAddCode1;
        TARICAdditionalCode _TARICAddCode2;
        RDNationalAdditionalCode _NatAddCode1;
        RDNationalAdditionalCode _NatAddCode2;
        string _MeursingCode;
        string _QuotaOrderNumber;
        float _InvoicedQuantity;
        UnitsOfMeasure _InvoicedMeasure;
        decimal _InvoicedAmount;
        decimal _AllowanceAmount;
        decimal _ChargeAmount;
        decimal _LineExtensionAmount;
        decimal _AllowanceAmountDocumentLevelPart;
        decimal _ChargeAmountDocumentLevelPart;
        decimal _ChargeByNettMassAmountDocumentLevelPart;
        decimal _TaxExclusiveAmount;
        string _Description;
        /// <summary>
        /// Both flags are recomputed on each read of CountryOfOrigin. The two appearance rules on
        /// that property name these fields in their criteria to colour the editor.
        /// </summary>
        bool _CountryOfOriginIsPropagated;
        bool _CountryOfOriginIsDifferent;
        Country _CountryOfOrigin;
        Country _CountryOfPreferentialOrigin;
        float _GrossMass;
        float _NetMass;
        /// <summary>
        /// Per-unit rates hold the net mass, gross mass or supplementary quantity for one invoiced
        /// unit. They are derived as total divided by InvoicedQuantity, and the net and
        /// supplementary ones are used to rebuild the totals when the quantity changes.
        /// </summary>
        float _NetMassFactorRate;
        float _GrossMassFactorRate;
        float _QuantityInSU;
        UnitsOfMeasure _SUMeasureCode;
        RDMeasurementUnitAndQualifier _suc;
        float _SupplementaryUnitFactorRate;
        bool _OwnItem;
        HRAIS2I1Invoice _Invoice;
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        public HRAIS2I1InvoiceItem(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public int Nr
        {
            get { return _Nr; }
            set { SetPropertyValue("Nr", ref _Nr, value); }
        }

        /// <summary>
        /// The lookup offers only the lines of the invoice's goods catalogue. ImmediatePostData
        /// sends each choice to the object at once, so the fields filled below show up in the open
        /// view.
        /// </summary>
        [XafDisplayName("Catalogue code")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [ImmediatePostData]
        [DataSourceProperty("Invoice.GoodsCatalogue.CatalogueLine")]
        public GoodsCatalogueItem CatalogueCode
        {
            get { return _CatalogueCode; }
            set
            {
                SetPropertyValue<GoodsCatalogueItem>(nameof(CatalogueCode), ref _CatalogueCode, value);
                // Skipped while XPO loads or saves the object, so stored values are not
                // overwritten by catalogue defaults.
                if (!IsLoading && !IsSaving)
                {
                    // CommodityCode is set first so that SUMeasureCode is already in place, and
                    // the two rates are set before InvoicedQuantity, because the quantity setter
                    // builds NetMass and QuantityInSU from them. Example: with a rate of 2.5 kg
                    // and the quantity set to 1, NetMass becomes 2.5. Clearing the catalogue code
                    // sets the quantity to 0, so NetMass and QuantityInSU drop to 0 and the rates
                    // are 0 as well.
                    CommodityCode = value != null ? value.CommodityCode : null;
                    // A null catalogue code leaves an empty string rather than null.
                    Description = value != null ? value.Name : string.Empty;
                    NetMassFactorRate = value != null ? value.NetWeightFactorRate : 0;
                    SupplementaryUnitFactorRate = value != null ? value.SupplementaryUnitFactorRate : 0;
                    InvoicedQuantity = value != null ? 1 : 0;
                    InvoicedMeasure = value != null ? value.OrderableUnit : null;
                    CountryOfOrigin = value != null ? value.OriginCountry : null;
                }
            }
        }

        /// <summary>
        /// ImmediatePostData makes the supplementary unit fields filled below appear as soon as a
        /// code is picked.
        /// </summary>
        [XafDisplayName("Commodity Code")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature or 10-digit commodity code according to the Integrated Tariff of the European Union (TARIC) nomenclature")]
        [ImmediatePostData]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set
            {
                SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value);
                if (!IsLoading && !IsSaving)
                {
                    // A commodity code supplies the supplementary unit measure and, when its suc
                    // text is not blank, the measurement unit object whose key is that text. Blank
                    // text clears suc, and a null code clears both fields.
                    if(value!=null)
                    {
                        SUMeasureCode = value != null ? value.SUMeasureCode : null;
                        if (!String.IsNullOrWhiteSpace(value.suc))
                        {
                            // The lookup runs in this item's own session, so the referenced object
                            // belongs to the same session as the item.
                            suc = (RDMeasurementUnitAndQualifier)Session.GetObjectByKey(typeof(RDMeasurementUnitAndQualifier), value.suc);
                        }
                        else
                        {
                            suc = null;
                        }
                    }
                    else
                    {
                        SUMeasureCode = null;
                        suc = null;
                    }
                }
            }
        }

        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode1
        {
            get { return _TARICAddCode1; }
            set { SetPropertyValue<TARICAdditionalCode>(nameof(TARICAddCode1), ref _TARICAddCode1, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode2
        {
            get { return _TARICAddCode2; }
            set { SetPropertyValue<TARICAdditionalCode>(nameof(TARICAddCode2), ref _TARICAddCode2, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode1
        {
            get { return _NatAddCode1; }
            set { SetPropertyValue<RDNationalAdditionalCode>(nameof(NatAddCode1), ref _NatAddCode1, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode2
        {
            get { return _NatAddCode2; }
            set { SetPropertyValue<RDNationalAdditionalCode>(nameof(NatAddCode2), ref _NatAddCode2, value); }
        }

        /// <summary>
        /// Size limits the stored text to 4 characters; QuotaOrderNumber below is limited to 6 in
        /// the same way.
        /// </summary>
        [XafDisplayName("MeursingCode")]
        [ToolTip("Meursing code")]
        [Size(4)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string MeursingCode
        {
            get { return _MeursingCode; }
            set { SetPropertyValue(nameof(MeursingCode), ref _MeursingCode, value); }
        }

        [XafDisplayName("Quota")]
        [ToolTip("Quota order number")]
        [Size(6)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string QuotaOrderNumber
        {
            get { return _QuotaOrderNumber; }
            set { SetPropertyValue(nameof(QuotaOrderNumber), ref _QuotaOrderNumber, value); }
        }
        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public float InvoicedQuantity
        {
            get { return _InvoicedQuantity; }
            set
            {
                // Setting NetMass and QuantityInSU below runs their setters, which divide by the
                // quantity just stored here. That is why the quantity must be assigned first.
                SetPropertyValue<float>(nameof(InvoicedQuantity), ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    // The rates are saved before the assignments because those setters recompute
                    // them. Example: rate 2.5 and quantity 4 give NetMass 10, and the NetMass
                    // setter derives 10 / 4 = 2.5 again, while quantity 0 would have reset the
                    // rate to 0.
                    var netMassRate = NetMassFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    NetMass = value * NetMassFactorRate;
                    // Without a supplementary unit measure, the SU quantity is forced to 0
                    // whatever the rate.
                    QuantityInSU = SUMeasureCode != null ? value * SupplementaryUnitFactorRate : 0;
                    // The per-unit rates are kept as they were, so a zero quantity does not
                    // clear them.
                    NetMassFactorRate = netMassRate;
                    SupplementaryUnitFactorRate = suRate;
                }
            }
        }

        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get { return _InvoicedMeasure; }
            set { SetPropertyValue<UnitsOfMeasure>(nameof(InvoicedMeasure), ref _InvoicedMeasure, value); }
        }
        /// <summary>
        /// The rule only raises a warning, so a zero or negative amount does not block saving.
        /// </summary>
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get { return _InvoicedAmount; }
            set
            {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // The line extension amount is rebuilt from the current values of all three
                    // line-level amounts, so the order in which they are edited does not change
                    // the result.
                    UpdateLineExtensionAmount();
                }
            }
        }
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
            get { return _AllowanceAmount; }
            set
            {
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateLineExtensionAmount();
                }
            }
        }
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
            get { return _ChargeAmount; }
            set
            {
                SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateLineExtensionAmount();
                }
            }
        }
        /// <summary>
        /// Example: invoiced 100, charge 10 and allowance 5 give 105. The assignment runs the
        /// LineExtensionAmount setter, which passes the change on to the invoice and to
        /// TaxExclusiveAmount.
        /// </summary>
        void UpdateLineExtensionAmount()
        {
            LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
        }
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
            get { return _LineExtensionAmount; }
            set
            {
                SetPropertyValue(nameof(LineExtensionAmount), ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // The invoice recomputes its own total. An item not yet attached to an invoice
                    // skips this step but still updates its tax exclusive amount.
                    if (Invoice != null)
                    {
                        Invoice.UpdateLineExtensionAmount(true);
                    }
                    UpdateTaxExclusiveAmount();
                }
            }
        }
        /// <summary>
        /// None of the three document-level parts is derived within this type. Each change to one
        /// of them rebuilds TaxExclusiveAmount from the line extension amount.
        /// </summary>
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
            get { return _AllowanceAmountDocumentLevelPart; }
            set
            {
                SetPropertyValue(nameof(AllowanceAmountDocumentLevelPart), ref _AllowanceAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateTaxExclusiveAmount();
                }
            }
        }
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
            get { return _ChargeAmountDocumentLevelPart; }
            set
            {
                SetPropertyValue(nameof(ChargeAmountDocumentLevelPart), ref _ChargeAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateTaxExclusiveAmount();
                }
            }
        }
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
            get { return _ChargeByNettMassAmountDocumentLevelPart; }
            set
            {
                SetPropertyValue(nameof(ChargeByNettMassAmountDocumentLevelPart), ref _ChargeByNettMassAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving)
                {
                    UpdateTaxExclusiveAmount();
                }
            }
        }
        /// <summary>
        /// Example: line extension 105, document charge part 3, charge-by-net-mass part 2 and
        /// allowance part 4 give 106. The result reaches the invoice through the TaxExclusiveAmount
        /// setter.
        /// </summary>
        void UpdateTaxExclusiveAmount()
        {
            TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart + ChargeByNettMassAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
        }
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
            get { return _TaxExclusiveAmount; }
            set
            {
                SetPropertyValue(nameof(TaxExclusiveAmount), ref _TaxExclusiveAmount, value);
                // Nothing else on the item depends on this value, so only the invoice is told to
                // refresh its total.
                if (!IsLoading && !IsSaving && Invoice != null)
                {
                    Invoice.UpdateTaxExclusiveAmount(true);
                }
            }
        }
        
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }
        [XafDisplayName("Country of origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [Appearance("CountryOfOriginIsDifferentOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsDifferent", Context = "Any", BackColor = "Red", Priority = 1)]
        [Appearance("CountryOfOriginIsDefinedOnGoodsShipmentItem", AppearanceItemType = "ViewItem", Criteria = "_CountryOfOriginIsPropagated", Context = "Any", BackColor = "LightYellow", Priority = 2)]
        public Country CountryOfOrigin
        {
            get
            {
                // Propagated is true when the item has no country of its own but the shipment item
                // has one. Different is true when there is a shipment item and its country is not
                // the same object as this item's stored value, and this includes the case where
                // the item's value is null.
                _CountryOfOriginIsPropagated = _CountryOfOrigin== null && GoodsShipmentItem!=null && GoodsShipmentItem.CountryOfOrigin!=null;
                _CountryOfOriginIsDifferent = GoodsShipmentItem != null && _CountryOfOrigin != GoodsShipmentItem.CountryOfOrigin;
                // Outside loading and saving, an empty own value falls back to the shipment item's
                // country, so the editor shows the inherited country. During loading and saving,
                // the raw field is returned, so the persisted value stays the item's own value,
                // which may be null.
                if (!IsLoading && !IsSaving)
                {
                    return _CountryOfOrigin == null ? GoodsShipmentItem != null ? GoodsShipmentItem.CountryOfOrigin : _CountryOfOrigin : _CountryOfOrigin;
                }
                else
                {
                    return _CountryOfOrigin;
                }
            }
            // Only the item's own value is stored. Assigning null brings back the fallback to the
            // shipment item's country on the next read.
            set { SetPropertyValue<Country>(nameof(CountryOfOrigin), ref _CountryOfOrigin, value); }
        }
        [XafDisplayName("Country of preferential  origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        public Country CountryOfPreferentialOrigin
        {
            get { return _CountryOfPreferentialOrigin; }
            set { SetPropertyValue<Country>(nameof(CountryOfPreferentialOrigin), ref _CountryOfPreferentialOrigin, value); }
        }
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public float GrossMass
        {
            get { return _GrossMass; }
            set
            {
                SetPropertyValue<float>(nameof(GrossMass), ref _GrossMass, value);
                if (!IsLoading && !IsSaving)
                {
                    // Example: 12 kg over a quantity of 4 gives a rate of 3, and a zero quantity
                    // gives 0 instead of a division by zero. Unlike NetMass, GrossMass is not
                    // rebuilt from this rate when the quantity changes.
                    GrossMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                }
            }
        }
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        public float NetMass
        {
            get { return _NetMass; }
            set
            {
                SetPropertyValue<float>(nameof(NetMass), ref _NetMass, value);
                if (!IsLoading && !IsSaving)
                {
                    // Editing the net mass directly re-derives the per-unit rate, which the next
                    // quantity change then scales. Example: NetMass 10 with quantity 4 gives 2.5,
                    // and changing the quantity to 6 afterwards gives NetMass 15.
                    NetMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0;
                }
            }
        }
        /// <summary>
        /// The rate is read-only in the UI and changes only through the mass, quantity and
        /// catalogue setters.
        /// </summary>
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public float NetMassFactorRate
        {
            get { return _NetMassFactorRate; }
            set { SetPropertyValue<float>(nameof(NetMassFactorRate), ref _NetMassFactorRate, value); }
        }
        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public float GrossMassFactorRate
        {
            get { return _GrossMassFactorRate; }
            set { SetPropertyValue<float>(nameof(GrossMassFactorRate), ref _GrossMassFactorRate, value); }
        }
        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        public float QuantityInSU
        {
            get { return _QuantityInSU; }
            set
            {
                SetPropertyValue<float>(nameof(QuantityInSU), ref _QuantityInSU, value);
                if (!IsLoading && !IsSaving)
                {
                    // Example: 8 supplementary units over a quantity of 4 give 2 per unit. A zero
                    // quantity gives 0.
                    SupplementaryUnitFactorRate = InvoicedQuantity != 0 ? QuantityInSU / InvoicedQuantity : 0;
                }
            }
        }

        /// <summary>
        /// Filled from the commodity code. While it is null, quantity changes keep QuantityInSU at
        /// 0.
        /// </summary>
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public UnitsOfMeasure SUMeasureCode
        {
            get { return _SUMeasureCode; }
            set { SetPropertyValue<UnitsOfMeasure>(nameof(SUMeasureCode), ref _SUMeasureCode, value); }
        }


        /// <summary>
        /// Filled by key lookup from the commodity code and cleared along with it. It shares its
        /// caption with SUMeasureCode.
        /// </summary>
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public RDMeasurementUnitAndQualifier suc
        {
            get { return _suc; }
            set { SetPropertyValue<RDMeasurementUnitAndQualifier>(nameof(suc), ref _suc, value); }
        }

        [XafDisplayName("SU measure/1")]
        [ToolTip("Quantity in supplementary unit for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public float SupplementaryUnitFactorRate
        {
            get { return _SupplementaryUnitFactorRate; }
            set { SetPropertyValue<float>(nameof(SupplementaryUnitFactorRate), ref _SupplementaryUnitFactorRate, value); }
        }
        [XafDisplayName("Own Item")]
        [ToolTip("This invoice item will have own goods shipment item.")]
        [ModelDefault("AllowEdit", "True")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool OwnItem
        {
            get { return _OwnItem; }
            set { SetPropertyValue(nameof(OwnItem), ref _OwnItem, value); }
        }
        [Association("HRAIS2I1Invoice-HRAIS2I1InvoiceItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public HRAIS2I1Invoice Invoice
        {
            get { return _Invoice; }
            set
            {
                // The previous invoice is kept before SetPropertyValue replaces the field, so both
                // sides of a move can be refreshed. The work is skipped when the same invoice is
                // assigned again.
                var deletedInvoice = _Invoice;
                SetPropertyValue(nameof(Invoice), ref _Invoice, value);
                if (!IsLoading && !IsSaving && deletedInvoice != _Invoice)
                {
                    if (!this.IsDeleted && Invoice != null)
                    {
                        // The item is numbered after the invoice's current line count, so a count
                        // of 3 gives number 4. The value is written straight to the field, so no
                        // Nr change notification is raised here, and a deleted item keeps its
                        // number.
                        _Nr = Invoice.InvoiceLine.Count() + 1;
                    }
                    // Both the invoice the item leaves and the one it joins are refreshed.
                    if (deletedInvoice != null)
                    {
                        deletedInvoice.UpdateItemsCount(true);
                        deletedInvoice.UpdateLineExtensionAmount(true);
                    }
                    if (_Invoice != null)
                    {
                        _Invoice.UpdateItemsCount(true);
                        _Invoice.UpdateLineExtensionAmount(true);
                    }
                }
            }
        }

        /// <summary>
        /// This link is not copied when the object is cloned, so a cloned item starts without a
        /// shipment item and its CountryOfOrigin has no fallback.
        /// </summary>
        [Association("HRAIS2I1GoodsShipmentItem-HRAIS2I1InvoiceItem")]
        [NonCloneable]
        public HRAIS2I1GoodsShipmentItem GoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }
}
