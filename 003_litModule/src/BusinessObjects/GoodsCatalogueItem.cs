/*
 * Describes one line of a goods catalogue: a required name and seller item id, a net price, the
 * unit it is ordered in, its origin country, a TARIC commodity code and two numeric factors. It
 * has no navigation entry of its own and is reached through its parent catalogue. The parent's
 * aggregated CatalogueLine collection is the other side of the GoodsCatalogue reference.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Lookups and captions show the seller's item id, a field that must be filled before saving.
    /// </summary>
    [NavigationItem(false)]
    [DefaultProperty("SellersItemIdentification")]
    public class GoodsCatalogueItem : BaseObject
    {
        public GoodsCatalogueItem(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private UnitsOfMeasure _OrderableUnit;
        [XafDisplayName("Orderable unit")]
        [ToolTip("Unit of measure in which item can be ordered.")]
        public UnitsOfMeasure OrderableUnit
        {
            get { return _OrderableUnit; }
            set { SetPropertyValue("OrderableUnit", ref _OrderableUnit, value); }
        }
        private decimal _PriceAmount;
        [XafDisplayName("Price")]
        [ToolTip("Standard catalogue price (without VAT)")]
        public decimal PriceAmount
        {
            get { return _PriceAmount; }
            set { SetPropertyValue("PriceAmount", ref _PriceAmount, value); }
        }
        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Name of article")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }
        private string _SellersItemIdentification;
        [XafDisplayName("Sellers item Id")]
        [ToolTip("Sellers item identifier")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string SellersItemIdentification
        {
            get { return _SellersItemIdentification; }
            set { SetPropertyValue("SellersItemIdentification", ref _SellersItemIdentification, value); }
        }
        private Country _OriginCountry;
        [XafDisplayName("Origin country")]
        [ToolTip("Country of origin")]
        public Country OriginCountry
        {
            get { return _OriginCountry; }
            set { SetPropertyValue("OriginCountry", ref _OriginCountry, value); }
        }
        /// <summary>
        /// ImmediatePostData pushes a newly chosen code to the object at once, rather than when the
        /// editor is left. The lookup uses the custom editor registered under the given alias.
        /// </summary>
        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("Commodity Code")]
        [ToolTip("10-digit commodity code according to the TARIC Nomenclature")]
        [ImmediatePostData]
        [EditorAlias("GoodsNomenclatureCodeLookupPropertyEditor")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue("CommodityCode", ref _CommodityCode, value); }
        }
        /// <summary>
        /// These two float factors have no validation or display attributes, and they are 0 on a
        /// new item.
        /// </summary>
        private float _NetWeightFactorRate;
        public float NetWeightFactorRate
        {
            get { return _NetWeightFactorRate; }
            set { SetPropertyValue("NetWeightFactorRate", ref _NetWeightFactorRate, value); }
        }
        private float _SupplementaryUnitFactorRate;
        public float SupplementaryUnitFactorRate
        {
            get { return _SupplementaryUnitFactorRate; }
            set { SetPropertyValue("SupplementaryUnitFactorRate", ref _SupplementaryUnitFactorRate, value); }
        }
        /// <summary>
        /// Parent reference for the "C-C" link. Setting it adds the item to that catalogue's
        /// CatalogueLine, and clearing it removes the item again.
        /// </summary>
        private GoodsCatalogue _GoodsCatalogue;
        [Association("C-C")]
        public GoodsCatalogue GoodsCatalogue
        {
            get { return _GoodsCatalogue; }
            set { SetPropertyValue("GoodsCatalogue", ref _GoodsCatalogue, value); }
        }
    }
}
