/*
 * Defines the persisted records of an Intrastat module on XPO and XAF: report line items, a
 * customs status record, a registration record, and two lookup tables of one-character codes. An
 * IntrastatItem hangs off an Intrastat report through the "B-B" association. When a user changes
 * its parent, net weight, invoiced amount or statistical value, it asks the affected report to
 * recompute its totals. These recalculations are skipped while XPO is loading or saving. Choosing
 * a commodity code copies its supplementary unit and CN8 code onto the item. Attribute rules are
 * checked in the Save context, and several of them apply only when their TargetCriteria match.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using Model = DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects {

    /// <summary>
    /// Rules KP025 and KP026 test "(X % 1) == 0 &amp;&amp; X &gt; 0", so 1200 passes, 12.5 fails
    /// because 12.5 % 1 is 0.5, and the default 0 fails too, since SkipNullOrEmptyValues = false
    /// keeps empty values from being skipped.
    /// </summary>
    [NavigationItem(false)]
    [DefaultProperty("ItemNr")]
    [RuleCriteria("KP025", DefaultContexts.Save, "(InvoicedAmount % 1) == 0 && InvoicedAmount > 0", "Value must be a whole number greater than 0.", SkipNullOrEmptyValues = false)]
    [RuleCriteria("KP026", DefaultContexts.Save, "(StatisticalValue % 1) == 0 && StatisticalValue > 0", "Value must be a whole number greater than 0.", SkipNullOrEmptyValues = false)]
    public class IntrastatItem : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/113146/Concepts/Business-Model-Design-Orm/Mapping-to-a-Database)
        public IntrastatItem(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        private Intrastat _Intrastat;
        /// <summary>
        /// XPO pairs the two ends of a relation by association name, so "B-B" has to match the name
        /// used on the collection side in Intrastat.
        /// </summary>
        [Association("B-B")]
        public Intrastat Intrastat {
            get { return _Intrastat; }
            set {
                // The previous parent is captured before SetPropertyValue overwrites the field, so
                // the report the item leaves can still be recomputed.
                var _oldIntrastat = _Intrastat;
                SetPropertyValue("Intrastat", ref _Intrastat, value);
                // The guard lets through only user edits that actually change the reference, so
                // loading from the database or a save in progress never triggers recalculation.
                if (!IsLoading && !IsSaving && _oldIntrastat != _Intrastat) {
                    // Both the old and the new report, where present, have their totals recomputed.
                    foreach (var parent in new[] { _oldIntrastat, _Intrastat }) {
                        // A newly attached item has no old parent, and a detached item has no new
                        // one, so either slot may be null.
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
        [XafDisplayName("Item Nr.")]
        [ToolTip("Number of item.")]
        public int ItemNr {
            get { return _ItemNr; }
            set { SetPropertyValue("ItemNr", ref _ItemNr, value); }
        }

        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("Commodity Code")]
        [ToolTip("10-digit commodity code according to the Combined Nomenclature")]
        [RuleRequiredField(DefaultContexts.Save)]
        public TARICGoodsNomenclature CommodityCode {
            get { return _CommodityCode; }
            set {
                // The side effects run only outside loading and saving, so stored values of
                // SUMeasureCode and CN8Code are not overwritten when an item is read back.
                SetPropertyValue("CommodityCode", ref _CommodityCode, value);
                if (!IsLoading && !IsSaving) {
                    // SUMeasureCode goes through its property setter. Clearing the commodity code
                    // therefore also clears the unit, and the item then falls outside the KP004_18
                    // rules.
                    SUMeasureCode = value != null ? value.SUMeasureCode : null;
                    // The backing field is written directly rather than through SetPropertyValue,
                    // and the notification that follows is raised by hand. A null commodity leaves
                    // an empty string here, not null.
                    _CN8Code = value != null ? value.goodsNomenclatureCode : string.Empty;
                    OnChanged("_CN8Code");
                }
            }
        }
        private string _CN8Code;
        [XafDisplayName("CN8 Code")]
        [ToolTip("8-digit commodity code according to the Combined Nomenclature")]
        [Model.ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        public string CN8Code {
            // The value is read-only in the UI and hidden from list views. It is normally filled
            // by the CommodityCode setter.
            get { return _CN8Code; } // property shall be calculated on commodity code save event just to enable view model filtering on such value
            set { SetPropertyValue("CN8Code", ref _CN8Code, value); }
        }

        private string _GoodsDescription;
        [XafDisplayName("Goods description")]
        [ToolTip("Commercial or another description of goods")]
        [Size(512)]
        [Model.ModelDefault("RowCount", "2")]
        public string GoodsDescription {
            get { return _GoodsDescription; }
            set { SetPropertyValue("GoodsDescription", ref _GoodsDescription, value); }
        }

        private Country _DestinationCountry;
        [XafDisplayName("Destination Country")]
        [ToolTip("Country of destination (for dispatches) or consignment (for arrivals)")]
        public Country DestinationCountry {
            get { return _DestinationCountry; }
            set { SetPropertyValue("DestinationCountry", ref _DestinationCountry, value); }
        }

        private RDDeliveryTerm _DeliveryTermsCode;
        [XafDisplayName("Delivery terms")]
        [ToolTip("Delivery terms code (according to INCOTERMS)")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDDeliveryTerm DeliveryTermsCode {
            get { return _DeliveryTermsCode; }
            set { SetPropertyValue("DeliveryTermsCode", ref _DeliveryTermsCode, value); }
        }

        private RDPlaceOfDelivery _PlaceOfDeliveryCode;
        [XafDisplayName("Place of delivery")]
        [ToolTip("Code of place of delivery")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDPlaceOfDelivery PlaceOfDeliveryCode {
            get { return _PlaceOfDeliveryCode; }
            set { SetPropertyValue("PlaceOfDeliveryCode", ref _PlaceOfDeliveryCode, value); }
        }

        private RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("Nature of transaction")]
        [ToolTip("Nature of transaction")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDNatureOfTransaction NatureOfTransaction {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue("NatureOfTransaction", ref _NatureOfTransaction, value); }
        }

        private RDTransportMode _TransportMode;
        [XafDisplayName("Transport mode")]
        [ToolTip("Code of mode of transport corresponding to the active means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportMode TransportMode {
            get { return _TransportMode; }
            set { SetPropertyValue("TransportMode", ref _TransportMode, value); }
        }
        private Country _CountryOfOrigin;
        [XafDisplayName("Country of origin")]
        [ToolTip("Country where the goods were produced or where the last important phase of production (composition, processing, modification etc.) was completed")]
        [RuleRequiredField("KP004_16_1", DefaultContexts.Save, TargetCriteria = "Intrastat.LookupFlowOfGoods.Code = '1'")] // we are importing goods, so this field is mandatory
        public Country CountryOfOrigin {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue("CountryOfOrigin", ref _CountryOfOrigin, value); }
        }

        private float _NetWeight;
        [XafDisplayName("Netto weight")]
        [ToolTip("Mass of goods (in kg) without any packaging")]
        [RuleRequiredField("KP004_17", DefaultContexts.Save, TargetCriteria = "CommodityCode.CommodityCode !='27160000'")] // not required for the special electricity code, mandatory otherwise
        public float NetWeight {
            get { return _NetWeight; }
            set {
                // The report's net mass total is refreshed on each user edit when the item is
                // already attached. A detached item just stores the value.
                SetPropertyValue("NetWeight", ref _NetWeight, value);
                if (!IsLoading && !IsSaving && Intrastat != null) {
                    Intrastat.UpdateTotalNettoMass(true);
                }
            }
        }

        private float _QuantityInSU;
        [XafDisplayName("Quantity in SU")]
        [ToolTip("Quantity in supplementary units, to three decimal places")]
        [RuleValueComparison("KP004_18_1", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0.0f, TargetCriteria = "CommodityCode.SUMeasureCode is not null", Name = "KP004_1")]
        public float QuantityInSU {
            get { return _QuantityInSU; }
            set { SetPropertyValue("QuantityInSU", ref _QuantityInSU, value); }
        }
        private UnitsOfMeasure _SUMeasureCode;
        [XafDisplayName("SU measure")]
        [ToolTip("Supplementary unit measure")]
        [RuleRequiredField("KP004_18_2", DefaultContexts.Save, TargetCriteria = "CommodityCode.SUMeasureCode is not null", Name = "KP004_2")]
        public UnitsOfMeasure SUMeasureCode {
            get { return _SUMeasureCode; }
            set { SetPropertyValue("SUMeasureCode", ref _SUMeasureCode, value); }
        }

        private decimal _InvoicedAmount;
        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced (payable) amount for goods")]
        [Model.ModelDefault("DisplayFormat", "n")]
        [Model.ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount {
            get { return _InvoicedAmount; }
            set {
                SetPropertyValue("InvoicedAmount", ref _InvoicedAmount, value);
                // Only the invoiced total is recomputed here. The other report totals are
                // untouched by this change.
                if (!IsLoading && !IsSaving && Intrastat != null) {
                    Intrastat.UpdateTotalInvoicedAmount(true);
                }
            }
        }

        private decimal _StatisticalValue;
        [XafDisplayName("Statistical value")]
        [ToolTip("Value of goods on the domestic border")]
        [Model.ModelDefault("DisplayFormat", "n")]
        [Model.ModelDefault("EditMask", "n")]
        public decimal StatisticalValue {
            get { return _StatisticalValue; }
            set {
                SetPropertyValue("StatisticalValue", ref _StatisticalValue, value);
                // This mirrors InvoicedAmount: the value must be a whole positive number under
                // KP026, and an edit refreshes only the statistical value total.
                if (!IsLoading && !IsSaving && Intrastat != null) {
                    Intrastat.UpdateTotalStatisticalValue(true);
                }
            }
        }
    }

    /// <summary>
    /// Holds the customs status of a submission, linking two CustomsG2BMessages records with a
    /// status code and time. All four are non-editable in the UI, so they are set from code.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem(false)]
    [DefaultProperty("StatusCode")]
    public class IntrastatCustomsStatus : BaseObject, ICustomsStatus { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/113146/Concepts/Business-Model-Design-Orm/Mapping-to-a-Database)
        public IntrastatCustomsStatus(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        private CustomsG2BMessages _ActiveMessage;
        [Model.ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages ActiveMessage {
            get { return _ActiveMessage; }
            set { SetPropertyValue("ActiveMessage", ref _ActiveMessage, value); }
        }

        private CustomsG2BMessages _LastMessage;
        [Model.ModelDefault("AllowEdit", "False")]
        public CustomsG2BMessages LastMessage {
            get { return _LastMessage; }
            set { SetPropertyValue("LastMessage", ref _LastMessage, value); }
        }

        private string _StatusCode;
        [Model.ModelDefault("AllowEdit", "False")]
        public string StatusCode {
            get { return _StatusCode; }
            set { SetPropertyValue("StatusCode", ref _StatusCode, value); }
        }

        private DateTime _StatusTime;
        /// <summary>
        /// The "G" format shows the general date with long time, including seconds.
        /// </summary>
        [Model.ModelDefault("DisplayFormat", "{0:G}")]
        [Model.ModelDefault("EditMask", "G")]
        [Model.ModelDefault("AllowEdit", "False")]
        public DateTime StatusTime {
            get { return _StatusTime; }
            set { SetPropertyValue("StatusTime", ref _StatusTime, value); }
        }

        /// <summary>
        /// Builds criteria operands from property-name strings for CriteriaOperator expressions.
        /// Each getter returns a new OperandProperty, and the private constructor blocks instances.
        /// </summary>
        public class Fields {
            private Fields() { }
            public static OperandProperty Intrastat { get { return new OperandProperty("Intrastat"); } }
            public static OperandProperty ActiveMessage { get { return new OperandProperty("ActiveMessage"); } }
            public static OperandProperty LastMessage { get { return new OperandProperty("LastMessage"); } }
            public static OperandProperty StatusCode { get { return new OperandProperty("StatusCode"); } }
        }
    }

    /// <summary>
    /// Stores a registration number with its processing timestamp. It carries no validation rules,
    /// so either value may be left empty.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem(false)]
    [DefaultProperty("RegistrationNumber")]
    public class IntrastatRegistration : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/113146/Concepts/Business-Model-Design-Orm/Mapping-to-a-Database)
        public IntrastatRegistration(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        private DateTime _ProcessingTimestamp;
        public DateTime ProcessingTimestamp {
            get { return _ProcessingTimestamp; }
            set { SetPropertyValue("ProcessingTimestamp", ref _ProcessingTimestamp, value); }
        }
        private string _RegistrationNumber;
        public string RegistrationNumber {
            get { return _RegistrationNumber; }
            set { SetPropertyValue("RegistrationNumber", ref _RegistrationNumber, value); }
        }
    }

    /// <summary>
    /// This lookup table appears under the "Intrastat" navigation group, with its description used
    /// as the display text.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem("Intrastat")]
    [DefaultProperty("Desc")]
    [ImageName("Intrastat Report Types")]
    public class IntrastatReportType : BaseObject {
        public IntrastatReportType(Session session)
            : base(session) {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
        }

        /// <summary>
        /// Size(1) limits the stored code to one character, and RuleRequiredField rejects an empty
        /// code on save.
        /// </summary>
        private string _Code;
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(1)]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Desc;
        public string Desc {
            get { return _Desc; }
            set { SetPropertyValue("Desc", ref _Desc, value); }
        }
    }

    /// <summary>
    /// This is the flow-of-goods lookup whose Code is tested by IntrastatItem's CountryOfOrigin
    /// rule.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem("Intrastat")]
    [DefaultProperty("Desc")]
    [ImageName("Flow of Goods")]
    public class IntrastatFlowOfGoods : BaseObject {
        public IntrastatFlowOfGoods(Session session)
            : base(session) {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here.
        }

        private string _Code;
        /// <summary>
        /// Together with the one-character column, the expression "[12]" limits valid codes to '1'
        /// and '2'. Items whose report uses code '1' must name a country of origin.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression(DefaultContexts.Save, "[12]")]
        [Size(1)]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Desc;
        public string Desc {
            get { return _Desc; }
            set { SetPropertyValue("Desc", ref _Desc, value); }
        }
    }
}
