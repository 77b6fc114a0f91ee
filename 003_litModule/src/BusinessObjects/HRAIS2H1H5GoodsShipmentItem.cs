/*
 * Stores one goods item of an H1-H5 declaration and keeps its customs value in step with the
 * invoiced amount. Changing ItemAmountInvoiced runs CalculateValues. That method adds the item's
 * live additions, subtracts its B-coded deductions, writes CustomsValue and calls the header's
 * UpdateTotals. The item belongs to a header and to a goods shipment at the same time, and setting
 * the header fills in the shipment when none is set yet. Most other members are persisted fields
 * and owned collections with no logic of their own.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using lit.Module.BusinessObjects.HRAIS2H1H5;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Goods item of an H1-H5 declaration: tariff codes, origin, procedure, masses, invoiced
    /// amount, customs value and the item-level documents, duties and taxes.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("GoodsShipmentItem")]
    public class HRAIS2H1H5GoodsShipmentItem : BaseObject
    {
        /// <summary>
        /// XPO creates and loads items through this constructor inside the given session.
        /// </summary>
        public HRAIS2H1H5GoodsShipmentItem(Session session) : base(session) { }

        /// <summary>
        /// Customs value = invoiced amount plus the item's additions, less its deductions (codes
        /// starting with B); the header totals follow.
        /// </summary>
        public void CalculateValues(string initiator)
        {
            // Property setters also fire while XPO loads the object from the database; returning
            // here keeps a load from recalculating and from touching the header.
            if (IsLoading) return;
            // Deleted children can remain in the collection until the session commits, so they are
            // filtered out. An entry counts as a deduction only when its code text starts with an
            // upper-case B, and an entry with a null Code counts as an addition. Example: invoiced
            // 1000, additions 50 and 30 and a B deduction of 20 give 1000 + 50 + 30 - 20 = 1060.
            // With no entries the customs value equals the invoiced amount.
            CustomsValue = ItemAmountInvoiced + AdditionsAndDeductions.Where(x => !x.IsDeleted)
                .Sum(x => x.Code?.Code != null && x.Code.Code.StartsWith("B") ? -x.Amount : x.Amount);
            // Skipped when the item has no header yet, so a new item still gets its CustomsValue
            // without failing.
            HRAIS2H1H5Header?.UpdateTotals();
        }

        /// <summary>
        /// Hidden caption used as the DefaultProperty. Because it is a PersistentAlias written in
        /// criteria language, it can also be used in filters and sorting, and EvaluateAlias
        /// computes it on the object.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));
        private string _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber")]
        public string DeclarationGoodsItemNumber { get => _DeclarationGoodsItemNumber; set => SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        private RDProcedureRequested _RequestedProcedure;
        [XafDisplayName("RequestedProcedure")]
        public RDProcedureRequested RequestedProcedure { get => _RequestedProcedure; set => SetPropertyValue(nameof(RequestedProcedure), ref _RequestedProcedure, value); }
        private RDPreviousProcedure _PreviousProcedure;
        [XafDisplayName("PreviousProcedure")]
        public RDPreviousProcedure PreviousProcedure { get => _PreviousProcedure; set => SetPropertyValue(nameof(PreviousProcedure), ref _PreviousProcedure, value); }
        private RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("NatureOfTransaction")]
        public RDNatureOfTransaction NatureOfTransaction { get => _NatureOfTransaction; set => SetPropertyValue(nameof(NatureOfTransaction), ref _NatureOfTransaction, value); }
        private RDPreference _Preference;
        [XafDisplayName("Preference")]
        public RDPreference Preference { get => _Preference; set => SetPropertyValue(nameof(Preference), ref _Preference, value); }
        private Country _CountryOfOrigin;
        [XafDisplayName("CountryOfOrigin")]
        public Country CountryOfOrigin { get => _CountryOfOrigin; set => SetPropertyValue(nameof(CountryOfOrigin), ref _CountryOfOrigin, value); }
        private Country _CountryOfPreferentialOrigin;
        [XafDisplayName("CountryOfPreferentialOrigin")]
        public Country CountryOfPreferentialOrigin { get => _CountryOfPreferentialOrigin; set => SetPropertyValue(nameof(CountryOfPreferentialOrigin), ref _CountryOfPreferentialOrigin, value); }
        /// <summary>
        /// Size caps these columns: 512 characters for the description, 8 for CUSCode and 6 for the
        /// quota order number.
        /// </summary>
        private string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods"), Size(512)]
        public string DescriptionOfGoods { get => _DescriptionOfGoods; set => SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        private string _CUSCode;
        [XafDisplayName("CUSCode"), Size(8)]
        public string CUSCode { get => _CUSCode; set => SetPropertyValue(nameof(CUSCode), ref _CUSCode, value); }
        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        public TARICGoodsNomenclature CommodityCode { get => _CommodityCode; set => SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value); }
        private string _QuotaOrderNumber;
        [XafDisplayName("QuotaOrderNumber"), Size(6)]
        public string QuotaOrderNumber { get => _QuotaOrderNumber; set => SetPropertyValue(nameof(QuotaOrderNumber), ref _QuotaOrderNumber, value); }
        private float _GrossMass;
        [XafDisplayName("GrossMass"), ModelDefault("DisplayFormat", "n3"), ModelDefault("EditMask", "n3")]
        public float GrossMass { get => _GrossMass; set => SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        private float _NetMass;
        [XafDisplayName("NetMass"), ModelDefault("DisplayFormat", "n3"), ModelDefault("EditMask", "n3")]
        public float NetMass { get => _NetMass; set => SetPropertyValue(nameof(NetMass), ref _NetMass, value); }
        private RDMeasurementUnitAndQualifier _SupplementaryUnitsMeasurementUnit;
        [XafDisplayName("SupplementaryUnitsMeasurementUnit")]
        public RDMeasurementUnitAndQualifier SupplementaryUnitsMeasurementUnit { get => _SupplementaryUnitsMeasurementUnit; set => SetPropertyValue(nameof(SupplementaryUnitsMeasurementUnit), ref _SupplementaryUnitsMeasurementUnit, value); }
        private double _SupplementaryUnits;
        [XafDisplayName("SupplementaryUnits")]
        public double SupplementaryUnits { get => _SupplementaryUnits; set => SetPropertyValue(nameof(SupplementaryUnits), ref _SupplementaryUnits, value); }
        private decimal _ItemAmountInvoiced;
        [XafDisplayName("ItemAmountInvoiced"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal ItemAmountInvoiced
        {
            get => _ItemAmountInvoiced;
            // SetPropertyValue returns true only when the value actually changed, so assigning the
            // same amount does nothing, and loading and saving are excluded as well. Only this
            // setter triggers the calculation in this class: an edit to AdditionsAndDeductions
            // leaves CustomsValue unchanged until CalculateValues is called.
            set { if (SetPropertyValue(nameof(ItemAmountInvoiced), ref _ItemAmountInvoiced, value) && !IsLoading && !IsSaving) CalculateValues(nameof(ItemAmountInvoiced)); }
        }
        private decimal _CustomsValue;
        /// <summary>
        /// Read-only in the UI because CalculateValues writes it; a value set directly is replaced
        /// at the next recalculation.
        /// </summary>
        [XafDisplayName("CustomsValue"), ModelDefault("DisplayFormat", "n"), ModelDefault("AllowEdit", "False")]
        public decimal CustomsValue { get => _CustomsValue; set => SetPropertyValue(nameof(CustomsValue), ref _CustomsValue, value); }
        private decimal _StatisticalValue;
        [XafDisplayName("StatisticalValue"), ModelDefault("DisplayFormat", "n")]
        public decimal StatisticalValue { get => _StatisticalValue; set => SetPropertyValue(nameof(StatisticalValue), ref _StatisticalValue, value); }
        private decimal _TotalDutiesAndTaxesAmount;
        [XafDisplayName("TotalDutiesAndTaxesAmount"), ModelDefault("DisplayFormat", "n")]
        public decimal TotalDutiesAndTaxesAmount { get => _TotalDutiesAndTaxesAmount; set => SetPropertyValue(nameof(TotalDutiesAndTaxesAmount), ref _TotalDutiesAndTaxesAmount, value); }
        private HRAIS2H1H5DutiesAndTaxes _DutyAndTax;
        /// <summary>
        /// DataSourceProperty limits the lookup to this item's own DutiesAndTaxes collection, so a
        /// duty belonging to another item cannot be picked.
        /// </summary>
        [XafDisplayName("DutyAndTax"), DataSourceProperty(nameof(DutiesAndTaxes))]
        public HRAIS2H1H5DutiesAndTaxes DutyAndTax { get => _DutyAndTax; set => SetPropertyValue(nameof(DutyAndTax), ref _DutyAndTax, value); }
        private HRAIS2H1H5CalculationOfTaxesItemOfficial _CalculationOfTaxesItemOfficial;
        /// <summary>
        /// Owned by the item and read-only in the UI. NonCloneable leaves it out when the item is
        /// cloned, so a copy starts without it.
        /// </summary>
        [XafDisplayName("CalculationOfTaxes"), NonCloneable, Aggregated, ModelDefault("AllowEdit", "False")]
        public HRAIS2H1H5CalculationOfTaxesItemOfficial CalculationOfTaxesItemOfficial { get => _CalculationOfTaxesItemOfficial; set => SetPropertyValue(nameof(CalculationOfTaxesItemOfficial), ref _CalculationOfTaxesItemOfficial, value); }

        /// <summary>
        /// Aggregated collections are edited inside the item's view and deleted together with the
        /// item.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5Authorisation"), Aggregated]
        public XPCollection<HRAIS2H1H5Authorisation> Authorisation => GetCollection<HRAIS2H1H5Authorisation>(nameof(Authorisation));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalProcedure"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalProcedure> AdditionalProcedure => GetCollection<HRAIS2H1H5AdditionalProcedure>(nameof(AdditionalProcedure));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalSupplyChainActor"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalSupplyChainActor> AdditionalSupplyChainActor => GetCollection<HRAIS2H1H5AdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5TARICAdditionalCode"), Aggregated]
        public XPCollection<HRAIS2H1H5TARICAdditionalCode> TARICAdditionalCode => GetCollection<HRAIS2H1H5TARICAdditionalCode>(nameof(TARICAdditionalCode));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5NationalAdditionalCode"), Aggregated]
        public XPCollection<HRAIS2H1H5NationalAdditionalCode> NationalAdditionalCode => GetCollection<HRAIS2H1H5NationalAdditionalCode>(nameof(NationalAdditionalCode));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5Packaging"), Aggregated]
        public XPCollection<HRAIS2H1H5Packaging> Packaging => GetCollection<HRAIS2H1H5Packaging>(nameof(Packaging));
        /// <summary>
        /// Previous and supporting documents use item-level classes of their own, while the
        /// transport documents, references, information and other lists reuse the shipment's
        /// classes through separately named associations.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5GoodsShipmentItemPreviousDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5GoodsShipmentItemPreviousDocument> PreviousDocument => GetCollection<HRAIS2H1H5GoodsShipmentItemPreviousDocument>(nameof(PreviousDocument));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5GoodsShipmentItemSupportingDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5GoodsShipmentItemSupportingDocument> SupportingDocument => GetCollection<HRAIS2H1H5GoodsShipmentItemSupportingDocument>(nameof(SupportingDocument));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5TransportDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5TransportDocument> TransportDocument => GetCollection<HRAIS2H1H5TransportDocument>(nameof(TransportDocument));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalReference"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalReference> AdditionalReference => GetCollection<HRAIS2H1H5AdditionalReference>(nameof(AdditionalReference));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalInformation"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalInformation> AdditionalInformation => GetCollection<HRAIS2H1H5AdditionalInformation>(nameof(AdditionalInformation));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalFiscalReference"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalFiscalReference> AdditionalFiscalReference => GetCollection<HRAIS2H1H5AdditionalFiscalReference>(nameof(AdditionalFiscalReference));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionsAndDeductions"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionsAndDeductions> AdditionsAndDeductions => GetCollection<HRAIS2H1H5AdditionsAndDeductions>(nameof(AdditionsAndDeductions));
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5DutiesAndTaxes"), Aggregated]
        public XPCollection<HRAIS2H1H5DutiesAndTaxes> DutiesAndTaxes => GetCollection<HRAIS2H1H5DutiesAndTaxes>(nameof(DutiesAndTaxes));
        /// <summary>
        /// Not aggregated and read-only in the UI. The name has no spaces around the dash, and the
        /// other end must repeat it exactly for XPO to pair the two.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem-HRAIS2H1H5InvoiceItem")]
        [ModelDefault("AllowEdit", "False")]
        public XPCollection<HRAIS2H1H5InvoiceItem> InvoiceItems => GetCollection<HRAIS2H1H5InvoiceItem>(nameof(InvoiceItems));

        /// <summary>
        /// Pairs with GoodsShipmentItem on the shipment; the name matches that collection's
        /// association exactly, and assigning this adds the item to the collection.
        /// </summary>
        private HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5GoodsShipmentItem")]
        public HRAIS2H1H5GoodsShipment GoodsShipment { get => _GoodsShipment; set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        private HRAIS2H1H5Header _HRAIS2H1H5Header;
        [Association("HRAIS2H1H5Header - HRAIS2H1H5GoodsShipmentItem")]
        [Browsable(false)]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get => _HRAIS2H1H5Header;
            set
            {
                // The header is stored even when null. GoodsShipment is filled only for a non-null
                // header during normal editing, and only when the item has no shipment yet. So a
                // shipment chosen earlier is kept, and a header without a GoodsShipment leaves the
                // item's shipment null.
                SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5Header, value);
                // An item added to the declaration joins its main shipment, as the I1 item does.
                if (!IsLoading && !IsSaving && value != null && GoodsShipment == null)
                    GoodsShipment = value.GoodsShipment;
            }
        }
    }
}
