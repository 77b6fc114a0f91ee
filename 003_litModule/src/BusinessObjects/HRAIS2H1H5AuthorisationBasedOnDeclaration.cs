/*
 * Persistent XPO model for an authorisation attached to a declaration: a parent holding a party, a
 * period and free-text fields, plus two aggregated child lists of customs offices of discharge and
 * commodity codes. Each commodity code in turn aggregates lists of TARIC and national additional
 * codes. Parent and child are joined by Association attributes whose names must match exactly on
 * both ends. Aggregated makes the children part of the parent, deleted with it and edited in its
 * detail view. Every scalar property writes through SetPropertyValue, which stores the value and
 * raises change notification so the Session tracks it for saving.
 */
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Derives from BaseObject, which supplies the Guid key and persistence; instances live in an
    /// XPO Session.
    /// </summary>
    public class HRAIS2H1H5AuthorisationBasedOnDeclaration : BaseObject
    {
        /// <summary>
        /// XPO calls this constructor when it loads or creates objects, so the Session parameter
        /// must stay.
        /// </summary>
        public HRAIS2H1H5AuthorisationBasedOnDeclaration(Session session) : base(session) { }

        /// <summary>
        /// AfterConstruction runs only when a new object is created, not when one is loaded, so
        /// defaults for new authorisations belong here.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [XafDisplayName("OwnerOfTheGoods")]
        [ToolTip("Owner Of The Goods")]
        public Party OwnerOfTheGoods
        {
            get { return _OwnerOfTheGoods; }
            // SetPropertyValue compares the old and new reference and only notifies and marks the
            // object changed when they differ.
            set { SetPropertyValue<Party>(nameof(OwnerOfTheGoods), ref _OwnerOfTheGoods, value); }
        }

        [XafDisplayName("EstimatedPeriod")]
        [ToolTip("Estimated Period")]
        public int EstimatedPeriod
        {
            get { return _EstimatedPeriod; }
            // An int defaults to 0, so an authorisation whose period was never set persists 0.
            set { SetPropertyValue(nameof(EstimatedPeriod), ref _EstimatedPeriod, value); }
        }

        /// <summary>
        /// Size(2) sets both the column length and the editor length to two characters.
        /// </summary>
        [XafDisplayName("AutomaticExtension")]
        [ToolTip("Automatic Extension")]
        [Size(2)]
        public string AutomaticExtension
        {
            get { return _AutomaticExtension; }
            set { SetPropertyValue(nameof(AutomaticExtension), ref _AutomaticExtension, value); }
        }

        [XafDisplayName("CalculationOfTheAmount")]
        [ToolTip("Calculation Of The Amount")]
        [Size(2)]
        public string CalculationOfTheAmount
        {
            get { return _CalculationOfTheAmount; }
            set { SetPropertyValue(nameof(CalculationOfTheAmount), ref _CalculationOfTheAmount, value); }
        }

        [XafDisplayName("RateOfYield")]
        [ToolTip("Rate Of Yield")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string RateOfYield
        {
            get { return _RateOfYield; }
            set { SetPropertyValue(nameof(RateOfYield), ref _RateOfYield, value); }
        }

        [XafDisplayName("IdentificationOfGoodsCode")]
        [ToolTip("Identification Of Goods Code")]
        [Size(1)]
        public string IdentificationOfGoodsCode
        {
            get { return _IdentificationOfGoodsCode; }
            set { SetPropertyValue(nameof(IdentificationOfGoodsCode), ref _IdentificationOfGoodsCode, value); }
        }

        [XafDisplayName("IdentificationOfGoodsText")]
        [ToolTip("Identification Of Goods Text")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string IdentificationOfGoodsText
        {
            get { return _IdentificationOfGoodsText; }
            set { SetPropertyValue(nameof(IdentificationOfGoodsText), ref _IdentificationOfGoodsText, value); }
        }

        [XafDisplayName("EconomicConditionsCode")]
        [ToolTip("Economic Conditions Code")]
        [Size(2)]
        public string EconomicConditionsCode
        {
            get { return _EconomicConditionsCode; }
            set { SetPropertyValue(nameof(EconomicConditionsCode), ref _EconomicConditionsCode, value); }
        }

        [XafDisplayName("EconomicConditionsText")]
        [ToolTip("Economic Conditions Text")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string EconomicConditionsText
        {
            get { return _EconomicConditionsText; }
            set { SetPropertyValue(nameof(EconomicConditionsText), ref _EconomicConditionsText, value); }
        }

        [XafDisplayName("DetailsOfThePlannedActivites")]
        [ToolTip("Details Of The Planned Activites")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string DetailsOfThePlannedActivites
        {
            get { return _DetailsOfThePlannedActivites; }
            set { SetPropertyValue(nameof(DetailsOfThePlannedActivites), ref _DetailsOfThePlannedActivites, value); }
        }

        [XafDisplayName("AdditionalInformation")]
        [ToolTip("Additional Information")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string AdditionalInformation
        {
            get { return _AdditionalInformation; }
            set { SetPropertyValue(nameof(AdditionalInformation), ref _AdditionalInformation, value); }
        }

        [XafDisplayName("CustomsOfficeOfDischarge")]
        [ToolTip("Customs Office Of Discharge")]
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclaration - HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge> CustomsOfficeOfDischarge
        {
            get
            {
                // GetCollection returns the collection that XPO builds for this association;
                // adding an item sets the child's back reference to this object.
                return GetCollection<HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge>(nameof(CustomsOfficeOfDischarge));
            }
        }

        [Association("HRAIS2H1H5AuthorisationBasedOnDeclaration - HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode> CommodityCode
        {
            get
            {
                return GetCollection<HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode>(nameof(CommodityCode));
            }
        }

        /// <summary>
        /// These backing fields are written only through SetPropertyValue in the setters above, so
        /// every change is tracked.
        /// </summary>
        private Party _OwnerOfTheGoods;
        private int _EstimatedPeriod;
        private string _AutomaticExtension;
        private string _CalculationOfTheAmount;
        private string _RateOfYield;
        private string _IdentificationOfGoodsCode;
        private string _IdentificationOfGoodsText;
        private string _EconomicConditionsCode;
        private string _EconomicConditionsText;
        private string _DetailsOfThePlannedActivites;
        private string _AdditionalInformation;
    }


    /// <summary>
    /// Child row naming one CustomsOffice; through the back reference below it belongs to one
    /// authorisation.
    /// </summary>
    public class HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge : BaseObject
    {
        public HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [XafDisplayName("CustomsOfficeOfDischarge")]
        [ToolTip("Customs Office Of Discharge")]
        public CustomsOffice CustomsOfficeOfDischarge
        {
            get { return _CustomsOfficeOfDischarge; }
            set { SetPropertyValue<CustomsOffice>(nameof(CustomsOfficeOfDischarge), ref _CustomsOfficeOfDischarge, value); }
        }

        /// <summary>
        /// This is the other end of the aggregated collection, so setting it to an authorisation
        /// adds this row to that authorisation's CustomsOfficeOfDischarge list.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclaration - HRAIS2H1H5AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge")]
        public HRAIS2H1H5AuthorisationBasedOnDeclaration HRAIS2H1H5AuthorisationBasedOnDeclaration
        {
            get { return _AuthorisationBasedOnDeclaration; }
            // The backing field drops the HRAIS2H1H5 prefix, but nameof passes the property name,
            // which is the name XPO and data bindings look up.
            set { SetPropertyValue<HRAIS2H1H5AuthorisationBasedOnDeclaration>(nameof(HRAIS2H1H5AuthorisationBasedOnDeclaration), ref _AuthorisationBasedOnDeclaration, value); }
        }

        private CustomsOffice _CustomsOfficeOfDischarge;
        private HRAIS2H1H5AuthorisationBasedOnDeclaration _AuthorisationBasedOnDeclaration;
    }


    /// <summary>
    /// Child row for one commodity: a description, a TARICGoodsNomenclature reference and two
    /// aggregated lists of additional codes, so deleting a commodity code also deletes its
    /// additional codes.
    /// </summary>
    public class HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode : BaseObject
    {
        public HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); }
        }

        /// <summary>
        /// As with the parent's lists, this association name must match the one declared on the
        /// back reference in HRAIS2H1H5TARICAdditionalCode.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode - HRAIS2H1H5TARICAdditionalCode"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2H1H5TARICAdditionalCode> TARICAdditionalCode
        {
            get
            {
                return GetCollection<HRAIS2H1H5TARICAdditionalCode>(nameof(TARICAdditionalCode));
            }
        }

        /// <summary>
        /// National additional codes have their own association, so they are stored and deleted
        /// separately from the TARIC ones.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode - HRAIS2H1H5NationalAdditionalCode"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2H1H5NationalAdditionalCode> NationalAdditionalCode
        {
            get
            {
                return GetCollection<HRAIS2H1H5NationalAdditionalCode>(nameof(NationalAdditionalCode));
            }
        }

        /// <summary>
        /// This is the same association name as the parent's CommodityCode collection, which is how
        /// XPO pairs the two sides.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclaration - HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode")]
        public HRAIS2H1H5AuthorisationBasedOnDeclaration HRAIS2H1H5AuthorisationBasedOnDeclaration
        {
            get { return _AuthorisationBasedOnDeclaration; }
            set { SetPropertyValue<HRAIS2H1H5AuthorisationBasedOnDeclaration>(nameof(HRAIS2H1H5AuthorisationBasedOnDeclaration), ref _AuthorisationBasedOnDeclaration, value); }
        }

        private string _DescriptionOfGoods;
        private TARICGoodsNomenclature _CommodityCode;
        private HRAIS2H1H5AuthorisationBasedOnDeclaration _AuthorisationBasedOnDeclaration;
    }
}
