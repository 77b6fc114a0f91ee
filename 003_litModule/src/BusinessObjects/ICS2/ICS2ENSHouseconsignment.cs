/*
 * Defines a persisted XPO business object for one house consignment. It owns aggregated child
 * collections of goods items, documents, additional information, supply chain actors, routing
 * countries, transport equipment and passive border transport means. It also refers to buyer,
 * seller, contact persons, countries and reference-data records. Validation is mostly declarative,
 * through class-level and property-level rule attributes plus computed boolean properties read by
 * RuleFromBoolProperty, and most of these report warnings. Gross mass is summed from the goods
 * items on request. Saving asks the master consignment's header to recompute its totals. Assigning
 * a master consignment gives this object the next free house consignment number among its
 * siblings.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using System;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2
{
    // Class-level criteria rules checked on save. The party rules warn when the buyer or seller
    // name or address parts are empty. The C3004 and C3006 criteria forbid a UNLOCODE once a
    // location or country is entered. The required-field rules on the location and country
    // properties demand those two when the UNLOCODE is empty. Together they accept either a
    // UNLOCODE alone or location and country without it. The two UNLOCODE criteria set no
    // ResultType, so they use the rule default rather than Warning.
    [DevExpress.Persistent.Validation.RuleCriteria("ICS2-HC-GoodsItem-1", DevExpress.Persistent.Validation.DefaultContexts.Save, "GoodsItem.Count() > 0", Name = "GoodsItem", CustomMessageTemplate = "Pošiljka mora imati stavke.", UsedProperties = "GoodsItem", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
    [DevExpress.Persistent.Validation.RuleCriteria("ICS2-mc-Buyer-Name-M", DevExpress.Persistent.Validation.DefaultContexts.Save, "!IsNullOrEmpty(Buyer.Name)", Name = "Buyer", CustomMessageTemplate = "Naziv deklaranta je obavezan podatak", UsedProperties = "Buyer", ResultType = ValidationResultType.Warning)]
    [DevExpress.Persistent.Validation.RuleCriteria("ICS2-mc-Buyer-Address-M", DevExpress.Persistent.Validation.DefaultContexts.Save, "!IsNullOrEmpty(Buyer.StreetName) && !IsNullOrEmpty(Buyer.StreetName) && !IsNullOrEmpty(Buyer.BuildingNumber) && !IsNullOrEmpty(Buyer.PostalZone) && !IsNullOrEmpty(Buyer.CityName) && !IsNullOrEmpty(Buyer.Country.a2Code)", Name = "Buyer", CustomMessageTemplate = "Adresa kupca je obavezan podatak", UsedProperties = "Buyer", ResultType = ValidationResultType.Warning)]
    [DevExpress.Persistent.Validation.RuleCriteria("ICS2-mc-Seller-Name-M", DevExpress.Persistent.Validation.DefaultContexts.Save, "!IsNullOrEmpty(Seller.Name)", Name = "Seller", CustomMessageTemplate = "Naziv deklaranta je obavezan podatak", UsedProperties = "Seller", ResultType = ValidationResultType.Warning)]
    [DevExpress.Persistent.Validation.RuleCriteria("ICS2-mc-Seller-Address-M", DevExpress.Persistent.Validation.DefaultContexts.Save, "!IsNullOrEmpty(Seller.StreetName) && !IsNullOrEmpty(Seller.StreetName) && !IsNullOrEmpty(Seller.BuildingNumber) && !IsNullOrEmpty(Seller.PostalZone) && !IsNullOrEmpty(Seller.CityName) && !IsNullOrEmpty(Seller.Country.a2Code)", Name = "Seller", CustomMessageTemplate = "Adresa prodavatelja je obavezan podatak", UsedProperties = "Seller", ResultType = ValidationResultType.Warning)]
    [DevExpress.Persistent.Validation.RuleCriteria ("ICS2-hc-C3004-PlaceOfAcceptanceUNLOCODE-N", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", Name = "C3004", CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.", UsedProperties = "PlaceOfAcceptanceUNLOCODE", TargetCriteria = "!IsNullOrEmpty(PlaceOfAcceptanceLocation) || !IsNullOrEmpty(PlaceOfAcceptanceAddressCountry)")]
    [DevExpress.Persistent.Validation.RuleCriteria ("ICS2-hc-C3006-PlaceOfDeliveryUNLOCODE-N", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", Name = "C3006", CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.", UsedProperties = "PlaceOfDeliveryUNLOCODE", TargetCriteria = "!IsNullOrEmpty(PlaceOfDeliveryLocation) || !IsNullOrEmpty(PlaceOfDeliveryAddressCountry)")]
    public class ICS2ENSHouseConsignment : BaseObject
    {
        // Public non-persistent switch read only by UpdateTotals. While it is true, UpdateTotals
        // returns at once and TotalGrossMass keeps its last value.
        [NonPersistent, Browsable(false)]
        public bool SkipUpdateTotals = false;

        // XPO objects are bound to a session, so the session is passed to the base class.
        public ICS2ENSHouseConsignment(DevExpress.Xpo.Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        // Runs base saving logic first. It then calls UpdateTotals on the master consignment's
        // header when both the master and its header exist. A consignment with no master, or whose
        // master has no header, saves without that call. This method does not call this class's
        // own UpdateTotals, so TotalGrossMass changes only when that method is invoked elsewhere.
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                MasterConsignment?.Header?.UpdateTotals();
            }
            catch
            {
                throw;
            }
        }

        // Set automatically by the MasterConsignment setter. It is marked NonCloneable, so a
        // cloned consignment does not copy it and gets a fresh number when it is attached to a
        // master.
        private int _HouseConsignmentNumber;
        [XafDisplayName("HouseConsignmentNumber"), ToolTip("HouseConsignmentNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [DevExpress.Persistent.Base.NonCloneable]
        public int HouseConsignmentNumber
        {
            get { return _HouseConsignmentNumber; }
            set { base.SetPropertyValue(nameof(HouseConsignmentNumber), ref _HouseConsignmentNumber, value); }
        }


        // Read by the two C3014 rule properties to decide whether transport equipment is forbidden
        // or required.
        private bool _ContainerIndicator;
        [XafDisplayName("ContainerIndicator"), ToolTip("Indicator of container.")]
        [DevExpress.Persistent.Base.Index(0), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool ContainerIndicator
        {
            get { return _ContainerIndicator; }
            set { base.SetPropertyValue(nameof(ContainerIndicator), ref _ContainerIndicator, value); }
        }


        // Holds the sum written by UpdateTotals. It displays up to six decimals and is edited with
        // a three-decimal numeric mask.
        private decimal _TotalGrossMass;
        [XafDisplayName("TotalGrossMass"), ToolTip("TotalGrossMass")]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public decimal TotalGrossMass
        {
            get { return _TotalGrossMass; }
            set { base.SetPropertyValue(nameof(TotalGrossMass), ref _TotalGrossMass, value); }
        }

        // Sums GrossMass over every item in GoodsItem and stores the result through the property
        // setter, so change notification fires. An empty collection yields 0. For example, items
        // weighing 12.5 and 7.25 give 19.75. With SkipUpdateTotals set, nothing is recomputed.
        public void UpdateTotals()
        {
            if (SkipUpdateTotals) return;

            decimal iTotalGrossMass = 0M;
            foreach (ICS2ENSGoodsItem _item in GoodsItem)
            {
                iTotalGrossMass += (decimal)_item.GrossMass;
            }

            TotalGrossMass = iTotalGrossMass;
        }

        // Required only while PlaceOfAcceptanceUNLOCODE is empty. The class-level C3004 criteria
        // reject a UNLOCODE once this or the country is filled.
        private string _PlaceOfAcceptanceLocation;
        [XafDisplayName("PlaceOfAcceptance")]
        [ToolTip("Place Of Acceptance.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [RuleRequiredField("ICS2-hc-C3004-PlaceOfAcceptanceLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", Name = "C3004", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE")]
        public string PlaceOfAcceptanceLocation
        {
            get { return _PlaceOfAcceptanceLocation; }
            set { base.SetPropertyValue(nameof(PlaceOfAcceptanceLocation), ref _PlaceOfAcceptanceLocation, value); }
        }

        // Hidden in the detail view, unlike its delivery counterpart. R3022 still reads it first
        // when finding the acceptance country. The class-level C3004 rule flags it when a location
        // or country is also entered.
        private string _PlaceOfAcceptanceUNLOCODE;
        [XafDisplayName("LocationOfGoodsUNLOCODE")]
        [ToolTip("Location Of Goods UN LOCODE")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), Size(17)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public string PlaceOfAcceptanceUNLOCODE
        {
            get { return _PlaceOfAcceptanceUNLOCODE; }
            set { base.SetPropertyValue(nameof(PlaceOfAcceptanceUNLOCODE), ref _PlaceOfAcceptanceUNLOCODE, value); }
        }

        // Required while PlaceOfAcceptanceUNLOCODE is empty. R3022 uses its a2Code when the
        // UNLOCODE is null.
        Country _PlaceOfAcceptanceAddressCountry;
        [XafDisplayName("PlaceOfAcceptanceAddressCountry")]
        [ToolTip("PlaceOfAcceptanceAddressCountry.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [RuleRequiredField("ICS2-hc-C3004-PlaceOfAcceptanceAddressCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", Name = "C3006", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE")]
        public Country PlaceOfAcceptanceAddressCountry
        {
            get { return _PlaceOfAcceptanceAddressCountry; }
            set { SetPropertyValue(nameof(PlaceOfAcceptanceAddressCountry), ref _PlaceOfAcceptanceAddressCountry, value); }
        }

        //============================================================

        [Association("ICS2F50HouseConsignment - ICS2F50SupportingDocument"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)] 
        public XPCollection<ICS2ENSSupportingDocument> SupportingDocument
        {
            // GetCollection returns the collection that backs the association. Aggregated marks
            // the documents as owned parts of this consignment, edited and deleted with it.
            get { return GetCollection<ICS2ENSSupportingDocument>(nameof(SupportingDocument)); }
        }

        // Owned additional-information records, aggregated like the other child collections here.
        [Association("ICS2F50HouseConsignment - ICS2F50AdditionalInformation"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<ICS2ENSAdditionalInformation> AdditionalInformation
        {
            get { return GetCollection<ICS2ENSAdditionalInformation>(nameof(AdditionalInformation)); }
        }

        // Owned supply chain actor records, shown in the AdditionalInformation layout group.
        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Association("ICS2F50HouseConsignment - ICS2F50AdditionalSupplyChainActor"), Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
        public XPCollection<ICS2ENSAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<ICS2ENSAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
        }

        //============================================================

        [Association("ICS2F50HouseConsignment - ICS2F50GoodsItem"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning),
         DevExpress.Persistent.Validation.RuleUniqueValue("ICS2-R3017-U", DefaultContexts.Save, Name = "R3017", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji ili jednak ukupnom broju  PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.",
         ResultType = ValidationResultType.Warning, TargetPropertyName = "GoodsItemNumber")]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)] 
        public XPCollection<ICS2ENSGoodsItem> GoodsItem
        {
            // Goods items feed UpdateTotals and the C3014 checks. Save-time warnings fire when the
            // collection is empty and when two items share a GoodsItemNumber. The class-level
            // GoodsItem criteria also warn on an empty collection.
            get { return GetCollection<ICS2ENSGoodsItem>(nameof(GoodsItem)); }
        }

        // Required on save. Unlike most rules in this class, it sets no Warning result type, so it
        // uses the rule's default severity.
        RDTransportChargesMethodOfPayment _MethodOfPayment;
        [XafDisplayName("TransportChargesMethodOfPayment")]
        [ToolTip("Method Of Payment of transport charges")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        // Required only while PlaceOfDeliveryUNLOCODE is empty. This mirrors the acceptance
        // location under the C3006 rules.
        string _PlaceOfDeliveryLocation;
        [XafDisplayName("PlaceOfDeliveryLocation")]
        [ToolTip("PlaceOfDeliveryLocation")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "UnloadingLocation")]
        [RuleRequiredField("ICS2-hc-C3006-PlaceOfDeliveryLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", Name = "C3006", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE")]
        public string PlaceOfDeliveryLocation
        {
            get { return _PlaceOfDeliveryLocation; }
            set { base.SetPropertyValue(nameof(PlaceOfDeliveryLocation), ref _PlaceOfDeliveryLocation, value); }
        }

        // Feeds the C3020 buyer rule through its first two characters, and R3022 through its
        // truncated value. The class-level C3006 rule flags it when a location or country is also
        // entered.
        string _PlaceOfDeliveryUNLOCODE;
        [XafDisplayName("PlaceOfDeliveryUNLOCODE")]
        [ToolTip("PlaceOfDeliveryUNLOCODE")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Size(17)]
        [DetailViewLayout(LayoutColumnPosition.Right, "UnloadingLocation")]
        public string PlaceOfDeliveryUNLOCODE
        {
            get { return _PlaceOfDeliveryUNLOCODE; }
            set { SetPropertyValue(nameof(PlaceOfDeliveryUNLOCODE), ref _PlaceOfDeliveryUNLOCODE, value); }
        }

        // Required while PlaceOfDeliveryUNLOCODE is empty. Its a2Code drives the second C3020
        // buyer rule and the R3022 fallback.
        Country _PlaceOfDeliveryAddressCountry;
        [XafDisplayName("PlaceOfUnLoadingCountry")]
        [ToolTip("PlaceOfUnLoadingCountry")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "UnloadingLocation")]
        [RuleRequiredField("ICS2-hc-C3006-PlaceOfDeliveryAddressCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", Name = "C3006", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE")]
        public Country PlaceOfDeliveryAddressCountry
        {
            get { return _PlaceOfDeliveryAddressCountry; }
            set { SetPropertyValue(nameof(PlaceOfDeliveryAddressCountry), ref _PlaceOfDeliveryAddressCountry, value); }
        }

        //================================================================================================
        //================================================================================================
        Party _Buyer;
        // Two independent warnings require a buyer. The first pads PlaceOfDeliveryUNLOCODE to at
        // least two characters so SubString(0,2) cannot run past a shorter value, then tests the
        // prefix against the listed codes. For example, "HRZAG" gives "HR" and triggers it, while
        // "X" becomes "X " and does not. The second tests the delivery country's a2Code against
        // the same list. Either match alone makes Buyer required.
        [XafDisplayName("Buyer")]
        [ToolTip("Buyer")]
        [RuleRequiredField("ICS2-hc-C3020-Buyer-R1", DefaultContexts.Save, TargetCriteria =
            @"SubString(PadRight(PlaceOfDeliveryUNLOCODE,2),0,2) in ('AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI')",
            Name = "C3020", CustomMessageTemplate = "Unos Kupca je obavezan, ako su prva 2 države isporuke 'AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI'.", ResultType = ValidationResultType.Warning)]
        [RuleRequiredField("ICS2-hc-C3020-Buyer-R2", DefaultContexts.Save, TargetCriteria =
            @"PlaceOfDeliveryAddressCountry.a2Code in ('AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI')",
            Name = "C3020", CustomMessageTemplate = "Unos Kupca je obavezan, ako su prva 2 države isporuke 'AT','BE','BG','CH','CY','CZ','DE','DK','EE','ES','FI','FR','GR','HR','HU','IE','IT','LT','LU','LV','MT','NL','NO','PL','PT','RO','SE','SI','SK','XI'.", ResultType = ValidationResultType.Warning)]
        public Party Buyer
        {
            get { return _Buyer; }
            set { SetPropertyValue(nameof(Buyer), ref _Buyer, value); }
        }

        // The lookup offers only the contact persons of the current Buyer. The Buyer setter does
        // not clear this value, so a previously chosen person stays after the buyer changes.
        ContactPerson _BuyerContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Buyer contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(2), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DataSourceProperty("Buyer.ContactPerson")]
        public ContactPerson BuyerContactPerson
        {
            get { return _BuyerContactPerson; }
            set { SetPropertyValue(nameof(BuyerContactPerson), ref _BuyerContactPerson, value); }
        }

        // No required-field rule sits on Seller itself. The class-level Seller criteria warn when
        // its name or address parts are empty.
        Party _Seller;
        [XafDisplayName("Seller")]
        [ToolTip("Seller")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(1)]
        public Party Seller
        {
            get { return _Seller; }
            set { SetPropertyValue(nameof(Seller), ref _Seller, value); }
        }

        // The lookup is limited to the current Seller's contact persons. As with the buyer,
        // changing Seller leaves this value untouched.
        ContactPerson _SellerContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Seller contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(2), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DataSourceProperty("Seller.ContactPerson")]
        public ContactPerson SellerContactPerson
        {
            get { return _SellerContactPerson; }
            set { SetPropertyValue(nameof(SellerContactPerson), ref _SellerContactPerson, value); }
        }

        //===

        [Association("ICS2F50HouseConsignment - ICS2F50CountryOfRoutingOfConsignment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning), RuleValueComparison("ICS2F50-hc-ICS2F50CountryOfRoutingOfConsignment", DefaultContexts.Save, ValueComparisonType.GreaterThan, 1, TargetCollectionAggregate = DevExpress.Data.Filtering.Aggregate.Count)]
        public XPCollection<ICS2ENSCountryOfRoutingOfConsignment> CountriesOfRoutingOfConsignment
        {
            // Save rules require the collection to be non-empty and its item count to be greater
            // than 1, so at least two routing countries are needed. A single entry fails the count
            // comparison. R3022 additionally checks which countries are present.
            get { return GetCollection<ICS2ENSCountryOfRoutingOfConsignment>(nameof(CountriesOfRoutingOfConsignment)); }
        }

        // Owned passive border transport means. No validation rules are attached here.
        [Association("ICS2F50HouseConsignment - ICS2F50PassiveBorderTransportMeans"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<ICS2ENSPassiveBorderTransportMeans> PassiveBorderTransportMeans
        {
            get { return GetCollection<ICS2ENSPassiveBorderTransportMeans>(nameof(PassiveBorderTransportMeans)); }
        }

        // Warns on save when empty. Values are limited to 70 characters.
        private string _TransportDocumentNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning), Size(70)]
        public string TransportDocumentNumber
        {
            get { return _TransportDocumentNumber; }
            set { base.SetPropertyValue(nameof(TransportDocumentNumber), ref _TransportDocumentNumber, value); }
        }


        // Reference-data record required on save as a warning.
        RDTransportDocumentType _TransportDocumentType;
        [XafDisplayName("TransportDocumentType")]
        [ToolTip("TransportDocumentType")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDTransportDocumentType TransportDocumentType
        {
            get { return _TransportDocumentType; }
            set { SetPropertyValue(nameof(TransportDocumentType), ref _TransportDocumentType, value); }
        }

        // House-level equipment, counted by both C3014 rules together with equipment on the goods
        // items.
        [Association("ICS2F50HouseConsignment - ICS2F50TransportEquipment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<ICS2ENSTransportEquipment> TransportEquipment
        {
            get { return GetCollection<ICS2ENSTransportEquipment>(nameof(TransportEquipment)); }
        }


        // Optional reference stored with up to 35 characters. No rule checks it.
        private string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0), Size(35)]
        public string ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { base.SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        // Computed, read-only and hidden, this exists only for RuleFromBoolProperty, which warns
        // when it is false. A null Buyer passes a null phone number to the validator.
        [RuleFromBoolProperty("ICS2-R3006-mc-Buyer", DefaultContexts.Save, CustomMessageTemplate = @"Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 98 225 6632). ", ResultType = ValidationResultType.Warning, Name = "R3006", UsedProperties = "Buyer")]
        [Browsable(false)]
        public bool R3006_Buyer
        {
            get
            {
                return Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(Buyer?.PhoneNumber);
            }
        }
        // Same phone-format check as R3006_Buyer, applied to the buyer's contact person.
        [RuleFromBoolProperty("ICS2-R3006-mc-BuyerContactPerson", DefaultContexts.Save, CustomMessageTemplate = @"Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 98 225 6632). ", ResultType = ValidationResultType.Warning, Name = "R3006", UsedProperties = "BuyerContactPerson")]
        [Browsable(false)]
        public bool R3006_BuyerContactPerson
        {
            get
            {
                return Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(BuyerContactPerson?.PhoneNumber);
            }
        }
        // Same phone-format check, applied to the seller's phone number.
        [RuleFromBoolProperty("ICS2-R3006-mc-Seller", DefaultContexts.Save, CustomMessageTemplate = @"Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 98 225 6632). ", ResultType = ValidationResultType.Warning, Name = "R3006", UsedProperties = "Seller")]
        [Browsable(false)]
        public bool R3006_Seller
        {
            get
            {
                return Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(Seller?.PhoneNumber);
            }
        }
        // Same phone-format check, applied to the seller's contact person.
        [RuleFromBoolProperty("ICS2-R3006-mc-SellerContactPerson", DefaultContexts.Save, CustomMessageTemplate = @"Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 98 225 6632). ", ResultType = ValidationResultType.Warning, Name = "R3006", UsedProperties = "SellerContactPerson")]
        [Browsable(false)]
        public bool R3006_SellerContactPerson
        {
            get
            {
                return Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(SellerContactPerson?.PhoneNumber);
            }
        }

        // Passes only when the routing countries include both the acceptance country and the
        // delivery country. Each country code is derived from the UNLOCODE, falling back to the
        // country's a2Code and then to "", and is passed through utils.Text.Truncate with length
        // 2. The ?? operator falls back only on null, so an empty-string UNLOCODE is used as it
        // stands.
        [RuleFromBoolProperty("ICS2-R3022", DefaultContexts.Save, CustomMessageTemplate = "Države usmjeravanja moraju sadržavati države prihvata i isporuke.", ResultType = ValidationResultType.Warning, Name = "R3022", UsedProperties = "CountriesOfRoutingOfConsignment")]
        [Browsable(false)]
        public bool R3022
        {
            get
            {
                // No routing countries means neither country can be found, so the rule fails at
                // once.
                if (CountriesOfRoutingOfConsignment.Count == 0) return false;
                // For example, if UNLOCODE "DEHAM" truncates to "DE", a routing entry whose
                // country has a2Code "DE" is needed.
                var ldcty = utils.Text.Truncate(PlaceOfAcceptanceUNLOCODE ?? PlaceOfAcceptanceAddressCountry?.a2Code ?? "", 2);
                if (CountriesOfRoutingOfConsignment.Where(x => x.Country?.a2Code == ldcty).Count() == 0) return false;
                // The same lookup repeated for the delivery side. If delivery yields "HR", routing
                // {DE, HR} passes, while {DE, IT} fails.
                ldcty = utils.Text.Truncate(PlaceOfDeliveryUNLOCODE ?? PlaceOfDeliveryAddressCountry?.a2Code ?? "", 2);
                if (CountriesOfRoutingOfConsignment.Where(x => x.Country?.a2Code == ldcty).Count() == 0) return false;
                return true;
            }
        }

        // Passes when ContainerIndicator is set, or when neither the house level nor any goods
        // item carries transport equipment. For example, with the indicator off and one goods item
        // holding equipment, it returns false.
        [RuleFromBoolProperty("ICS2-hc-C3014-N", DefaultContexts.Save, CustomMessageTemplate = "Ako nije postavljen indikator kontejnera  ovaj podatak ne smije koristiti.", ResultType = ValidationResultType.Warning, Name = "C3014", UsedProperties = "TransportEquipment")]
        [Browsable(false)]
        public bool C3014_N
        {
            get
            {
                int thcc = TransportEquipment.Count;
                // Counts goods items that have at least one equipment entry, not the total number
                // of equipment entries.
                int gicc = GoodsItem.Where(x => x.TransportEquipment.Count > 0).Count();
                return ContainerIndicator || (thcc == 0 && gicc == 0);
            }
        }

        // With the container indicator off this always passes, because C3014_N covers that case.
        [RuleFromBoolProperty("ICS2-hc-C3014-R", DefaultContexts.Save, CustomMessageTemplate = "Ako postavljen indikator kontejnera i prijevozna oprema nije unešena nivou stavke kućne pošiljke, onda je ovaj podatak obavezan.", ResultType = ValidationResultType.Warning, Name = "C3014", UsedProperties = "TransportEquipment")]
        [Browsable(false)]
        public bool C3014_R
        {
            get
            {
                int thcc = TransportEquipment.Count;
                int gicc = GoodsItem.Where(x => x.TransportEquipment.Count > 0).Count();
                if (!ContainerIndicator) return true;
                // With the indicator set, this passes when the house level has equipment or at
                // least one goods item carries equipment. For example, zero house-level entries
                // and two goods items with equipment passes. One house-level entry passes
                // regardless of the goods items.
                return (thcc > 0 || gicc > 0);
            }
        }


        //===================

        ICS2ENSMasterConsignment _MasterConsignment;
        // Hidden from the UI. The setter also assigns HouseConsignmentNumber whenever a master is
        // attached.
        [Association("ICS2F50MasterConsignment - ICS2F50HouseConsignment")]
        [Browsable(false)]
        public ICS2ENSMasterConsignment MasterConsignment
        {
            get => _MasterConsignment;
            set
            {
                SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value);
                // Renumbering is skipped while XPO loads or saves the object, so stored numbers
                // are not rewritten. It is also skipped when the master is cleared, so detaching
                // keeps the old number.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // The new number is one more than the highest number among the other sibling
                    // house consignments under the new master that are not deleted. For example,
                    // with live siblings numbered 1 and 2 this consignment gets 3. The check
                    // excludes this object, so re-assigning the same master does not count it.
                    int iHouseConsignmentNumber = value.ConsignmentHouseLevel.Where(x => !x.IsDeleted && x != this).Select(x => x.HouseConsignmentNumber).DefaultIfEmpty(0).Max() + 1;
                    // With no live siblings, DefaultIfEmpty(0) makes the first consignment number
                    // 1. Deleted siblings are ignored, so with siblings 1, 2 and a deleted 3, the
                    // new consignment gets 3.
                    HouseConsignmentNumber = iHouseConsignmentNumber;
                }
            }
        }

    }
}
