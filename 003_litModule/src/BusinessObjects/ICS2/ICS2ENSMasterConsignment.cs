/*
 * Defines the persistent master-level consignment of an ICS2 ENS declaration as an XPO business
 * object. XAF displays it in views and validates it in the Save context. It holds the carrier,
 * consignor and consignee parties with their contact persons, transport document data, and owned
 * collections of supporting documents, supply chain actors and house consignments. It also holds
 * four places (acceptance, loading, delivery, unloading), each given either as a code or as a
 * location plus a country. Setting the consignor or the consignee fills two of these places from
 * that party's city and country and blanks their codes, so the place rules pass without further
 * input. On save, XAF evaluates the class-level criteria rules, the property-level required-field
 * rules and the boolean R3006 properties together, and any Error result stops the save.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices.WindowsRuntime;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.ICS2;
using System.Linq;
using System.Drawing;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects.ICS2
{
    ///Message_Level===Master_Level
    ///X7F.10| 9/1
    [DevExpress.ExpressApp.DC.XafDisplayName("MasterConsignment")]
    [DefaultProperty("ReferenceNumberUCR")]
    [RuleCriteria("ICS2-mc-R3005-Carrier", DefaultContexts.Save, "!IsNullOrEmpty(Carrier.EORI)", 
        Name = "R3005", 
        CustomMessageTemplate = "EORI broj prijevoznika je obavezan podatak. Smiju se koristiti samo važeći brojevi.", 
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Carrier))]
    [RuleCriteria("ICS2-mc-Carrier-Name-M", DefaultContexts.Save, "!IsNullOrEmpty(Carrier.Name)",
        Name = nameof(Carrier),
        CustomMessageTemplate = "Naziv deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Carrier))]
    [RuleCriteria("ICS2-mc-Carrier-Address-M", DefaultContexts.Save, 
        "!IsNullOrEmpty(Carrier.StreetName) && !IsNullOrEmpty(Carrier.StreetName) && " +
        "!IsNullOrEmpty(Carrier.BuildingNumber) && " +
        "!IsNullOrEmpty(Carrier.PostalZone) && " +
        "!IsNullOrEmpty(Carrier.CityName) && " +
        "!IsNullOrEmpty(Carrier.Country.a2Code)",
        Name = nameof(Carrier),
        CustomMessageTemplate = "Adresa deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Carrier))]
    [RuleCriteria("ICS2-mc-Consignor-Name-M", DefaultContexts.Save, "!IsNullOrEmpty(Consignor.Name)",
        Name = nameof(Consignor),
        CustomMessageTemplate = "Naziv deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Consignor))]
    [RuleCriteria("ICS2-mc-Consignor-Address-M", DefaultContexts.Save,
        "!IsNullOrEmpty(Consignor.StreetName) && !IsNullOrEmpty(Consignor.StreetName) && " +
        "!IsNullOrEmpty(Consignor.BuildingNumber) && " +
        "!IsNullOrEmpty(Consignor.PostalZone) && " +
        "!IsNullOrEmpty(Consignor.CityName) && " +
        "!IsNullOrEmpty(Consignor.Country.a2Code)",
        Name = nameof(Consignor),
        CustomMessageTemplate = "Adresa deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Consignor))]
    [RuleCriteria("ICS2-mc-Consignee-Name-M", DefaultContexts.Save, "!IsNullOrEmpty(Consignee.Name)",
        Name = nameof(Consignee),
        CustomMessageTemplate = "Naziv deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Consignee))]
    [RuleCriteria("ICS2-mc-Consignee-Address-M", DefaultContexts.Save,
        "!IsNullOrEmpty(Consignee.StreetName) && !IsNullOrEmpty(Consignee.StreetName) && " +
        "!IsNullOrEmpty(Consignee.BuildingNumber) && " +
        "!IsNullOrEmpty(Consignee.PostalZone) && " +
        "!IsNullOrEmpty(Consignee.CityName) && " +
        "!IsNullOrEmpty(Consignee.Country.a2Code)",
        Name = nameof(Consignee),
        CustomMessageTemplate = "Adresa deklaranta je obavezan podatak",
        ResultType = ValidationResultType.Error,
        UsedProperties = nameof(Consignee))]
    //Requirement: Either ‘C3003.3 Place Of Acceptance - UN/LOCODE’ or both ‘C3003.1 Place Of Acceptance - Location’ and ‘C3003.2 Place Of Acceptance - Address Country’  elements must be present
    [RuleCriteria("ICS2-mc-C3003-PlaceOfAcceptanceUNLOCODE-N", DefaultContexts.Save,"IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", 
        Name = "C3003", 
        CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.", 
        TargetCriteria = "!IsNullOrEmpty(PlaceOfAcceptanceLocation) || !IsNullOrEmpty(PlaceOfAcceptanceAddressCountry)",
        UsedProperties = nameof(PlaceOfAcceptanceUNLOCODE))]
    //Requirement: Either ‘C3005.3 Place Of Delivery - UN/LOCODE’ or both ‘C3005.1 Place Of Delivery - Location’ and ‘C3005.2 Place Of Delivery - Address Country’  elements must be present
    [RuleCriteria("ICS2-mc-C3005-PlaceOfDeliveryUNLOCODE-N", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", 
        Name = "C3005", 
        CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.", 
        TargetCriteria = "!IsNullOrEmpty(PlaceOfDeliveryLocation) || !IsNullOrEmpty(PlaceOfDeliveryAddressCountry)",
        UsedProperties = nameof(PlaceOfDeliveryUNLOCODE))]
    //Requirement: Either ‘C3007.3 Place Of Loading - UN/LOCODE’ or both ‘C3007.1 Place Of Loading - Location’ and ‘C3007.2 Place Of Loading - Address Country’  elements must be present
    [RuleCriteria("ICS2-mc-C3007-PlaceOfLoadingUNLOCODE-N", DefaultContexts.Save,"IsNullOrEmpty(PlaceOfLoadingUNLOCODE)", 
        Name = "C3007", 
        CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.",
        TargetCriteria = "!IsNullOrEmpty(PlaceOfLoadingLocation) || !IsNullOrEmpty(PlaceOfLoadingAddressCountry)",
        UsedProperties = nameof(PlaceOfLoadingUNLOCODE))]
    //Requirement: Either ‘C3008.3 Place Of Unloading - UN/LOOCODE’ or both ‘C3008.1 Place Of Unloading - Location’ and ‘C3008.2 Place Of Unloading - Address Country’  elements must be present
    [RuleCriteria("ICS2-mc-C3008-PlaceOfUnLoadingUNLOCODE-N", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfUnLoadingUNLOCODE)",
        Name = "C3008",
        CustomMessageTemplate = "Ovaj podatak se ne popunjava ako su popunjeni lokacija i država.",
        TargetCriteria = "!IsNullOrEmpty(PlaceOfUnLoadingLocation) || !IsNullOrEmpty(PlaceOfUnLoadingAddressCountry)",
        UsedProperties = nameof(PlaceOfUnLoadingUNLOCODE))]
    public class ICS2ENSMasterConsignment : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://docs.devexpress.com/eXpressAppFramework/113146/debv/business-model-design-orm/base-persistent-classes).
        // Backing fields for the persistent properties. Every write to them goes through
        // SetPropertyValue, so XPO tracks the change and raises a property-change notification.
        private string _PlaceOfAcceptanceLocation;
        private string _PlaceOfAcceptanceUNLOCODE;
        private Country _PlaceOfAcceptanceAddressCountry;
        private Party _Carrier;
        private ContactPerson _CarrierContactPerson;
        private Party _Consignee;
        private ContactPerson _ConsigneeContactPerson;
        private Party _Consignor;
        private ContactPerson _ConsignorContactPerson;
        private RDTransportChargesMethodOfPayment _MethodOfPayment;
        private string _PlaceOfDeliveryLocation;
        private string _PlaceOfDeliveryUNLOCODE;
        private Country _PlaceOfDeliveryAddressCountry;
        private string _PlaceOfLoadingLocation;
        private string _PlaceOfLoadingUNLOCODE;
        private Country _PlaceOfLoadingAddressCountry;
        private string _TransportDocumentNumber;
        private RDTransportDocumentType _TransportDocumentType;
        private string _ReferenceNumberUCR;
        private string _PlaceOfUnLoadingUNLOCODE;
        private Country _PlaceOfUnLoadingAddressCountry;
        private string _PlaceOfUnLoadingLocation;
        private ICS2ENSHeader _Header;

        // XPO creates and loads instances through this Session constructor, and the session is the
        // unit of work the object belongs to.
        public ICS2ENSMasterConsignment(DevExpress.Xpo.Session session) : base(session) { }

        // Called only for newly created objects, not for loaded ones. It adds nothing to the base
        // call, so a new consignment starts with null references and empty collections.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        // Adds nothing to the base logic, which runs just before XPO writes the object.
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        // Adds nothing to the base logic, which runs after XPO has filled the object from the
        // database.
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }


        // Required only while PlaceOfAcceptanceUNLOCODE is null or empty. Together with the
        // country rule and the class-level C3003 criteria, this makes the code and the
        // location-and-country pair mutually exclusive. Trace: code empty, location set and
        // country null gives an error on the country; code set with location and country empty
        // passes all three rules; code and location both set fails the class rule, because its
        // target criteria match. Size(35) caps the column length.
        [XafDisplayName("PlaceOfAcceptance"), ToolTip("Place Of Acceptance.")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfAcceptance", 0)]

        // X1.18 | Zahtjev:     R3003: Either 'C3003.3 Place Of Acceptance - UN/LOCODE' or both 'C3003.1 Place Of Acceptance - Location' and 'C3003.2 Place Of Acceptance - Address Country'  data object attributes must be populated
        [RuleRequiredField("ICS2-mc-C3003-PlaceOfAcceptanceLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3003")]
        public string PlaceOfAcceptanceLocation
        {
            get
            {
                return _PlaceOfAcceptanceLocation;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfAcceptanceLocation), ref _PlaceOfAcceptanceLocation, value);
            }
        }

        // Hidden in list, detail and lookup views. Within this class only the Consignor setter
        // assigns it, blanking it so that the location-and-country route applies to C3003.
        // Size(17) caps the column length.
        [XafDisplayName("LocationOfGoodsUNLOCODE"), ToolTip("Location Of Goods UN LOCODE")]

        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [Size(17)]

        [DetailViewLayout(LayoutColumnPosition.Right, "PlaceOfAcceptance")]

        public string PlaceOfAcceptanceUNLOCODE
        {
            get
            {
                return _PlaceOfAcceptanceUNLOCODE;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfAcceptanceUNLOCODE), ref _PlaceOfAcceptanceUNLOCODE, value);
            }
        }

        // The second half of the C3003 location route: required whenever the acceptance code is
        // empty. The Consignor setter copies the party's Country here.
        [XafDisplayName("PlaceOfAcceptanceAddressCountry"), ToolTip("PlaceOfAcceptanceAddressCountry.")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfAcceptance", 0)]

        // R3003 - See above 'PlaceOfAcceptanceLocation'
        [RuleRequiredField("ICS2-mc-C3003-PlaceOfAcceptanceAddressCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfAcceptanceUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3003")]
        public Country PlaceOfAcceptanceAddressCountry
        {
            get
            {
                return _PlaceOfAcceptanceAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>(nameof(PlaceOfAcceptanceAddressCountry), ref _PlaceOfAcceptanceAddressCountry, value);
            }
        }

        // Aggregated makes these supporting documents owned by the consignment: XPO deletes them
        // together with it, and XAF edits them inside this object's detail view. The association
        // name must match the one on the ICS2ENSSupportingDocument side, or XPO cannot pair the
        // two ends.
        [Association("ICS2F50MasterConsignment - ICS2F50SupportingDocument"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<ICS2ENSSupportingDocument> SupportingDocument
        {
            get
            {
                // The string passed to GetCollection must equal the property name. Unlike in
                // ConsignmentHouseLevel it is not written with nameof, so renaming the property
                // means changing this literal as well.
                return GetCollection<ICS2ENSSupportingDocument>("SupportingDocument");
            }
        }

        // An owned collection of additional supply chain actors, also aggregated. It has no
        // visibility attributes and no rule, so default view visibility applies and it may stay
        // empty.
        [XafDisplayName("AdditionalSupplyChainActor"), ToolTip("Additional Supply Chain Actor")]
        [Association("ICS2F50MasterConsignment - ICS2F50AdditionalSupplyChainActor"), Aggregated]
        public XPCollection<ICS2ENSAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get
            {
                return GetCollection<ICS2ENSAdditionalSupplyChainActor>("AdditionalSupplyChainActor");
            }
        }

        // Required on save. The class-level R3005, name and address rules then read EORI, Name and
        // the address fields of the chosen party, and R3006_Carrier checks its phone number.
        // Index(1) places it before the contact person, which has Index(2).
        [XafDisplayName("Carrier"), ToolTip("Carrier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]

        // X4.5  | Zahtjev:     R3005: EORI carriera koji piše
        [Index(1), RuleRequiredField(DefaultContexts.Save)]
        public Party Carrier
        {
            get
            {
                return _Carrier;
            }
            set
            {
                SetPropertyValue<Party>(nameof(Carrier), ref _Carrier, value);
            }
        }

        // DataSourceProperty limits the lookup to the selected Carrier's ContactPerson collection.
        // The property itself is optional, and R3006_CarrierContactPerson checks its phone number
        // on save.
        [XafDisplayName("ContactPerson"), ToolTip("Carrier contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]

        [Index(2), DataSourceProperty("Carrier.ContactPerson")]
        public ContactPerson CarrierContactPerson
        {
            get
            {
                return _CarrierContactPerson;
            }
            set
            {
                SetPropertyValue<ContactPerson>(nameof(CarrierContactPerson), ref _CarrierContactPerson, value);
            }
        }


        // Required on save, and checked by the class-level consignee name and address rules and by
        // R3006_Consignee. Its setter also fills the unloading and delivery places.
        [XafDisplayName("Consignee"), ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1), RuleRequiredField(DefaultContexts.Save)]
        public Party Consignee
        {
            get
            {
                return _Consignee;
            }
            set
            {
                SetPropertyValue<Party>(nameof(Consignee), ref _Consignee, value);
                // Runs only for changes made while editing. During loading from the database or
                // during a save, the stored place values must not be overwritten. A null party
                // leaves the places unchanged.
                if (!IsSaving && !IsLoading && value != null)
                {
                    // Copies the party's city and country into the unloading location route. If
                    // the party has no city, the location becomes null and the C3008
                    // required-field rule fails on save.
                    PlaceOfUnLoadingLocation = value.CityName;
                    PlaceOfUnLoadingAddressCountry = value.Country;
                    // Blanking the code keeps the C3008 class rule satisfied. With location or
                    // country now filled, its target criteria match, and IsNullOrEmpty("") is
                    // true, so a code entered earlier no longer causes an error.
                    PlaceOfUnLoadingUNLOCODE = "";

                    // Does the same copy for the delivery place, so both C3005 routes end with
                    // location and country filled and the code empty.
                    PlaceOfDeliveryLocation = value.CityName;
                    PlaceOfDeliveryAddressCountry = value.Country;
                    PlaceOfDeliveryUNLOCODE = "";
                }
            }
        }

        // The lookup is limited to the selected Consignee's ContactPerson collection. The property
        // is optional, and R3006_ConsigneeContactPerson checks its phone number.
        [XafDisplayName("ContactPerson"), ToolTip("Consignee contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(2)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DataSourceProperty("Consignee.ContactPerson")]
        public ContactPerson ConsigneeContactPerson
        {
            get
            {
                return _ConsigneeContactPerson;
            }
            set
            {
                SetPropertyValue<ContactPerson>(nameof(ConsigneeContactPerson), ref _ConsigneeContactPerson, value);
            }
        }

        // Required on save, and checked by the consignor name and address rules and by
        // R3006_Consignor. Its setter fills the loading and acceptance places.
        [XafDisplayName("Consignor"), ToolTip("Consignor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Consignor
        {
            get
            {
                return _Consignor;
            }
            set
            {
                SetPropertyValue<Party>(nameof(Consignor), ref _Consignor, value);
                // Uses the same guard as the Consignee setter: only changes made outside loading
                // and saving, with a non-null party, rewrite the places.
                if (!IsSaving && !IsLoading && value != null)
                {
                    // Fills the C3007 loading place from the party's city and country, then blanks
                    // the loading code so the class rule's exclusivity holds.
                    PlaceOfLoadingLocation = value.CityName;
                    PlaceOfLoadingAddressCountry = value.Country;
                    PlaceOfLoadingUNLOCODE = "";

                    // Fills the C3003 acceptance place the same way, so loading and acceptance
                    // both start as the consignor's city and country.
                    PlaceOfAcceptanceLocation = value.CityName;
                    PlaceOfAcceptanceAddressCountry = value.Country;
                    PlaceOfAcceptanceUNLOCODE = "";
                }
            }
        }

        // The lookup is limited to the selected Consignor's ContactPerson collection. The property
        // is optional, and R3006_ConsignorContactPerson checks its phone number.
        [XafDisplayName("ContactPerson"), ToolTip("Consignor contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Index(2)]
        [DataSourceProperty("Consignor.ContactPerson")]
        public ContactPerson ConsignorContactPerson
        {
            get
            {
                return _ConsignorContactPerson;
            }
            set
            {
                SetPropertyValue<ContactPerson>(nameof(ConsignorContactPerson), ref _ConsignorContactPerson, value);
            }
        }

        // A reference to a method-of-payment record. The required-field rule only checks that one
        // is selected, not which one. It is shown only in the detail view.
        [XafDisplayName("TransportChargesMethodOfPayment"), ToolTip("Method Of Payment of transport charges")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get
            {
                return _MethodOfPayment;
            }
            set
            {
                SetPropertyValue<RDTransportChargesMethodOfPayment>(nameof(MethodOfPayment), ref _MethodOfPayment, value);
            }
        }

        // Required while PlaceOfDeliveryUNLOCODE is empty. With the country rule and the
        // class-level C3005 criteria, it forms the same choice between a code and a location plus
        // country as described for the acceptance place. The Consignee setter fills it from the
        // party's city.
        [XafDisplayName("PlaceOfDeliveryLocation"), ToolTip("PlaceOfDeliveryLocation")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfDelivery")]

        // X1.18 | Zahtjev:     R3005: Either 'C3005.3 Place Of Delivery - UN/LOCODE' or both 'C3005.1 Place Of Delivery - Location' and 'C3005.2 Place Of Delivery - Address Country'  data object attributes must be populated
        [RuleRequiredField("ICS2-mc-C3005-PlaceOfDeliveryLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3005")]
        public string PlaceOfDeliveryLocation
        {
            get
            {
                return _PlaceOfDeliveryLocation;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfDeliveryLocation), ref _PlaceOfDeliveryLocation, value);
            }
        }
        // Unlike the acceptance code, this code is shown in the detail view, so a user can enter
        // it. Entering it while the delivery location or country is still filled fails C3005 on
        // save, so both must be cleared first.
        [XafDisplayName("PlaceOfDeliveryUNLOCODE"), ToolTip("PlaceOfDeliveryUNLOCODE")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(17)]

        [DetailViewLayout(LayoutColumnPosition.Right, "PlaceOfDelivery")]

        public string PlaceOfDeliveryUNLOCODE
        {
            get
            {
                return _PlaceOfDeliveryUNLOCODE;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfDeliveryUNLOCODE), ref _PlaceOfDeliveryUNLOCODE, value);
            }
        }

        // Required together with the delivery location whenever the delivery code is empty. It is
        // copied from the Consignee's country.
        [XafDisplayName("PlaceOfDeliveryCountry"), ToolTip("Place Of  Delivery Country")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfDelivery")]

        // R3005 - See above 'PlaceOfDeliveryLocation'
        [RuleRequiredField("ICS2-mc-C3005-PlaceOfDeliveryAddressCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfDeliveryUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3005")]
        public Country PlaceOfDeliveryAddressCountry
        {
            get
            {
                return _PlaceOfDeliveryAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>(nameof(PlaceOfDeliveryAddressCountry), ref _PlaceOfDeliveryAddressCountry, value);
            }
        }

        // Owned house-level consignments. A required-field rule on a collection fails when the
        // collection has no elements, so at least one house consignment is needed before the
        // master can be saved. Being aggregated, these children are deleted with this object.
        [Association("ICS2F50MasterConsignment - ICS2F50HouseConsignment"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public XPCollection<ICS2ENSHouseConsignment> ConsignmentHouseLevel
        {
            get
            {
                return GetCollection<ICS2ENSHouseConsignment>(nameof(ConsignmentHouseLevel));
            }
        }

        // Required while PlaceOfLoadingUNLOCODE is empty, as part of the C3007 choice. The
        // Consignor setter fills it with the party's city.
        [XafDisplayName("PlaceOfLoadingLocation"), ToolTip("PlaceOfLoadingLocation")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfLoading")]

        // X1.18 | Zahtjev:     R3007: Either 'C3007.3 Place Of Loading - UN/LOCODE' or both 'C3007.1 Place Of Loading - Location' and 'C3007.2 Place Of Loading - Address Country'  data object attributes must be populated
        [RuleRequiredField("ICS2-mc-C3007-PlaceOfLoadingLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfLoadingUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3007")]
        public string PlaceOfLoadingLocation
        {
            get
            {
                return _PlaceOfLoadingLocation;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfLoadingLocation), ref _PlaceOfLoadingLocation, value);
            }
        }

        // Visible and editable in the detail view. A value here passes C3007 only when the loading
        // location and the loading country are both empty.
        [XafDisplayName("PlaceOfLoadingUNLOCODE"), ToolTip("PlaceOfLoadingUNLOCODE")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(17)]

        [DetailViewLayout(LayoutColumnPosition.Right, "PlaceOfLoading")]

        public string PlaceOfLoadingUNLOCODE
        {
            get
            {
                return _PlaceOfLoadingUNLOCODE;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfLoadingUNLOCODE), ref _PlaceOfLoadingUNLOCODE, value);
            }
        }

        // Required together with the loading location whenever the loading code is empty. It is
        // copied from the Consignor's country.
        [XafDisplayName("PlaceOfLoadingCountry"), ToolTip("PlaceOfLoadingCountry")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfLoading")]

        // R3007 - See above 'PlaceOfLoadingLocation'
        [RuleRequiredField("ICS2-mc-C3007-PlaceOfLoadingAddressCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfLoadingUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3007")]
        public Country PlaceOfLoadingAddressCountry
        {
            get
            {
                return _PlaceOfLoadingAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>(nameof(PlaceOfLoadingAddressCountry), ref _PlaceOfLoadingAddressCountry, value);
            }
        }

        // The required transport document number, stored in a column of at most 70 characters. An
        // empty string also fails the required-field rule.
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [Size(70)]
        public string TransportDocumentNumber
        {
            get
            {
                return _TransportDocumentNumber;
            }
            set
            {
                SetPropertyValue(nameof(TransportDocumentNumber), ref _TransportDocumentNumber, value);
            }
        }

        // A required document-type reference that goes with TransportDocumentNumber.
        [XafDisplayName("TransportDocumentType"), ToolTip("TransportDocumentType")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDTransportDocumentType TransportDocumentType
        {
            get
            {
                return _TransportDocumentType;
            }
            set
            {
                SetPropertyValue<RDTransportDocumentType>(nameof(TransportDocumentType), ref _TransportDocumentType, value);
            }
        }

        // Optional and covered by no rule. The class's DefaultProperty makes it the caption XAF
        // uses for this object in lookups and links.
        [XafDisplayName("ReferenceNumberUCR"), ToolTip("Reference Number UCR")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [Size(35)]
        public string ReferenceNumberUCR
        {
            get
            {
                return _ReferenceNumberUCR;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value);
            }
        }

        // Hidden from list and lookup views but editable in the detail view. A non-empty value
        // here while the unloading location or country is filled fails C3008. The Consignee setter
        // resets it to an empty string.
        [XafDisplayName("PlaceOfUnLoadingUNLOCODE"), ToolTip("PlaceOfUnLoadingUNLOCODE")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(17)]

        [DetailViewLayout(LayoutColumnPosition.Right, "PlaceOfUnloading")]

        public string PlaceOfUnLoadingUNLOCODE
        {
            get
            {
                return _PlaceOfUnLoadingUNLOCODE;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfUnLoadingUNLOCODE), ref _PlaceOfUnLoadingUNLOCODE, value);
            }
        }

        // Required together with the unloading location whenever the unloading code is empty. It
        // is copied from the Consignee's country.
        [XafDisplayName("PlaceOfUnLoadingCountry"), ToolTip("PlaceOfUnLoadingCountry")]

        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfUnloading")]

        // R3008 - See notes on 'PlaceOfUnLoadingLocation'
        [RuleRequiredField("ICS2-mc-C3008-PlaceOfUnLoadingCountry-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfUnLoadingUNLOCODE)", CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3008")]
        public Country PlaceOfUnLoadingAddressCountry
        {
            get
            {
                return _PlaceOfUnLoadingAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>(nameof(PlaceOfUnLoadingAddressCountry), ref _PlaceOfUnLoadingAddressCountry, value);
            }
        }

        // The third member of C3008: required when PlaceOfUnLoadingUNLOCODE is empty and limited
        // to 35 characters. The Consignee setter fills it from the party's city.
        [XafDisplayName("PlaceOfUnLoadingLocation"), ToolTip("PlaceOfUnLoadingLocation")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]

        [DetailViewLayout(LayoutColumnPosition.Left, "PlaceOfUnloading")]

        // X1.18 | Zahtjev:     R3008: Either 'C3008.3 Place Of Unloading - UN/LOOCODE' or both 'C3008.1 Place Of Unloading - Location' and 'C3008.2 Place Of Unloading - Address Country'  data object attributes must be populated
        [RuleRequiredField("ICS2-mc-C3008-PlaceOfUnLoadingLocation-R", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(PlaceOfUnLoadingUNLOCODE)"
            , CustomMessageTemplate = "Ovaj podatak je obavezan ako nije popunjen UNLOCODE", Name = "C3008")]
        public string PlaceOfUnLoadingLocation
        {
            get
            {
                return _PlaceOfUnLoadingLocation;
            }
            set
            {
                SetPropertyValue(nameof(PlaceOfUnLoadingLocation), ref _PlaceOfUnLoadingLocation, value);
            }
        }

        // A link to the owning header. Browsable(false) hides it from views and editors, so the UI
        // does not offer it for editing.
        [Browsable(false)]
        public ICS2ENSHeader Header
        {
            get
            {
                return _Header;
            }

            set
            {
                SetPropertyValue<ICS2ENSHeader>(nameof(Header), ref _Header, value);
                if (!IsLoading)
                {
                }
            }
        }

        #region RuleFromBoolProperty i Validation
        // Each R3006 property below is a hidden boolean that RuleFromBoolProperty evaluates on
        // save. A false result is an Error, and the message appears against the property named in
        // UsedProperties. The ?. operator passes null when no party is chosen, so the outcome then
        // depends on how the validator treats a null number. All six rules share the name R3006
        // but keep distinct IDs.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-Carrier", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(Carrier))]
        public bool R3006_Carrier => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(Carrier?.PhoneNumber);
        // The same check for the carrier contact person's phone number, reported against
        // CarrierContactPerson.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-CarrierContactPerson", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(CarrierContactPerson))]
        public bool R3006_CarrierContactPerson => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(CarrierContactPerson?.PhoneNumber);
        // The same check for the consignor's own phone number, reported against Consignor.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-Consignor", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(Consignor))]
        public bool R3006_Consignor => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(Consignor?.PhoneNumber);
        // The same check for the consignor contact person's phone number, reported against
        // ConsignorContactPerson.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-ConsignorContactPerson", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(ConsignorContactPerson))]
        public bool R3006_ConsignorContactPerson => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(ConsignorContactPerson?.PhoneNumber);
        // The same check for the consignee's own phone number, reported against Consignee.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-Consignee", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(Consignee))]
        public bool R3006_Consignee => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(Consignee?.PhoneNumber);
        // The same check for the consignee contact person's phone number, reported against
        // ConsigneeContactPerson.
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-mc-ConsigneeContactPerson", DefaultContexts.Save,
            CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 99 123 4567). ",
            ResultType = ValidationResultType.Error, Name = "R3006",
            UsedProperties = nameof(ConsigneeContactPerson))]
        public bool R3006_ConsigneeContactPerson => Validation.PartyValidator.Validate_PhoneNumber_ITU_T_E_123(ConsigneeContactPerson?.PhoneNumber);
        #endregion RuleFromBoolProperty i Validation
    }
}
