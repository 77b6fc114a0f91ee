/*
 * Persistent XPO object for one consignment of an AES EXT declaration. It holds the consignment's
 * parties, its location-of-goods data, its gross mass and several aggregated child collections,
 * chiefly the consignment items and the countries of routing. Class-level rules run on save: they
 * check gross mass against the item masses, require a positive mass and warn when the carrier has
 * no EORI. UpdateTotals, which code in the same assembly can call, rebuilds GrossMass from the
 * items unless SkipUpdateTotals is set. The routing countries are sorted by Seq when the object
 * loads, and renumbered on save when any of them still has Seq 0.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.EXT
{
    /// <summary>
    /// The first rule compares GrossMass with the sum of the items' GrossMass. For example, items
    /// of 10.5 and 4.5 give 15, so a mass of 14 blocks the save and 15 or more passes.
    /// SkipNullOrEmptyValues = false makes the rule run even when the values are empty. The third
    /// rule is only a Warning, so a carrier without an EORI reports a message but does not stop the
    /// save.
    /// </summary>
    [DevExpress.ExpressApp.DC.XafDisplayName("Consignment")]
    [DefaultProperty("ReferenceNumberUCR")]
    [RuleCriteria("AESEXT-NP001-cs", DefaultContexts.Save, "GrossMass >= ConsignmentItem.sum(GrossMass)",
 CustomMessageTemplate = "PE 1804 Bruto masa na pošiljci mora biti jednak ili veći od zbroja podataka unesenih u PE 1804 na nivou stavke.",
 UsedProperties = "GrossMass,ConsignmentItem", ResultType = ValidationResultType.Error,
 SkipNullOrEmptyValues = false)]

    [RuleCriteria("AESEXT-cs-GrossMass", DefaultContexts.Save, "GrossMass > 0 ", Name = "GrossMass",
        CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa mora biti veća od nule.", UsedProperties = "GrossMass", ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXT-cs-Carrier-EORI", DefaultContexts.Save, "!IsnullOrEmpty(Carrier.EORI)", Name = "Carrier",
       CustomMessageTemplate = "Prijevoznik bez EORI broja će biti prijavljen s ADHOC EORI brojem.", UsedProperties = "Carrier", ResultType = ValidationResultType.Warning)]
    public class AESEXTConsignment : BaseObject
    {

        /// <summary>
        /// This is a plain field marked NonPersistent, so it is never stored. It starts as false in
        /// every new or loaded instance. While it is true, UpdateTotals returns at once and
        /// GrossMass keeps whatever value it already has.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool SkipUpdateTotals;


        /// <summary>
        /// XPO creates and loads objects through this Session constructor, so it must stay and must
        /// pass the session to the base class.
        /// </summary>
        public AESEXTConsignment(Session session) : base(session)
        {
        }

        /// <summary>
        /// XPO calls AfterConstruction once for a newly created object and not for one loaded from
        /// storage. Defaults placed here would therefore apply only to new consignments.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            // The base OnSaving runs first, so the base class does its own pre-save work before
            // the routing countries are renumbered.
            base.OnSaving();

            // CountryOfRoutingOfConsignment is checked for null before it is used in a LINQ query.
            if (CountryOfRoutingOfConsignment != null)
            {
                // Renumbering runs only when at least one routing entry has Seq 0. For example,
                // Seq values 1, 2, 0 trigger it, while 1, 2, 3 leave the collection untouched.
                // Saves where nothing was added or reset therefore skip the call.
                if (CountryOfRoutingOfConsignment.Where(x => x.Seq==0).Count() > 0)
                {
                    // The whole collection goes to the static Renumerate of the routing class,
                    // which sets the sequence values there.
                    AESEXTCountryOfRoutingOfConsignment.Renumerate(CountryOfRoutingOfConsignment);
                }
            }


        }

        protected override void OnLoaded()
        {
            // OnLoaded runs after XPO has filled the object from storage. It calls the base class
            // first, then adjusts the collection.
            base.OnLoaded();
            // Setting Sorting makes the routing collection list its entries in ascending Seq
            // order. This holds for views and for code that iterates it after load.
            this.CountryOfRoutingOfConsignment.Sorting = new SortingCollection(new SortProperty("Seq", DevExpress.Xpo.DB.SortingDirection.Ascending));
        }

        /// <summary>
        /// UpdateTotals overwrites GrossMass with the sum of the item masses. It is internal, so
        /// only code in this assembly can call it. It returns early while SkipUpdateTotals is true.
        /// </summary>
        internal void UpdateTotals()
        {
            if (SkipUpdateTotals) return;

            // new decimal() is 0, so the mass sum starts from zero.
            decimal _GrossMass = new decimal();
            int _NumberOfPackages = 0;
            // Each item adds its own GrossMass. Items of 12.5 and 7.25 give 19.75. An empty
            // ConsignmentItem collection leaves the sum at 0, and saving with that value then
            // fails the GrossMass > 0 rule.
            foreach (AESEXTConsignmentItem _item in this.ConsignmentItem)
            {
                _GrossMass += _item.GrossMass;
                _NumberOfPackages += _item.Packaging.Sum(x => x.NumberOfPackages);
            }
            // The total goes through the property setter rather than the field. SetPropertyValue
            // then records the change, so XPO writes it on the next commit and bound views
            // refresh.
            this.GrossMass = _GrossMass;
        }



        private bool _ContainerIndicator;
        [XafDisplayName("ContainerIndicator"), ToolTip("Container Indicator")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public bool ContainerIndicator
        {
            get { return _ContainerIndicator; }
            // SetPropertyValue stores the value and raises change notification only when the value
            // differs. Every persistent property below uses this same pattern.
            set { SetPropertyValue(nameof(ContainerIndicator), ref _ContainerIndicator, value); }
        }

        /// <summary>
        /// GrossMass is entered by hand or set by UpdateTotals. The class-level rules check it
        /// against the item masses and require it to be above zero.
        /// </summary>
        private decimal _GrossMass;
        [XafDisplayName("GrossMass")]
        [ModelDefault("DisplayFormat", "#,0.######")]
        [ModelDefault("EditMask", "n3")]
        [ToolTip("GrossMass")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        private String _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public String ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        private Party _Carrier;
        [XafDisplayName("Carrier")]
        [ToolTip("Carrier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        [RuleRequiredField(ResultType = ValidationResultType.Error)]
        public Party Carrier
        {
            get { return _Carrier; }
            set { SetPropertyValue(nameof(Carrier), ref _Carrier, value); }
        }

        private Party _Consignor;
        [XafDisplayName("Consignor")]
        [ToolTip("Consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Consignor
        {
            get { return _Consignor; }
            set { SetPropertyValue(nameof(Consignor), ref _Consignor, value); }
        }

        private Party _Consignee;
        [XafDisplayName("Consignee")]
        [ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Consignee
        {
            get { return _Consignee; }
            set { SetPropertyValue(nameof(Consignee), ref _Consignee, value); }
        }


        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Aggregated, Association("AESEXTConsignment - AESEXTAdditionalSupplyChainActor")]
        public XPCollection<AESEXTAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<AESEXTAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
        }

        [Aggregated, Association("AESEXTConsignment - AESEXTTransportEquipment")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESEXTTransportEquipment> TransportEquipment
        {
            get { return GetCollection<AESEXTTransportEquipment>(nameof(TransportEquipment)); }
        }

        private RDTypeOfLocation _LocationOfGoodsType;
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField(ResultType = ValidationResultType.Error)]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get { return _LocationOfGoodsType; }
            set { SetPropertyValue(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value); }
        }

        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField(ResultType = ValidationResultType.Error)]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get { return _LocationOfGoodsQualifierOfIdentification; }
            set { SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value); }
        }

        private String _LocationOfGoodsAuthorisationNumber;
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public String LocationOfGoodsAuthorisationNumber
        {
            get { return _LocationOfGoodsAuthorisationNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAuthorisationNumber), ref _LocationOfGoodsAuthorisationNumber, value); }
        }

        private String _LocationOfGoodsAdditionalIdentifier;
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public String LocationOfGoodsAdditionalIdentifier
        {
            get { return _LocationOfGoodsAdditionalIdentifier; }
            set { SetPropertyValue(nameof(LocationOfGoodsAdditionalIdentifier), ref _LocationOfGoodsAdditionalIdentifier, value); }
        }

        private String _LocationOfGoodsUN_LOCODE;
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public String LocationOfGoodsUN_LOCODE
        {
            get { return _LocationOfGoodsUN_LOCODE; }
            set { SetPropertyValue(nameof(LocationOfGoodsUN_LOCODE), ref _LocationOfGoodsUN_LOCODE, value); }
        }

        private CustomsOffice _LocationOfGoodsCustomsOffice;
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField("AESEXT-cs-LocationOfGoodsCustomsOffice-R", DefaultContexts.Save, TargetCriteria = "LocationOfGoodsQualifierOfIdentification.Code = 'V'", ResultType = ValidationResultType.Error)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get { return _LocationOfGoodsCustomsOffice; }
            set { SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value); }
        }

        private String _LocationOfGoodsGNSSLatitude;
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public String LocationOfGoodsGNSSLatitude
        {
            get { return _LocationOfGoodsGNSSLatitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLatitude), ref _LocationOfGoodsGNSSLatitude, value); }
        }

        private String _LocationOfGoodsGNSSLongitude;
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public String LocationOfGoodsGNSSLongitude
        {
            get { return _LocationOfGoodsGNSSLongitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLongitude), ref _LocationOfGoodsGNSSLongitude, value); }
        }

        private Party _LocationOfGoodsEconomicOperator;
        /// <summary>
        /// The backing field is named without GNSS, but nameof(LocationOfGoodsGNSSEconomicOperator)
        /// makes change notification use the property's name.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get { return _LocationOfGoodsEconomicOperator; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSEconomicOperator), ref _LocationOfGoodsEconomicOperator, value); }
        }

        private String _LocationOfGoodsAddressStreetAndNumber;
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public String LocationOfGoodsAddressStreetAndNumber
        {
            get { return _LocationOfGoodsAddressStreetAndNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressStreetAndNumber), ref _LocationOfGoodsAddressStreetAndNumber, value); }
        }

        private String _LocationOfGoodsAddressPostcode;
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public String LocationOfGoodsAddressPostcode
        {
            get { return _LocationOfGoodsAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressPostcode), ref _LocationOfGoodsAddressPostcode, value); }
        }

        private String _LocationOfGoodsAddressCity;
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public String LocationOfGoodsAddressCity
        {
            get { return _LocationOfGoodsAddressCity; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCity), ref _LocationOfGoodsAddressCity, value); }
        }

        private Country _LocationOfGoodsAddressCountry;
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get { return _LocationOfGoodsAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCountry), ref _LocationOfGoodsAddressCountry, value); }
        }

        private String _LocationOfGoodsPostcodeAddressHouseNumber;
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public String LocationOfGoodsPostcodeAddressHouseNumber
        {
            get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressHouseNumber), ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
        }

        private String _LocationOfGoodsPostcodeAddressPostcode;
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public String LocationOfGoodsPostcodeAddressPostcode
        {
            get { return _LocationOfGoodsPostcodeAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressPostcode), ref _LocationOfGoodsPostcodeAddressPostcode, value); }
        }

        private Country _LocationOfGoodsPostcodeAddressCountry;
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get { return _LocationOfGoodsPostcodeAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressCountry), ref _LocationOfGoodsPostcodeAddressCountry, value); }
        }

        private ContactPerson _LocationOfGoodsContactPerson;
        /// <summary>
        /// The contact person is placed in the Participants layout group rather than in
        /// LocationOfGoods, though it is hidden in all views by default.
        /// </summary>
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        public ContactPerson LocationOfGoodsContactPerson
        {
            get { return _LocationOfGoodsContactPerson; }
            set { SetPropertyValue(nameof(LocationOfGoodsContactPerson), ref _LocationOfGoodsContactPerson, value); }
        }




        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTCountryOfRoutingOfConsignment"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [RuleValueComparison("AESEXT-CS-CountryOfRoutingOfConsignment", DefaultContexts.Save,
                     ValueComparisonType.GreaterThan, 0, TargetCollectionAggregate = Aggregate.Count)]
        public XPCollection<AESEXTCountryOfRoutingOfConsignment> CountryOfRoutingOfConsignment
        {
            // The string passed to GetCollection must equal the property name for XPO to resolve
            // the association.
            get { return base.GetCollection<AESEXTCountryOfRoutingOfConsignment>("CountryOfRoutingOfConsignment"); }
        }



        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTPreviousDocument"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXTPreviousDocument> PreviousDocument
        {
            get { return base.GetCollection<AESEXTPreviousDocument>("PreviousDocument"); }
        }

        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTSupportingDocument"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXTSupportingDocument> SupportingDocument
        {
            get { return base.GetCollection<AESEXTSupportingDocument>("SupportingDocument"); }
        }

        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTTransportDocument"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESEXTTransportDocument> TransportDocument
        {
            get { return base.GetCollection<AESEXTTransportDocument>("TransportDocument"); }
        }

        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTAdditionalReference"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXTAdditionalReference> AdditionalReference
        {
            get { return base.GetCollection<AESEXTAdditionalReference>("AdditionalReference"); }
        }

        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTAdditionalInformation"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXTAdditionalInformation> AdditionalInformation
        {
            get { return base.GetCollection<AESEXTAdditionalInformation>("AdditionalInformation"); }
        }

        private RDTransportChargesMethodOfPayment _MethodOfPayment;
        [XafDisplayName("TransportChargesMethodOfPayment")]
        [ToolTip("Method Of Payment of transport charges")]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        [DevExpress.Xpo.Association("AESEXTConsignment - AESEXTConsignmentItem"), DevExpress.Xpo.Aggregated]
        [RuleUniqueValue("AESEXT-NP001-C", DefaultContexts.Save,
                 Name = "NP0001", ResultType = ValidationResultType.Error,
                 TargetPropertyName = "DeclarationGoodsItemNumber",
                 CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESEXTConsignmentItem> ConsignmentItem
        {
            // The items in this collection feed both UpdateTotals and the class-level rule
            // comparing GrossMass with the item sum.
            get { return base.GetCollection<AESEXTConsignmentItem>("ConsignmentItem"); }
        }


        private AESEXTHeader _Header;
        /// <summary>
        /// Browsable(false) keeps Header out of the UI. It links the consignment to its
        /// AESEXTHeader and is set through the same change-tracking setter as the other properties.
        /// </summary>
        [Browsable(false)]
        public AESEXTHeader Header
        {
            get
            {
                return _Header;
            }
            set
            {
                SetPropertyValue(nameof(Header), ref _Header, value);
            }
        }



    }
}
