/*
 * Holds one party, which is either a person or an organization, with its identifiers, address,
 * contact data and owned contact persons, persisted in the Party table. IsPerson decides which
 * name fields count: GetName and the DisplayName alias read FirstName and LastName for a person
 * and Name otherwise, and appearance rules hide the unused fields in the detail view.
 * ImmediatePostData on IsPerson and AEO sends each change to the view at once, so those rules
 * react without leaving the editor. Lookups show the party by DisplayName, which also appends
 * city, country code and EORI.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.BaseImpl;
using lit.Module.Validation;

namespace lit.Module.BusinessObjects {
    /// <summary>
    /// The class-level appearance rules apply only in detail views: the first hides the person name
    /// fields for organizations, the second hides EndpointID while useNatIDasEndpointID is set and
    /// EndpointID is still empty.
    /// </summary>
    [ModelDefault("Caption", "Parties")]
    [DefaultProperty("DisplayName")]
    [Appearance("NotPerson", TargetItems = "FirstName;MiddleName;LastName;TitleOfCourtesy", Visibility = ViewItemVisibility.Hide, Criteria = "!IsPerson", Context = "DetailView")]
    [Appearance("EndpointID", TargetItems = "EndpointID", Visibility = ViewItemVisibility.Hide, Criteria = "useNatIDasEndpointID&& IsNullOrEmpty(EndpointID)", Context = "DetailView")]
    [NavigationItem("Other")]
    [ImageName("phonebook")]
    [Persistent("Party")]
    public class Party : BaseObject {

        /// <summary>
        /// Runs both when XPO loads a party and when a new one is created, so setup for new objects
        /// belongs in AfterConstruction.
        /// </summary>
        public Party(Session session) : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
            // Place your initialization code here (https://documentation.devexpress.com/eXpressAppFramework/CustomDocument112834.aspx).
        }

        /// <summary>
        /// Returns a trimmed plain name: empty for null, first and last name for a person, Name
        /// otherwise; MiddleName and TitleOfCourtesy are not used. A person with FirstName "Ana"
        /// and a null LastName gives "Ana " trimmed to "Ana", and an organization with a null Name
        /// gives an empty string.
        /// </summary>
        public static String GetName(Party party) {
            if (party == null)
                return "";
            if (party.IsPerson)
                return (party.FirstName + " " + party.LastName).Trim();
            else
                return (party.Name ?? "").Trim();
        }

        /// <summary>
        /// Computed from the alias rather than stored, and shown only in lookup lists. A non-person
        /// with Name "North", CityName "Split", a country whose a2Code is "XY" and no EORI
        /// evaluates to "North Split XY " with the empty EORI leaving a trailing space; a null
        /// city, country or EORI each becomes empty text.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true)]
        [PersistentAlias("concat(Iif(IsPerson, concat(FirstName,' ',LastName), Name),' ',Iif(IsNull(CityName),'',CityName),' ',Iif(IsNull(Country),'',Country.a2Code),' ',  Iif(IsNull(EORI),'',EORI) )")]
        public string DisplayName {
            get {
                return (string)EvaluateAlias("DisplayName");
            }
        }


        private bool _IsPerson;
        /// <summary>
        /// Posts the value immediately so the NotPerson and Person_Name appearance rules switch the
        /// visible name fields as soon as the checkbox changes.
        /// </summary>
        [ImmediatePostData]

        public bool IsPerson {
            get => _IsPerson;
            set => SetPropertyValue(nameof(IsPerson), ref _IsPerson, value);
        }

        [ModelDefault("PropertyEditorType", "DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit")]
        private string _Name;
        /// <summary>
        /// Organization name; hidden in the detail view when IsPerson is set, and read by GetName
        /// and DisplayName only when it is not.
        /// </summary>
        [Appearance("Person_Name", Visibility = ViewItemVisibility.Hide, Criteria = "IsPerson", Context = "DetailView")]
        public string Name {
            get => _Name;
            set => SetPropertyValue(nameof(Name), ref _Name, value);
        }

        private TitleOfCourtesy _TitleOfCourtesy;
        public TitleOfCourtesy TitleOfCourtesy {
            get { return _TitleOfCourtesy; }
            set { SetPropertyValue<TitleOfCourtesy>(nameof(TitleOfCourtesy), ref _TitleOfCourtesy, value); }
        }

        private string _FirstName;
        public string FirstName {
            get => _FirstName;
            set => SetPropertyValue(nameof(FirstName), ref _FirstName, value);
        }

        private string _MiddleName;
        public string MiddleName {
            get => _MiddleName;
            set => SetPropertyValue(nameof(MiddleName), ref _MiddleName, value);
        }

        private string _LastName;
        public string LastName {
            get => _LastName;
            set => SetPropertyValue(nameof(LastName), ref _LastName, value);
        }

        private string _VATID;
        public string VATID {
            get => _VATID;
            set => SetPropertyValue(nameof(VATID), ref _VATID, value);
        }

        private string _NatId;
        /// <summary>
        /// The custom NatId format rule runs on save and reports a mismatch as a warning rather
        /// than an error.
        /// </summary>
        [RuleNatIdFormat(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string NatId {
            get { return _NatId; }
            set { SetPropertyValue("NatId", ref _NatId, value); }
        }

        private bool _DelegatorIdIsNatId;
        public bool DelegatorIdIsNatId { 
            get { return _DelegatorIdIsNatId; }
            set { SetPropertyValue("DelegatorIdIsNatId", ref _DelegatorIdIsNatId, value); }
        }

        private bool _AEO;
        /// <summary>
        /// Posted immediately so the AEOCertificate field appears or hides as soon as the flag
        /// changes.
        /// </summary>
        [ImmediatePostData]
        [XafDisplayName("AEO")]
        [ToolTip("Has AEO status")]
        public bool AEO {
            get => _AEO;
            set => SetPropertyValue(nameof(AEO), ref _AEO, value);
        }

        private string _AEOCertificate;
        /// <summary>
        /// Hidden in the detail view while AEO is false; hiding does not clear the stored value.
        /// </summary>
        [Appearance("AEOCertificate", Visibility = ViewItemVisibility.Hide, Criteria = "!AEO", Context = "DetailView")]
        public string AEOCertificate {
            get => _AEOCertificate;
            set => SetPropertyValue(nameof(AEOCertificate), ref _AEOCertificate, value);
        }

        private string _EORI;
        /// <summary>
        /// Appended to DisplayName when set.
        /// </summary>
        public string EORI {
            get => _EORI;
            set => SetPropertyValue(nameof(EORI), ref _EORI, value);
        }

        private string _TCUIN;
        [XafDisplayName("TCUIN")]
        [ToolTip("Third Country unique identification number.")]
        public string TCUIN {
            get => _TCUIN;
            set => SetPropertyValue(nameof(TCUIN), ref _TCUIN, value);
        }

        private bool _TCUINIsRegisteredInEU;
        [XafDisplayName("IsRegisteredInEU")]
        [ToolTip("Indicator where is TCUIN registered in EU or not.")]
        public bool TCUINIsRegisteredInEU {
            get => _TCUINIsRegisteredInEU;
            set => SetPropertyValue(nameof(TCUINIsRegisteredInEU), ref _TCUINIsRegisteredInEU, value);
        }


        private RDPartyIdentifierType _PartyIdentifierType;
        public RDPartyIdentifierType PartyIdentifierType {
            get { return _PartyIdentifierType; }
            set { SetPropertyValue<RDPartyIdentifierType>(nameof(PartyIdentifierType), ref _PartyIdentifierType, value); }
        }

        private PartyType _PartyType;
        public PartyType PartyType {
            get { return _PartyType; }
            set { SetPropertyValue<PartyType>(nameof(PartyType), ref _PartyType, value); }
        }

        private string _StreetName;
        public string StreetName {
            get { return _StreetName; }
            set { SetPropertyValue(nameof(StreetName), ref _StreetName, value); }
        }

        private string _BuildingNumber;
        public string BuildingNumber {
            get { return _BuildingNumber; }
            set { SetPropertyValue(nameof(BuildingNumber), ref _BuildingNumber, value); }
        }

        private string _PostalZone;
        public string PostalZone {
            get { return _PostalZone; }
            set { SetPropertyValue(nameof(PostalZone), ref _PostalZone, value); }
        }


        private string _CityName;
        public string CityName {
            get { return _CityName; }
            set { SetPropertyValue(nameof(CityName), ref _CityName, value); }
        }

        private Country _Country;
        public Country Country {
            get { return _Country; }
            set { SetPropertyValue(nameof(Country), ref _Country, value); }
        }

        private string _PhoneNumber;
        public string PhoneNumber {
            get { return _PhoneNumber; }
            set { SetPropertyValue(nameof(PhoneNumber), ref _PhoneNumber, value); }
        }

        private string _EmailAddress;
        public string EmailAddress {
            get { return _EmailAddress; }
            set { SetPropertyValue(nameof(EmailAddress), ref _EmailAddress, value); }
        }

        // BT-49 is mandatory!! It is replaced with NatId (BT-47) as EndpointID 
        private string _EndpointID;
        /// <summary>
        /// Size(128) sets the column length to 128 characters; its visibility depends on
        /// useNatIDasEndpointID through the class-level EndpointID rule.
        /// </summary>
        [Size(128)]
        public string EndpointID {
            get => _EndpointID;
            set => SetPropertyValue(nameof(EndpointID), ref _EndpointID, value);
        }
        /// <summary>
        /// Only affects visibility here: together with an empty EndpointID it hides that field in
        /// the detail view.
        /// </summary>
        private bool _useNatIDasEndpointID;
        public bool useNatIDasEndpointID {
            get => _useNatIDasEndpointID;
            set => SetPropertyValue(nameof(useNatIDasEndpointID), ref _useNatIDasEndpointID, value);
        }


        /// <summary>
        /// One side of the Party - ContactPerson association; Aggregated makes the contact persons
        /// owned by the party, so they are deleted with it and edited inside the party's detail
        /// view.
        /// </summary>
        [Association("Party - ContactPerson"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<ContactPerson> ContactPerson {
            get {
                return GetCollection<ContactPerson>(nameof(ContactPerson));
            }
        }
    }
}
