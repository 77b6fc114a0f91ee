/*
 * Represents one line of an Intrastat declaration and keeps the parent's aggregates current. The
 * setters for the parent link, net weight, invoiced amount and statistical value call the parent's
 * update methods when a change comes from user or code rather than from XPO loading or saving.
 * Choosing a commodity code also fills the supplementary unit and the CN8 code from the
 * nomenclature record. Save-time rules, some conditional on the parent's flow of goods or on the
 * chosen nomenclature, enforce required fields and positive amounts.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.INST
{
    [DefaultProperty("ItemNr")]
    [RuleCriteria("KP026", DefaultContexts.Save, "StatisticalValue > 0", "Value must be a whole number greater than 0.", UsedProperties = "StatisticalValue", SkipNullOrEmptyValues = false)]
    [RuleCriteria("KP025", DefaultContexts.Save, "InvoicedAmount > 0", "Value must be a whole number greater than 0.", UsedProperties = "InvoicedAmount", SkipNullOrEmptyValues = false)]
    [NavigationItem(false)]
    public class IntrastatItem : BaseObject
    {
        public IntrastatItem(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private Intrastat _Intrastat;
        /// <summary>
        /// XPO pairs this reference with the collection side on Intrastat through the shared
        /// association name, so both sides must carry the same name.
        /// </summary>
        [Association("B-B")]
        public Intrastat Intrastat
        {
            get
            {
                return _Intrastat;
            }
            set
            {
                // The old parent is captured before the assignment because both it and the new
                // parent need their totals refreshed.
                Intrastat oldValue = _Intrastat;
                SetPropertyValue(nameof(Intrastat), ref _Intrastat, value);
                // The refresh is skipped while XPO loads or saves, so reading stored items
                // triggers no recalculation. It is also skipped when the parent did not actually
                // change.
                if (!IsLoading && !IsSaving && oldValue != _Intrastat)
                {
                    // Moving an item from parent A to parent B refreshes A without the item and B
                    // with it. Null entries, as when first attaching or when detaching, are
                    // skipped.
                    foreach (Intrastat parent in new[] { oldValue, _Intrastat })
                    {
                        if (parent == null) continue;
                        parent.UpdateItemsCount(true);
                        parent.UpdateTotalInvoicedAmount(true);
                        parent.UpdateTotalNettoMass(true);
                        parent.UpdateTotalStatisticalValue(true);
                    }
                }
            }
        }

        private int _ItemNr;
        [XafDisplayName("Item Nr."), ToolTip("Number of item.")]
        public int ItemNr
        {
            get
            {
                return _ItemNr;
            }
            set
            {
                SetPropertyValue(nameof(ItemNr), ref _ItemNr, value);
            }
        }

        private string _VATNumber;
        [XafDisplayName("VATNumber"), ToolTip("VAT number of Buyer/Customer")]
        public string VATNumber
        {
            get { return _VATNumber; }
            set { SetPropertyValue(nameof(VATNumber), ref _VATNumber, value); }
        }

        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("Commodity Code"), ToolTip("10-digit commodity code according to the Combined Nomenclature"), RuleRequiredField(DefaultContexts.Save)]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set
            {
                SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
                // Derived values are set only on interactive or code changes, so during loading
                // the stored SU measure and CN8 code stay as persisted.
                if (!IsLoading && !IsSaving)
                {
                    // Copies the nomenclature's supplementary unit, or null when the code is
                    // cleared. This keeps SUMeasureCode in step with the conditional rules on
                    // QuantityInSU and SUMeasureCode.
                    SUMeasureCode = value?.SUMeasureCode;
                    // Writes the backing field directly, then raises the CN8Code change
                    // notification by hand. Clearing the commodity gives an empty string, not
                    // null.
                    _CN8Code = value != null ? value.goodsNomenclatureCode : string.Empty;
                    OnChanged(nameof(CN8Code));
                }
            }
        }

        private string _CN8Code;
        /// <summary>
        /// It is read-only in the UI and hidden from list views, and it is filled from the chosen
        /// commodity code.
        /// </summary>
        [XafDisplayName("CN8 Code"), ToolTip("8-digit commodity code according to the Combined Nomenclature"), ModelDefault("AllowEdit", "False"), VisibleInListView(false)]
        public string CN8Code
        {
            get { return _CN8Code; }
            set { SetPropertyValue(nameof(CN8Code), ref _CN8Code, value); }
        }

        private string _GoodsDescription;
        [XafDisplayName("Goods description"), ToolTip("Commercial or another description of goods"), Size(512), ModelDefault("RowCount", "2")]
        public string GoodsDescription
        {
            get { return _GoodsDescription; }
            set { SetPropertyValue(nameof(GoodsDescription), ref _GoodsDescription, value); }
        }

        private Country _DestinationCountry;
        [XafDisplayName("Destination Country"), ToolTip("Country of destination (for dispatches) or consignment (for arrivals)")]
        public Country DestinationCountry
        {
            get { return _DestinationCountry; }
            set { SetPropertyValue(nameof(DestinationCountry), ref _DestinationCountry, value); }
        }

        private RDDeliveryTerm _DeliveryTermsCode;
        [XafDisplayName("Delivery terms"), ToolTip("Delivery terms code (according to INCOTERMS)"), RuleRequiredField(DefaultContexts.Save)]
        public RDDeliveryTerm DeliveryTermsCode
        {
            get { return _DeliveryTermsCode; }
            set { SetPropertyValue(nameof(DeliveryTermsCode), ref _DeliveryTermsCode, value); }
        }

        private RDPlaceOfDelivery _PlaceOfDeliveryCode;
        [XafDisplayName("Place of delivery"), ToolTip("Code of place of delivery"), RuleRequiredField(DefaultContexts.Save)]
        public RDPlaceOfDelivery PlaceOfDeliveryCode
        {
            get { return _PlaceOfDeliveryCode; }
            set { SetPropertyValue(nameof(PlaceOfDeliveryCode), ref _PlaceOfDeliveryCode, value); }
        }

        private RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("Nature of transaction"), ToolTip("Nature of transaction"), RuleRequiredField(DefaultContexts.Save)]
        public RDNatureOfTransaction NatureOfTransaction
        {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue(nameof(NatureOfTransaction), ref _NatureOfTransaction, value); }
        }

        private RDTransportMode _TransportMode;
        [XafDisplayName("Transport mode"), ToolTip("Code of mode of transport corresponding to the active means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory"), RuleRequiredField(DefaultContexts.Save)]
        public RDTransportMode TransportMode
        {
            get { return _TransportMode; }
            set { SetPropertyValue(nameof(TransportMode), ref _TransportMode, value); }
        }

        private Country _CountryOfOrigin;
        /// <summary>
        /// Required only when the parent declaration's flow of goods has code '1'; for other flows
        /// it may stay empty.
        /// </summary>
        [XafDisplayName("Country of origin"), ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed"), RuleRequiredField("KP004_16_1", DefaultContexts.Save, TargetCriteria = "Intrastat.LookupFlowOfGoods.Code = '1'")]
        public Country CountryOfOrigin
        {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue(nameof(CountryOfOrigin), ref _CountryOfOrigin, value); }
        }

        private double _NetWeight;
        /// <summary>
        /// Checked on save to be above zero only for items the TargetCriteria selects, so items
        /// matching the excluded commodity code may carry zero.
        /// </summary>
        [XafDisplayName("Netto weight"), ToolTip("Mass of goods (in kg) without any packaging"), RuleValueComparison("KP004_17", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCriteria = "CommodityCode.CommodityCode !='27160000'")]
        public double NetWeight
        {
            get { return _NetWeight; }
            set
            {
                SetPropertyValue(nameof(NetWeight), ref _NetWeight, value);
                // Each weight change recomputes the parent's net mass total at once, so the header
                // stays current before saving.
                if (!IsLoading && !IsSaving && Intrastat != null)
                {
                    Intrastat.UpdateTotalNettoMass(true);
                }
            }
        }

        private double _QuantityInSU;
        /// <summary>
        /// This rule and the one on SUMeasureCode apply only when the chosen nomenclature defines a
        /// supplementary unit. In that case the quantity must exceed 0.0 and the measure must be
        /// set.
        /// </summary>
        [XafDisplayName("Quantity in SU"), ToolTip("Quantity in supplementary units, to three decimal places"), RuleValueComparison("KP004_18_1", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0d, Name = "KP004_1", TargetCriteria = "CommodityCode.SUMeasureCode is not null")]
        public double QuantityInSU
        {
            get { return _QuantityInSU; }
            set { SetPropertyValue(nameof(QuantityInSU), ref _QuantityInSU, value); }
        }

        private UnitsOfMeasure _SUMeasureCode;
        [XafDisplayName("SU measure"), ToolTip("Supplementary unit measure"), RuleRequiredField("KP004_18_2", DefaultContexts.Save, Name = "KP004_2", TargetCriteria = "CommodityCode.SUMeasureCode is not null")]
        public UnitsOfMeasure SUMeasureCode
        {
            get { return _SUMeasureCode; }
            set { SetPropertyValue(nameof(SUMeasureCode), ref _SUMeasureCode, value); }
        }

        private decimal _InvoicedAmount;
        [XafDisplayName("Invoiced amount"), ToolTip("Invoiced (payable) amount for goods"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get { return _InvoicedAmount; }
            set
            {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                // Refreshes the parent's invoiced total, as NetWeight does for mass. With no
                // parent, nothing is refreshed here, and the Intrastat setter recomputes all
                // totals when the item is attached.
                if (!IsLoading && !IsSaving && Intrastat != null)
                {
                    Intrastat.UpdateTotalInvoicedAmount(true);
                }
            }
        }

        private decimal _StatisticalValue;
        [XafDisplayName("Statistical value"), ToolTip("Value of goods on the domestic border"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal StatisticalValue
        {
            get
            {
                return _StatisticalValue;
            }
            set
            {
                SetPropertyValue(nameof(StatisticalValue), ref _StatisticalValue, value);
                // Follows the same pattern for the parent's statistical value total.
                if (!IsLoading && !IsSaving && Intrastat != null)
                {
                    Intrastat.UpdateTotalStatisticalValue(true);
                }
            }
        }
    }
}
