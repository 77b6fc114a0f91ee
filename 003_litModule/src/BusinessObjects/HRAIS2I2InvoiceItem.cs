/*
 * Defines an editable invoice line for an HRAIS2I2Invoice, whose setters cascade derived values
 * while a user edits. Picking a catalogue item fills the commodity code, description, per-unit
 * rates, quantity 1 and measure. The commodity code supplies the supplementary unit. A quantity
 * change rescales net mass and supplementary quantity from the stored rates. Amount edits
 * recompute the line extension amount, which recomputes the tax exclusive amount, and each step
 * asks the parent invoice to refresh its totals. Every cascade is skipped while XPO loads or
 * saves, so stored values are never recalculated on read. A second, non-persistent class holds one
 * import row's values with a validity flag.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects {
    /// <summary>
    /// Items are not reachable from navigation. They are edited inline in a list view with the
    /// new-item row at the bottom, with no separate detail pane.
    /// </summary>
    [NavigationItem(false)]
    [XafDisplayName("Items")]
    [DefaultProperty("Nr")]
    [DevExpress.ExpressApp.DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    public class HRAIS2I2InvoiceItem : BaseObject {
        /// <summary>
        /// Nr is also written directly from the Invoice setter, which bypasses SetPropertyValue and
        /// raises no change notification for that assignment.
        /// </summary>
        private int _Nr;
        private GoodsCatalogueItem _CatalogueCode;
        private TARICGoodsNomenclature _CommodityCode;
        private TARICAdditionalCode _TARICAddCode1;
        private TARICAdditionalCode _TARICAddCode2;
        private RDNationalAdditionalCode _NatAddCode1;
        private RDNationalAdditionalCode _NatAddCode2;
        private string _MeursingCode;
        private string _QuotaOrderNumber;
        /// <summary>
        /// Quantities, masses and rates are float, while money amounts are decimal, so amount
        /// arithmetic has no binary rounding.
        /// </summary>
        private float _InvoicedQuantity;
        private UnitsOfMeasure _InvoicedMeasure;
        private decimal _InvoicedAmount;
        private decimal _AllowanceAmount;
        private decimal _ChargeAmount;
        private decimal _LineExtensionAmount;
        private decimal _AllowanceAmountDocumentLevelPart;
        private decimal _ChargeAmountDocumentLevelPart;
        private decimal _ChargeByNettMassAmountDocumentLevelPart;
        private decimal _TaxExclusiveAmount;
        private string _Description;
        private float _GrossMass;
        private float _NetMass;
        private float _NetMassFactorRate;
        private float _GrossMassFactorRate;
        private float _QuantityInSU;
        private UnitsOfMeasure _SUMeasureCode;
        private float _SupplementaryUnitFactorRate;
        private HRAIS2I2Invoice _Invoice;
        private HRAIS2I2GoodsShipmentItem _GoodsShipmentItem;

        public HRAIS2I2InvoiceItem(Session session)
            : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public int Nr {
            get { return _Nr; }
            set { SetPropertyValue("Nr", ref _Nr, value); }
        }

        [XafDisplayName("Catalogue code")]
        [ToolTip("Catalogue code of goods - usually sellers/suppliers code.")]
        [ImmediatePostData]
        [DataSourceProperty("Invoice.GoodsCatalogue.CatalogueLine")]
        public GoodsCatalogueItem CatalogueCode {
            get { return _CatalogueCode; }
            set {
                SetPropertyValue(nameof(CatalogueCode), ref _CatalogueCode, value);

                // XPO assigns properties while loading from the database and during a save.
                // Skipping the cascade then keeps the stored values instead of overwriting them
                // with catalogue defaults. The setter body runs even when the value is unchanged,
                // so reselecting the same item resets these fields too.
                if (!IsLoading && !IsSaving) {
                    // The order matters. CommodityCode is set first so its setter fills
                    // SUMeasureCode, and the rates are set next, before InvoicedQuantity's setter
                    // reads all three. For an item with net weight rate 0.5, quantity becomes 1
                    // and NetMass becomes 0.5. Clearing the item empties the description, zeroes
                    // rates and quantity, and nulls the measure.
                    CommodityCode = value?.CommodityCode;
                    Description = value != null ? value.Name : string.Empty;
                    NetMassFactorRate = value?.NetWeightFactorRate ?? 0f;
                    SupplementaryUnitFactorRate = value?.SupplementaryUnitFactorRate ?? 0f;
                    InvoicedQuantity = value == null ? 0 : 1f;
                    InvoicedMeasure = value?.OrderableUnit;
                }
            }
        }

        [XafDisplayName("Commodity Code")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature or 10-digit commodity code according to the Integrated Tariff of the European Union (TARIC) nomenclature")]
        [ImmediatePostData]
        public TARICGoodsNomenclature CommodityCode {
            get { return _CommodityCode; }
            set {
                SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
                if (!IsLoading && !IsSaving) {
                    // When the commodity code is cleared, SUMeasureCode becomes null. Later
                    // quantity changes then give a QuantityInSU of 0.
                    SUMeasureCode = value?.SUMeasureCode;
                }
            }
        }

        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode1 {
            get { return _TARICAddCode1; }
            set { SetPropertyValue(nameof(TARICAddCode1), ref _TARICAddCode1, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("TARIC additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public TARICAdditionalCode TARICAddCode2 {
            get { return _TARICAddCode2; }
            set { SetPropertyValue(nameof(TARICAddCode2), ref _TARICAddCode2, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode1 {
            get { return _NatAddCode1; }
            set { SetPropertyValue(nameof(NatAddCode1), ref _NatAddCode1, value); }
        }

        [XafDisplayName("Code")]
        [ToolTip("National additional code")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDNationalAdditionalCode NatAddCode2 {
            get { return _NatAddCode2; }
            set { SetPropertyValue(nameof(NatAddCode2), ref _NatAddCode2, value); }
        }

        [XafDisplayName("MeursingCode")]
        [ToolTip("Meursing code")]
        [Size(4)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string MeursingCode {
            get { return _MeursingCode; }
            set { SetPropertyValue(nameof(MeursingCode), ref _MeursingCode, value); }
        }

        [XafDisplayName("Quota")]
        [ToolTip("Quota order number")]
        [Size(6)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string QuotaOrderNumber {
            get { return _QuotaOrderNumber; }
            set { SetPropertyValue(nameof(QuotaOrderNumber), ref _QuotaOrderNumber, value); }
        }

        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public float InvoicedQuantity {
            get { return _InvoicedQuantity; }
            set {
                SetPropertyValue(nameof(InvoicedQuantity), ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving) {
                    // The NetMass and QuantityInSU setters below divide by InvoicedQuantity and
                    // overwrite both rates. These copies are what gets written back. Writing them
                    // back also undoes any float drift from multiplying and then dividing, for
                    // example rate 0.1 at quantity 3.
                    var netMassRate = NetMassFactorRate;
                    var suRate = SupplementaryUnitFactorRate;
                    // Quantity 4 at rate 2.5 gives NetMass 10. The NetMass setter then computes 10
                    // / 4 = 2.5 again.
                    NetMass = value * NetMassFactorRate;
                    // Without a supplementary unit, QuantityInSU is 0.
                    QuantityInSU = SUMeasureCode != null ? value * SupplementaryUnitFactorRate : 0f;
                    // The per-unit rates are kept as they were, so a zero quantity does not
                    // clear them.
                    NetMassFactorRate = netMassRate;
                    SupplementaryUnitFactorRate = suRate;
                }
            }
        }

        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure {
            get { return _InvoicedMeasure; }
            set { SetPropertyValue(nameof(InvoicedMeasure), ref _InvoicedMeasure, value); }
        }

        /// <summary>
        /// A zero amount produces a validation warning on save, not a blocking error.
        /// </summary>
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [RuleValueComparison(ValueComparisonType.NotEquals, 0, ResultType = ValidationResultType.Warning)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount {
            get { return _InvoicedAmount; }
            set {
                // InvoicedAmount, AllowanceAmount and ChargeAmount all feed the same
                // recomputation. Changing any one of them refreshes the line extension amount and
                // everything chained after it.
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving) {
                    UpdateLineExtensionAmount();
                }
            }
        }

        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal AllowanceAmount {
            get { return _AllowanceAmount; }
            set {
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving) {
                    UpdateLineExtensionAmount();
                }
            }
        }

        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeAmount {
            get { return _ChargeAmount; }
            set {
                SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving) {
                    UpdateLineExtensionAmount();
                }
            }
        }

        /// <summary>
        /// Charges add to the invoiced amount and allowances subtract from it. For example, amount
        /// 100, charge 5 and allowance 10 give 95.
        /// </summary>
        private void UpdateLineExtensionAmount() {
            LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
        }

        [XafDisplayName("LineExtensionAmount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal LineExtensionAmount {
            get { return _LineExtensionAmount; }
            set {
                // The parent invoice refreshes its line extension total first. The line's own tax
                // exclusive amount is recomputed after that, and its setter notifies the invoice
                // again for the tax exclusive total. One amount edit therefore reaches the invoice
                // twice, through two different totals.
                SetPropertyValue(nameof(LineExtensionAmount), ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving) {
                    if (Invoice != null) {
                        Invoice.UpdateLineExtensionAmount(true);
                    }
                    UpdateTaxExclusiveAmount();
                }
            }
        }

        [XafDisplayName("AllowanceAmountDocumentLevelPart")]
        [ToolTip("Part of allowance amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal AllowanceAmountDocumentLevelPart {
            get { return _AllowanceAmountDocumentLevelPart; }
            set {
                // The three document-level parts only affect TaxExclusiveAmount, not
                // LineExtensionAmount.
                SetPropertyValue(nameof(AllowanceAmountDocumentLevelPart), ref _AllowanceAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving) {
                    UpdateTaxExclusiveAmount();
                }
            }
        }

        [XafDisplayName("ChargeAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line extension amount.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeAmountDocumentLevelPart {
            get { return _ChargeAmountDocumentLevelPart; }
            set {
                SetPropertyValue(nameof(ChargeAmountDocumentLevelPart), ref _ChargeAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving) {
                    UpdateTaxExclusiveAmount();
                }
            }
        }

        [XafDisplayName("ChargeByNettMassAmountDocumentLevelPart")]
        [ToolTip("Part of charge amount defined at document level, according to line netto mass.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeByNettMassAmountDocumentLevelPart {
            get { return _ChargeByNettMassAmountDocumentLevelPart; }
            set {
                SetPropertyValue(nameof(ChargeByNettMassAmountDocumentLevelPart), ref _ChargeByNettMassAmountDocumentLevelPart, value);
                if (!IsLoading && !IsSaving) {
                    UpdateTaxExclusiveAmount();
                }
            }
        }

        /// <summary>
        /// Document-level charges add and the document-level allowance subtracts. For example, line
        /// amount 95, charge part 3, charge-by-mass part 2 and allowance part 4 give 96.
        /// </summary>
        private void UpdateTaxExclusiveAmount() {
            TaxExclusiveAmount = LineExtensionAmount + ChargeAmountDocumentLevelPart + ChargeByNettMassAmountDocumentLevelPart - AllowanceAmountDocumentLevelPart;
        }

        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal TaxExclusiveAmount {
            get { return _TaxExclusiveAmount; }
            set {
                SetPropertyValue(nameof(TaxExclusiveAmount), ref _TaxExclusiveAmount, value);
                // A line not yet attached to an invoice still keeps its own total current. Only
                // the parent notification is skipped.
                if (!IsLoading && !IsSaving && Invoice != null) {
                    Invoice.UpdateTaxExclusiveAmount(true);
                }
            }
        }

        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [ModelDefault("RowCount", "2")]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float GrossMass {
            get { return _GrossMass; }
            set {
                SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);
                if (!IsLoading && !IsSaving) {
                    // A zero quantity gives rate 0 instead of a float division by zero. For
                    // example, GrossMass 12 at quantity 4 gives rate 3. The InvoicedQuantity
                    // setter never touches GrossMass, so this rate changes only when GrossMass is
                    // set.
                    GrossMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0f;
                }
            }
        }

        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        public float NetMass {
            get { return _NetMass; }
            set {
                SetPropertyValue(nameof(NetMass), ref _NetMass, value);
                if (!IsLoading && !IsSaving) {
                    // A direct edit resets the per-unit rate that later quantity changes scale
                    // from. For example, NetMass 10 at quantity 4 gives rate 2.5, and changing the
                    // quantity to 6 then yields NetMass 15.
                    NetMassFactorRate = InvoicedQuantity != 0 ? value / InvoicedQuantity : 0f;
                }
            }
        }

        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float NetMassFactorRate {
            get { return _NetMassFactorRate; }
            set { SetPropertyValue(nameof(NetMassFactorRate), ref _NetMassFactorRate, value); }
        }

        [XafDisplayName("NetWeight/1")]
        [ToolTip("Netto weight for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float GrossMassFactorRate {
            get { return _GrossMassFactorRate; }
            set { SetPropertyValue(nameof(GrossMassFactorRate), ref _GrossMassFactorRate, value); }
        }

        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        public float QuantityInSU {
            get { return _QuantityInSU; }
            set {
                SetPropertyValue(nameof(QuantityInSU), ref _QuantityInSU, value);
                if (!IsLoading && !IsSaving) {
                    // This setter reads QuantityInSU through the property, which returns the value
                    // just stored. For example, 20 supplementary units at quantity 4 give rate 5,
                    // and a zero quantity gives 0.
                    SupplementaryUnitFactorRate = InvoicedQuantity != 0 ? QuantityInSU / InvoicedQuantity : 0f;
                }
            }
        }

        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        public UnitsOfMeasure SUMeasureCode {
            get { return _SUMeasureCode; }
            set { SetPropertyValue(nameof(SUMeasureCode), ref _SUMeasureCode, value); }
        }

        [XafDisplayName("SU measure/1")]
        [ToolTip("Quantity in supplementary unit for 1 invoiced unit")]
        [ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public float SupplementaryUnitFactorRate {
            get { return _SupplementaryUnitFactorRate; }
            set { SetPropertyValue(nameof(SupplementaryUnitFactorRate), ref _SupplementaryUnitFactorRate, value); }
        }

        [Association("HRAIS2I2Invoice-HRAIS2I2InvoiceItem")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public HRAIS2I2Invoice Invoice {
            get { return _Invoice; }
            set {
                // The previous invoice is captured before SetPropertyValue replaces the field, so
                // both the old and the new invoice can recompute afterwards.
                var oldInvoice = _Invoice;
                SetPropertyValue(nameof(Invoice), ref _Invoice, value);
                // The block runs only for a real change of parent outside loading and saving.
                // Reassigning the same invoice neither renumbers the line nor triggers
                // recomputation.
                if (!IsLoading && !IsSaving && oldInvoice != _Invoice) {
                    if (!IsDeleted && Invoice != null) {
                        // The number is the invoice's current InvoiceLine count plus one. For
                        // example, 3 counted lines give Nr 4. It is written to the field, so no
                        // change notification fires.
                        _Nr = Invoice.InvoiceLine.Count() + 1;
                    }
                    // Both the invoice the line left and the one it joined recompute their item
                    // count and line extension total.
                    if (oldInvoice != null) {
                        oldInvoice.UpdateItemsCount(true);
                        oldInvoice.UpdateLineExtensionAmount(true);
                    }
                    if (_Invoice != null) {
                        _Invoice.UpdateItemsCount(true);
                        _Invoice.UpdateLineExtensionAmount(true);
                    }
                }
            }
        }

        [Association("HRAIS2I2GoodsShipmentItem-HRAIS2I2InvoiceItem")]
        [NonCloneable]
        public HRAIS2I2GoodsShipmentItem GoodsShipmentItem {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }

    /// <summary>
    /// Not derived from BaseObject, so XPO does not persist it. Its plain auto-properties hold one
    /// row's values beside a record number and a validity flag. NavigationItem(false) keeps it out
    /// of navigation.
    /// </summary>
    [NavigationItem(false)]
    public class HRAISI2InvoiceImportBufferRecord {
        public int RecordNumber { get; set; }
        public bool RecordIsValid { get; set; }
        public string CommodityCode { get; set; }
        public float InvoicedQuantity { get; set; }
        public string MeasureUnit { get; set; }
        public float NettoWeight { get; set; }
        public float InvoicedPrice { get; set; }
        public decimal InvoicedAmount { get; set; }
        public string Name { get; set; }
        public string GoodsCode { get; set; }
        public string CountryOfOriginCode { get; set; }
        public float VATRate { get; set; }
        public string PreferentialOriginCode { get; set; }
        public string PreferentialOriginDocumentCode { get; set; }
        public bool HasPreferentialOrigin { get; set; }
    }
}
