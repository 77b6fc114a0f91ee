/*
 * Defines a persisted consignment record that stores where goods are located: a location type and
 * qualifier, identifiers, a customs office, GNSS coordinates, an economic operator, two sets of
 * address fields and a contact person. It also owns a collection of incidents and holds a
 * reference to a header. Every scalar and reference property keeps its value in a private field
 * and writes it only through SetPropertyValue, so the session sees each change and saves it later.
 * The attributes decide how the fields show in generated views: all of them are hidden from list
 * and lookup views, and the detail-view members are laid out in a "LocationOfGoods" group split
 * into left and right columns. Save-time validation, column lengths and a visibility rule on the
 * incident list that depends on the header's IncidentFlag are also declared through attributes.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    /// <summary>
    /// Inherits from BaseObject, which gives the object its persistent key and its session-bound
    /// change tracking. Every persisted member below relies on that.
    /// </summary>
    [XafDisplayName("Consignment")]
    public class NCTSARRConsignment : BaseObject
    {
        /// <summary>
        /// The persistence layer uses this session-taking constructor both when it creates new
        /// instances and when it loads stored ones. Do not put logic here that should run only for
        /// new records.
        /// </summary>
        public NCTSARRConsignment(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Runs only when a new object is created, not when a stored one is loaded. Default values
        /// for new consignments would go after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Backing field for the location type. Reads go straight to it, and writes go through
        /// SetPropertyValue so that change notification fires.
        /// </summary>
        RDTypeOfLocation _LocationOfGoodsType;
        /// <summary>
        /// The required-field rule is checked on save, but its result type is Warning, so a missing
        /// location type is reported to the user without stopping the save as an error would.
        /// </summary>
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get
            {
                return _LocationOfGoodsType;
            }
            set
            {
                // SetPropertyValue assigns the field only when the value actually differs and then
                // raises the change notification the session uses to mark the object dirty. The
                // string must match the property name, or the notification names a member that
                // does not exist.
                SetPropertyValue("LocationOfGoodsType", ref _LocationOfGoodsType, value);
            }
        }
        RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        /// <summary>
        /// This reference is also required on save, again only as a warning. The Right column
        /// position places it beside the location type within the same layout group.
        /// </summary>
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get
            {
                return _LocationOfGoodsQualifierOfIdentification;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsQualifierOfIdentification", ref _LocationOfGoodsQualifierOfIdentification, value);
            }
        }
        string _LocationOfGoodsAuthorisationNumber;
        /// <summary>
        /// Size(35) sets the stored column length, so values are limited to 35 characters. Other
        /// string members use their own limits, from 4 up to 70.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get
            {
                return _LocationOfGoodsAuthorisationNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAuthorisationNumber", ref _LocationOfGoodsAuthorisationNumber, value);
            }
        }
        string _LocationOfGoodsAdditionalIdentifier;
        /// <summary>
        /// Size(4) makes this the shortest string column on the record, holding at most 4
        /// characters.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get
            {
                return _LocationOfGoodsAdditionalIdentifier;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAdditionalIdentifier", ref _LocationOfGoodsAdditionalIdentifier, value);
            }
        }
        string _LocationOfGoodsUN_LOCODE;
        /// <summary>
        /// Placed in the right column next to the authorisation number and additional identifier,
        /// with a 17-character column.
        /// </summary>
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get
            {
                return _LocationOfGoodsUN_LOCODE;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsUN_LOCODE", ref _LocationOfGoodsUN_LOCODE, value);
            }
        }
        CustomsOffice _LocationOfGoodsCustomsOffice;
        /// <summary>
        /// Stored as a reference to a CustomsOffice object rather than as a code string, so the
        /// detail view offers a lookup of existing offices.
        /// </summary>
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get
            {
                return _LocationOfGoodsCustomsOffice;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsCustomsOffice", ref _LocationOfGoodsCustomsOffice, value);
            }
        }
        string _LocationOfGoodsGNSSLatitude;
        /// <summary>
        /// Hidden in every generated view, including the detail view. The latitude is still stored
        /// and can be set in code, but users cannot see or edit it through the default UI. The
        /// longitude below is handled the same way.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLatitude
        {
            get
            {
                return _LocationOfGoodsGNSSLatitude;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsGNSSLatitude", ref _LocationOfGoodsGNSSLatitude, value);
            }
        }
        string _LocationOfGoodsGNSSLongitude;
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLongitude
        {
            get
            {
                return _LocationOfGoodsGNSSLongitude;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsGNSSLongitude", ref _LocationOfGoodsGNSSLongitude, value);
            }
        }
        /// <summary>
        /// The field name leaves out "GNSS", but the persisted member and the SetPropertyValue call
        /// both use the property name LocationOfGoodsGNSSEconomicOperator. Any criteria or lookup
        /// by name must use that property name.
        /// </summary>
        Party _LocationOfGoodsEconomicOperator;
        /// <summary>
        /// Holds a reference to a Party object, shown in the right column of the location group.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get
            {
                return _LocationOfGoodsEconomicOperator;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsGNSSEconomicOperator", ref _LocationOfGoodsEconomicOperator, value);
            }
        }
        string _LocationOfGoodsAddressStreetAndNumber;
        /// <summary>
        /// This member and the three that follow (postcode, city, country) form the visible address
        /// block. They are all placed in the left column, and the street line allows up to 70
        /// characters.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get
            {
                return _LocationOfGoodsAddressStreetAndNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressStreetAndNumber", ref _LocationOfGoodsAddressStreetAndNumber, value);
            }
        }
        string _LocationOfGoodsAddressPostcode;
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get
            {
                return _LocationOfGoodsAddressPostcode;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressPostcode", ref _LocationOfGoodsAddressPostcode, value);
            }
        }
        string _LocationOfGoodsAddressCity;
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get
            {
                return _LocationOfGoodsAddressCity;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressCity", ref _LocationOfGoodsAddressCity, value);
            }
        }
        /// <summary>
        /// The address country is a reference to a Country object, so it is picked from stored
        /// countries rather than typed in.
        /// </summary>
        Country _LocationOfGoodsAddressCountry;
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get
            {
                return _LocationOfGoodsAddressCountry;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressCountry", ref _LocationOfGoodsAddressCountry, value);
            }
        }
        string _LocationOfGoodsPostcodeAddressHouseNumber;
        /// <summary>
        /// This member starts the second address set, made of house number, postcode and country.
        /// Unlike the first set, all three are hidden in the detail view as well as the others, so
        /// they are filled only by code.
        /// </summary>
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressHouseNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsPostcodeAddressHouseNumber", ref _LocationOfGoodsPostcodeAddressHouseNumber, value);
            }
        }
        string _LocationOfGoodsPostcodeAddressPostcode;
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressPostcode;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsPostcodeAddressPostcode", ref _LocationOfGoodsPostcodeAddressPostcode, value);
            }
        }
        /// <summary>
        /// A separate Country reference from LocationOfGoodsAddressCountry. The two address sets
        /// can therefore name different countries.
        /// </summary>
        Country _LocationOfGoodsPostcodeAddressCountry;
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressCountry;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsPostcodeAddressCountry", ref _LocationOfGoodsPostcodeAddressCountry, value);
            }
        }
        ContactPerson _LocationOfGoodsContactPerson;
        /// <summary>
        /// Index(2) sets this member's order among the generated view items. Because it is also
        /// hidden in all views, that order has no effect until a visibility attribute is changed.
        /// </summary>
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods", 0)]
        [Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public ContactPerson LocationOfGoodsContactPerson
        {
            get
            {
                return _LocationOfGoodsContactPerson;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsContactPerson", ref _LocationOfGoodsContactPerson, value);
            }
        }
        /// <summary>
        /// An aggregated association means the incidents belong to this consignment and are removed
        /// with it. The appearance rule shows the Incident item whenever the criteria "Not
        /// Header.IncidentFlag" holds. For example, if the header's IncidentFlag is false, the
        /// negation is true and the list is shown.
        /// </summary>
        [Association("NCTSARRConsignment - NCTSARRIncident"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Appearance("NCTSARR-cs-Incident", AppearanceItemType = "ViewItem", Visibility = ViewItemVisibility.Show, Criteria = "Not Header.IncidentFlag")]
        public XPCollection<NCTSARRIncident> Incident
        {
            get
            {
                // GetCollection returns the collection for the named association member. The name
                // must match the property name Incident so the association resolves to the
                // NCTSARRIncident side.
                return GetCollection<NCTSARRIncident>("Incident");
            }
        }
        /// <summary>
        /// Backing field for the owning header. Besides being stored, it is the path the Incident
        /// appearance criteria follows to read IncidentFlag.
        /// </summary>
        NCTSARRHeader _Header;
        /// <summary>
        /// Browsable(false) keeps the header reference out of generated editors, so it is set only
        /// through code.
        /// </summary>
        [Browsable(false)]
        public NCTSARRHeader Header
        {
            get { return _Header; }
            set
            {
                // Writes through SetPropertyValue like the other members, so reassigning the
                // header marks the object as changed. IsLoading is true while the session fills
                // the object from storage, which lets code after this line tell a user edit apart
                // from a load.
                SetPropertyValue("Header", ref _Header, value);
                if (!IsLoading)
                {
                }
            }
        }
    }
}
