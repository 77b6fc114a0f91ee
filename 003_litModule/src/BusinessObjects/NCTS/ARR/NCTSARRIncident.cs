/*
 * Defines a persistent XPO incident record that belongs to an arrival consignment and holds an
 * incident code and free text, endorsement details, a goods location, a transhipment means of
 * transport and an owned collection of transport equipment. Each scalar or reference property
 * follows one pattern: a private backing field, XAF attributes that set caption, visibility, size
 * and detail-view group, and a setter that goes through SetPropertyValue so XPO records the change
 * and raises notification. DisplayName is derived from Code through a persistent alias and serves
 * as the object's caption. The link to the consignment is a named association, and XPO needs the
 * same association name on the consignment side.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    /// <summary>
    /// XafDisplayName gives the class its caption in the UI, and DefaultProperty makes DisplayName
    /// the text shown wherever an incident appears in a lookup or as a view title.
    /// </summary>
    [XafDisplayName("Incident")]
    [DefaultProperty("DisplayName")]
    public class NCTSARRIncident : BaseObject
    {
        /// <summary>
        /// XPO builds and loads persistent objects through this session constructor, so every
        /// incident is bound to the session it was created in.
        /// </summary>
        public NCTSARRIncident(Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for ones loaded from the
        /// database; no defaults are set here beyond the base behaviour.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// These three lifecycle hooks run the base XPO behaviour only.
        /// </summary>
        protected override void OnDeleted() {
            base.OnDeleted();
        }
        protected override void OnDeleting() {
            base.OnDeleting();
        }
        protected override void OnSaving() {
            base.OnSaving();
        }

        /// <summary>
        /// DisplayName is hidden in both list and detail views; it exists to act as the default
        /// property, and because it is a PersistentAlias its value comes from the criteria
        /// expression rather than a stored column.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code)")]
        public string DisplayName
        {
            // EvaluateAlias computes the alias expression against the current Code reference each
            // time the getter is read, so the caption follows any change to Code.
            get { return (string)(EvaluateAlias("DisplayName")); }
        }

		/// <summary>
		/// Code is a reference to another persistent object, so XPO stores it as a foreign key
		/// column.
		/// </summary>
		RDIncidentCode _Code;		
		[ToolTip("Code")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("Code")]
		public RDIncidentCode Code
		{
			set { SetPropertyValue<RDIncidentCode>(nameof(Code), ref _Code, value); }
			get { return _Code; }
		}
        
		/// <summary>
		/// Size(512) sets the database column length for Text and the maximum length XAF editors
		/// accept.
		/// </summary>
		string _Text;
		[ToolTip("Text")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("Text")]
		[Size(512)]
		public string Text
		{
			set { SetPropertyValue<string>(nameof(Text), ref _Text, value); }
			get { return _Text; }
		}
        
		/// <summary>
		/// NonCloneable leaves EndorsementDate out when the incident is copied with XAF cloning, so
		/// a clone starts with the default date. The save rule yields only a warning, so saving
		/// goes ahead even when the rule flags this field.
		/// </summary>
		DateTime _EndorsementDate;
		[ToolTip("EndorsementDate")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("Date")]
		[NonCloneable]
		[RuleRequiredField(DefaultContexts.Save, ResultType=ValidationResultType.Warning)]
		[DetailViewLayout(LayoutColumnPosition.Left, "Endorsment")]
		public DateTime EndorsementDate
		{
			set { SetPropertyValue<DateTime>(nameof(EndorsementDate), ref _EndorsementDate, value); }
			get { return _EndorsementDate; }
		}
        
		/// <summary>
		/// The authority, place and country fields share the "Endorsment" detail-view group in its
		/// left column, next to the date; each Size value caps both the column and the editor
		/// length.
		/// </summary>
		string _EndorsementAuthority;
		[ToolTip("EndorsementAuthority")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(35)]
		[XafDisplayName("Authority")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Endorsment")]
		public string EndorsementAuthority
		{
			set { SetPropertyValue<string>(nameof(EndorsementAuthority), ref _EndorsementAuthority, value); }
			get { return _EndorsementAuthority; }
		}
        
		/// <summary>
		/// Like the date, a missing place gives a warning on save rather than blocking it.
		/// </summary>
		string _EndorsementPlace;
		[ToolTip("EndorsementPlace")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(35)]
		[XafDisplayName("Place")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Endorsment")]
		[RuleRequiredField(DefaultContexts.Save, ResultType=ValidationResultType.Warning)]
		public string EndorsementPlace
		{
			set { SetPropertyValue<string>(nameof(EndorsementPlace), ref _EndorsementPlace, value); }
			get { return _EndorsementPlace; }
		}
        
		Country _EndorsementCountry;
		[ToolTip("EndorsementCountry")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("Country")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Endorsment")]
		public Country EndorsementCountry
		{
			set { SetPropertyValue<Country>(nameof(EndorsementCountry), ref _EndorsementCountry, value); }
			get { return _EndorsementCountry; }
		}

		/// <summary>
		/// In the "Location" group only the qualifier, UN/LOCODE and country are shown in the
		/// detail view; the GNSS, economic operator and address properties below are persisted but
		/// hidden in all three view kinds.
		/// </summary>
		RDQualifierOfTheIdentification _LocationQualifierOfIdentification;
		[ToolTip("Qualifier Of Identification")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationQualifierOfIdentification")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Location")]
		public RDQualifierOfTheIdentification LocationQualifierOfIdentification
		{
			set { SetPropertyValue<RDQualifierOfTheIdentification>(nameof(LocationQualifierOfIdentification), ref _LocationQualifierOfIdentification, value); }
			get { return _LocationQualifierOfIdentification; }
		}

		string _LocationUN_LOCODE;
		[ToolTip("Location Of Goods UN_LOCODE")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[Size(17)]
		[XafDisplayName("LocationUN_LOCODE")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Location")]
		public string LocationUN_LOCODE
		{
			set { SetPropertyValue<string>(nameof(LocationUN_LOCODE), ref _LocationUN_LOCODE, value); }
			get { return _LocationUN_LOCODE; }
		}

		Country _LocationCountry;
		[ToolTip("Country")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationCountry")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Location")]
		public Country LocationCountry
		{
			set { SetPropertyValue<Country>(nameof(LocationCountry), ref _LocationCountry, value); }
			get { return _LocationCountry; }
		}
        
		/// <summary>
		/// GNSS coordinates are stored as strings of at most 17 characters, so this class does no
		/// numeric or range check on them.
		/// </summary>
		string _LocationGNSSLatitude;
		[Size(17)]
		[ToolTip("Location Of Goods GNSS Latitude")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationGNSSLatitude")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Location")]
		public string LocationGNSSLatitude
		{
			set { SetPropertyValue<string>(nameof(LocationGNSSLatitude), ref _LocationGNSSLatitude, value); }
			get { return _LocationGNSSLatitude; }
		}
        
		string _LocationGNSSLongitude;
		[Size(17)]
		[ToolTip("Location Of Goods GNSS Longitude")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationGNSSLongitude")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Location")]
		public string LocationGNSSLongitude
		{
			set { SetPropertyValue<string>(nameof(LocationGNSSLongitude), ref _LocationGNSSLongitude, value); }
			get { return _LocationGNSSLongitude; }
		}
        
		/// <summary>
		/// The backing field name differs from the property name; notification and persistence use
		/// the property name given through nameof, so the field name matters only inside this
		/// class.
		/// </summary>
		Party _LocationEconomicOperator;
		[ToolTip("Location Of Goods GNSS Economic Operator")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationGNSSEconomicOperator")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Location")]
		public Party LocationGNSSEconomicOperator
		{
			set { SetPropertyValue<Party>(nameof(LocationGNSSEconomicOperator), ref _LocationEconomicOperator, value); }
			get { return _LocationEconomicOperator; }
		}

		string _LocationAddressStreetAndNumber;
		[Size(70)]
		[ToolTip("Location Of Goods Address Street And Number")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationAddressStreetAndNumber")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Location")]
		public string LocationAddressStreetAndNumber
		{
			set { SetPropertyValue<string>(nameof(LocationAddressStreetAndNumber), ref _LocationAddressStreetAndNumber, value); }
			get { return _LocationAddressStreetAndNumber; }
		}
        
		string _LocationAddressPostcode;
		[Size(17)]
		[ToolTip("Location Of Goods Address Postcode")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationAddressPostcode")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Location")]
		public string LocationAddressPostcode
		{
			set { SetPropertyValue<string>(nameof(LocationAddressPostcode), ref _LocationAddressPostcode, value); }
			get { return _LocationAddressPostcode; }
		}
        
		string _LocationAddressCity;
		[Size(35)]
		[ToolTip("Location Of Goods Address City")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationAddressCity")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Location")]
		public string LocationAddressCity
		{
			set { SetPropertyValue<string>(nameof(LocationAddressCity), ref _LocationAddressCity, value); }
			get { return _LocationAddressCity; }
		}
        
		Country _LocationAddressCountry;
		[ToolTip("Location Of Goods Address Country")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("LocationAddressCountry")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Location")]
		public Country LocationAddressCountry
		{
			set { SetPropertyValue<Country>(nameof(LocationAddressCountry), ref _LocationAddressCountry, value); }
			get { return _LocationAddressCountry; }
		}

		/// <summary>
		/// Aggregated makes the transport equipment owned by the incident: the items are edited
		/// inside the incident's detail view and deleted together with it. GetCollection returns
		/// the XPCollection XPO keeps for this association, which the equipment class must declare
		/// under the same name.
		/// </summary>
		[Aggregated, Association("NCTSARRIncident - NCTSARRTransportEquipment")]
		public XPCollection<NCTSARRTransportEquipment> TransportEquipment
		{
			get { return GetCollection<NCTSARRTransportEquipment>(nameof(TransportEquipment)); }
		}
        
		/// <summary>
		/// The container indicator and the transport means fields form the "Transhipment"
		/// detail-view group in its left column.
		/// </summary>
		bool _TranshipmentContainerIndicator;
		[ToolTip("Container indicator")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("ContainerIndicator")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transhipment", 0)]
		public bool TranshipmentContainerIndicator
		{
			set { SetPropertyValue<bool>(nameof(TranshipmentContainerIndicator), ref _TranshipmentContainerIndicator, value); }
			get { return _TranshipmentContainerIndicator; }
		}
        
		RDTypeOfIdentificationOfMeansOfTransport _TranshipmentTransportMeansTypeOfIdentification;
		[ToolTip("TransportMeansTypeOfIdentification")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("TransportMeansTypeOfIdentification")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transhipment", 0)]
		public RDTypeOfIdentificationOfMeansOfTransport TranshipmentTransportMeansTypeOfIdentification
		{
			set { SetPropertyValue<RDTypeOfIdentificationOfMeansOfTransport>(nameof(TranshipmentTransportMeansTypeOfIdentification), ref _TranshipmentTransportMeansTypeOfIdentification, value); }
			get { return _TranshipmentTransportMeansTypeOfIdentification; }
		}
        
		string _TranshipmentTransportMeansIdentificationNumber;
		[Size(35)]
		[ToolTip("TransportMeansIdentificationNumber")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("TransportMeansIdentificationNumber")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transhipment", 0)]
		public string TranshipmentTransportMeansIdentificationNumber
		{
			set { SetPropertyValue<string>(nameof(TranshipmentTransportMeansIdentificationNumber), ref _TranshipmentTransportMeansIdentificationNumber, value); }
			get { return _TranshipmentTransportMeansIdentificationNumber; }
		}
        
		Country _TranshipmentTransportMeansNationality;
		[ToolTip("Nationality")]
		[VisibleInListView(false)]
		[VisibleInDetailView(true)]
		[VisibleInLookupListView(false)]
		[XafDisplayName("TransportMeansNationality")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Transhipment", 0)]
		public Country TranshipmentTransportMeansNationality
		{
			set { SetPropertyValue<Country>(nameof(TranshipmentTransportMeansNationality), ref _TranshipmentTransportMeansNationality, value); }
			get { return _TranshipmentTransportMeansNationality; }
		}
        
		/// <summary>
		/// Consignment is the single-object end of the association with the consignment, hidden
		/// from views because the incident is reached through its consignment.
		/// </summary>
		NCTSARRConsignment _Consignment;
		[Browsable(false)]
		[Association("NCTSARRConsignment - NCTSARRIncident")]
		public NCTSARRConsignment Consignment
		{
			set
			{
				// Assigning the reference through SetPropertyValue lets XPO keep the consignment's
				// side of the association in step with this incident.
				SetPropertyValue<NCTSARRConsignment>(nameof(Consignment), ref _Consignment, value);
				if (!IsLoading && !IsSaving)
				{
				}
			}
			get { return _Consignment; }
		}
    }
}
