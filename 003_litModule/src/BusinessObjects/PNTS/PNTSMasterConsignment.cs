/*
 * Stores one master consignment as a persistent XPO object that XAF shows in list, detail and
 * lookup views. Each scalar property keeps its value in a private field and writes through
 * SetPropertyValue, so the owning Session tracks changes and raises notifications. Aggregated
 * associations give the consignment ownership of its child collections. Among them are goods
 * items, house consignments, supporting documents, transport equipment and transport documents,
 * and the children are edited and deleted together with it. Save-context validation rules check
 * required fields and the mix of children. Every rule here reports a Warning rather than an Error.
 * A hidden Header reference ties the consignment to its parent PNTSHeader.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;

namespace lit.Module.BusinessObjects.PNTS
{
	/// <summary>
	/// These three class-level rules run on save. The first requires at least one goods item or one
	/// house consignment, and SkipNullOrEmptyValues = false makes it run even when both collections
	/// are empty: 0 items and 0 house consignments gives a warning. The second uses InvertResult,
	/// so it fails when its criterion is true: 3 items and 1 house consignment makes both counts
	/// &gt; 0, and the warning fires. The third counts house consignments whose Consignor is null
	/// and passes only when that count is 0, so a master with no house consignments always passes
	/// it.
	/// </summary>
	[RuleCriteria("PNTS-MC-HouseConsignment/ConsignmentItem-1", DefaultContexts.Save, "ConsignmentItem.Count() > 0 || HouseConsignment.Count() > 0", Name = "Consignment_1", CustomMessageTemplate = "Glavna pošiljka mora imati ili kućne pošiljke ili stavke.", UsedProperties = "ConsignmentItem, HouseConsignment", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("PNTS-MC-HouseConsignment/ConsignmentItem-2", DefaultContexts.Save, "ConsignmentItem.Count() > 0 && HouseConsignment.Count() > 0", Name = "Consignment_2", CustomMessageTemplate = "Glavna pošiljka ne smije imati i kućne pošiljke i stavke.", InvertResult = true, UsedProperties = "ConsignmentItem, HouseConsignment", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("PNTS-MC-Consignor-1", DefaultContexts.Save, "HouseConsignment[IsNull(Consignor)].Count() = 0", Name = "Consignor_1", CustomMessageTemplate = "Pošiljatelj treba biti upisan na nivou glavne pošiljke ili kućne.", UsedProperties = "Consignor, HouseConsignment", ResultType = ValidationResultType.Warning)]
	[DevExpress.ExpressApp.DC.XafDisplayName("Master Consignment")]
	public class PNTSMasterConsignment : BaseObject
	{
		/// <summary>
		/// XPO needs this constructor so the Session can create and load instances. The session
		/// passed in owns the object's persistence and change tracking.
		/// </summary>
		public PNTSMasterConsignment(DevExpress.Xpo.Session session) : base(session) { }
		/// <summary>
		/// XPO calls AfterConstruction only for newly created objects, not for objects loaded from
		/// the database. Defaults for new consignments belong here, after the base call.
		/// </summary>
		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		/// <summary>
		/// Aggregated makes each actor part of this consignment: it is created and deleted with it
		/// and edited inside its detail view. The association name must match the attribute on the
		/// child's back-reference exactly, or XPO cannot pair the two ends. GetCollection looks the
		/// collection up by the property-name string, so that string must stay equal to the
		/// property name.
		/// </summary>
		[DevExpress.ExpressApp.DC.XafDisplayName("Additional Supply Chain Actor"), ToolTip("AdditionalSupplyChainActor"), DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSAdditionalSupplyChainActor"), DevExpress.Xpo.Aggregated()]
		public XPCollection<PNTSAdditionalSupplyChainActor> AdditionalSupplyChainActor { get { return GetCollection<PNTSAdditionalSupplyChainActor>("AdditionalSupplyChainActor"); } }

		/// <summary>
		/// This is an owned collection, shown only in the detail view and placed in the vertical
		/// "Other" layout group. It follows the same association-name and GetCollection naming
		/// rules as the other collections.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSSupportingDocument"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		[DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
		public XPCollection<PNTSSupportingDocument> SupportingDocument { get { return GetCollection<PNTSSupportingDocument>("SupportingDocument"); } }

		/// <summary>
		/// This is an owned collection of additional-information entries, laid out in the "Other"
		/// group like the supporting documents. It is hidden from list and lookup views.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSAdditionalInformation"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		[DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
		public XPCollection<PNTSAdditionalInformation> AdditionalInformation { get { return GetCollection<PNTSAdditionalInformation>("AdditionalInformation"); } }

		/// <summary>
		/// Backing field for Consignee. SetPropertyValue below compares the old and new value,
		/// stores the new one, marks the object modified and raises the change notification. The
		/// string it receives must equal the property name.
		/// </summary>
		Party _Consignee;
		[DevExpress.ExpressApp.DC.XafDisplayName("Consignee")]
		[DevExpress.Persistent.Base.ToolTip("Consignee")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
		public Party Consignee
		{
			get { return _Consignee; }
			set { SetPropertyValue("Consignee", ref _Consignee, value); }
		}

		/// <summary>
		/// The master-level Consignor has no rule of its own. The class-level Consignor_1 rule
		/// names it in UsedProperties, which attaches that rule's result to this property in the
		/// UI, but the criterion itself only reads the house consignments' Consignor.
		/// </summary>
		Party _Consignor;
		[DevExpress.ExpressApp.DC.XafDisplayName("Consignor")]
		[DevExpress.Persistent.Base.ToolTip("Consignor")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
		public Party Consignor
		{
			get { return _Consignor; }
			set { SetPropertyValue("Consignor", ref _Consignor, value); }
		}

		/// <summary>
		/// This is an optional Party reference with no validation, placed in the Participants group
		/// beside consignee and consignor.
		/// </summary>
		Party _NotifyParty;
		[DevExpress.ExpressApp.DC.XafDisplayName("NotifyParty")]
		[DevExpress.Persistent.Base.ToolTip("NotifyParty")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
		public Party NotifyParty
		{
			get { return _NotifyParty; }
			set { SetPropertyValue("NotifyParty", ref _NotifyParty, value); }
		}

		/// <summary>
		/// Size(35) limits the database column to 35 characters. The required rule warns on save
		/// when the value is null or empty.
		/// </summary>
		string _ArrivalTransportMeansIdentificationNumber;
		[DevExpress.ExpressApp.DC.XafDisplayName("ArrivalTransportMeansIdentificationNumber")]
		[DevExpress.Persistent.Base.ToolTip("ArrivalTransportMeansIdentificationNumber")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
		[Size(35)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string ArrivalTransportMeansIdentificationNumber
		{
			get { return _ArrivalTransportMeansIdentificationNumber; }
			set { SetPropertyValue("ArrivalTransportMeansIdentificationNumber", ref _ArrivalTransportMeansIdentificationNumber, value); }
		}

		/// <summary>
		/// This is a reference to a lookup object rather than a code string, so the required rule
		/// only checks that some object is selected. It is hidden from list and lookup views.
		/// </summary>
		RDTypeOfIdentificationOfMeansOfTransport _ArrivalTransportMeansTypeOfIdentification;
		[DevExpress.ExpressApp.DC.XafDisplayName("ArrivalTransportMeansTypeOfIdentification")]
		[DevExpress.Persistent.Base.ToolTip("ArrivalTransportMeansTypeOfIdentification")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public RDTypeOfIdentificationOfMeansOfTransport ArrivalTransportMeansTypeOfIdentification
		{
			get { return _ArrivalTransportMeansTypeOfIdentification; }
			set { SetPropertyValue("ArrivalTransportMeansTypeOfIdentification", ref _ArrivalTransportMeansTypeOfIdentification, value); }
		}

		/// <summary>
		/// Required only when PlaceOfLoadingCountry is set, and the country below is required only
		/// when this location is non-empty. Filling one makes the other expected: location set and
		/// country empty gives a warning on the country. Both empty gives no warning for either.
		/// </summary>
		string _PlaceOfLoadingLocation;
		[DevExpress.ExpressApp.DC.XafDisplayName("PlaceOfLoadingLocation")]
		[DevExpress.Persistent.Base.ToolTip("PlaceOfLoadingLocation")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[Size(35)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LoadingLocation")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(PlaceOfLoadingCountry)")]
		public string PlaceOfLoadingLocation
		{
			get { return _PlaceOfLoadingLocation; }
			set { SetPropertyValue("PlaceOfLoadingLocation", ref _PlaceOfLoadingLocation, value); }
		}

		/// <summary>
		/// The TargetCriteria uses IsNullOrEmpty on the location, so a location holding an empty
		/// string counts as unset and does not make the country required.
		/// </summary>
		Country _PlaceOfLoadingCountry;
		[DevExpress.ExpressApp.DC.XafDisplayName("PlaceOfLoadingCountry")]
		[DevExpress.Persistent.Base.ToolTip("PlaceOfLoadingCountry")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LoadingLocation")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNullOrEmpty(PlaceOfLoadingLocation)")]
		public Country PlaceOfLoadingCountry
		{
			get { return _PlaceOfLoadingCountry; }
			set { SetPropertyValue("PlaceOfLoadingCountry", ref _PlaceOfLoadingCountry, value); }
		}

		/// <summary>
		/// The condition tests PlaceOfLoadingLocation, the loading side, not the unloading
		/// location. The code is required only when that loading location is non-empty. Size(17)
		/// limits the column to 17 characters.
		/// </summary>
		string _PlaceOfUnLoadingUNLOCODE;
		[DevExpress.ExpressApp.DC.XafDisplayName("PlaceOfUnLoadingUNLOCODE")]
		[DevExpress.Persistent.Base.ToolTip("PlaceOfUnLoadingUNLOCODE")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "UnloadingLocation")]
		[Size(17)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNullOrEmpty(PlaceOfLoadingLocation)")]
		public string PlaceOfUnLoadingUNLOCODE
		{
			get { return _PlaceOfUnLoadingUNLOCODE; }
			set { SetPropertyValue("PlaceOfUnLoadingUNLOCODE", ref _PlaceOfUnLoadingUNLOCODE, value); }
		}

		/// <summary>
		/// Unlike the loading pair, both unloading country and unloading location are required on
		/// save with no condition.
		/// </summary>
		Country _PlaceOfUnLoadingCountry;
		[DevExpress.ExpressApp.DC.XafDisplayName("PlaceOfUnLoadingCountry")]
		[DevExpress.Persistent.Base.ToolTip("PlaceOfUnLoadingCountry")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "UnloadingLocation")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public Country PlaceOfUnLoadingCountry
		{
			get { return _PlaceOfUnLoadingCountry; }
			set { SetPropertyValue("PlaceOfUnLoadingCountry", ref _PlaceOfUnLoadingCountry, value); }
		}

		/// <summary>
		/// Size(35) column. The required rule has no TargetCriteria, so every save with an empty
		/// value gives a warning.
		/// </summary>
		string _PlaceOfUnLoadingLocation;
		[DevExpress.ExpressApp.DC.XafDisplayName("PlaceOfUnLoadingLocation")]
		[DevExpress.Persistent.Base.ToolTip("PlaceOfUnLoadingLocation")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[Size(35)]
		[DetailViewLayout(LayoutColumnPosition.Left, "UnloadingLocation")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string PlaceOfUnLoadingLocation
		{
			get { return _PlaceOfUnLoadingLocation; }
			set { SetPropertyValue("PlaceOfUnLoadingLocation", ref _PlaceOfUnLoadingLocation, value); }
		}

		/// <summary>
		/// This owned collection of transport equipment has no DetailViewLayout attribute, so it
		/// takes the default detail view placement rather than the "Other" group.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSTransportEquipment"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		public XPCollection<PNTSTransportEquipment> TransportEquipment { get { return GetCollection<PNTSTransportEquipment>("TransportEquipment"); } }

		/// <summary>
		/// Optional, with no rule. The tooltip is set explicitly instead of repeating the property
		/// name.
		/// </summary>
		string _ReceptacleIdentificationNumber;
		[DevExpress.ExpressApp.DC.XafDisplayName("ReceptacleIdentificationNumber"), DevExpress.Persistent.Base.ToolTip("Identifikacijski broj spremnika"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[Size(35)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		public string ReceptacleIdentificationNumber
		{
			get { return _ReceptacleIdentificationNumber; }
			set { SetPropertyValue("ReceptacleIdentificationNumber", ref _ReceptacleIdentificationNumber, value); }
		}

		/// <summary>
		/// The Code of the selected type decides whether LocationOfGoodsAuthorisationNumber and
		/// LocationOfGoodsGNSSEconomicOperator are required. Changing this value can therefore turn
		/// those two warnings on or off at the next save.
		/// </summary>
		RDTypeOfLocation _LocationOfGoodsType;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsType")]
		[DevExpress.Persistent.Base.ToolTip("LocationOfGoods")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public RDTypeOfLocation LocationOfGoodsType
		{
			get { return _LocationOfGoodsType; }
			set { SetPropertyValue("LocationOfGoodsType", ref _LocationOfGoodsType, value); }
		}

		/// <summary>
		/// A qualifier must be selected on every save. It sits in the right column of the
		/// LocationOfGoods group.
		/// </summary>
		RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsQualifierOfIdentification"), DevExpress.Persistent.Base.ToolTip("Qualifier Of Identification"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
		{
			get { return _LocationOfGoodsQualifierOfIdentification; }
			set { SetPropertyValue("LocationOfGoodsQualifierOfIdentification", ref _LocationOfGoodsQualifierOfIdentification, value); }
		}

		/// <summary>
		/// Required only when LocationOfGoodsType.Code is 'B' or 'C'. Code 'B' with an empty number
		/// gives warning NP0037. Any other code, or a null type, leaves the criterion false, so
		/// nothing is checked. The rule ID and Name identify the rule in the validation results.
		/// </summary>
		string _LocationOfGoodsAuthorisationNumber;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAuthorisationNumber"), DevExpress.Persistent.Base.ToolTip("Authorisation Number"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(35)]
		[DevExpress.Persistent.Validation.RuleRequiredField("PNTS_MC_AuthorisationNumber_1", DefaultContexts.Save, TargetCriteria = "LocationOfGoodsType.Code in ('B','C')", CustomMessageTemplate = "Referentni broj odobrenja je obavezan podatak za vrstu loakcije 'B' ili 'C'.", Name = "NP0037", ResultType = ValidationResultType.Warning)]
		public string LocationOfGoodsAuthorisationNumber
		{
			get { return _LocationOfGoodsAuthorisationNumber; }
			set { SetPropertyValue("LocationOfGoodsAuthorisationNumber", ref _LocationOfGoodsAuthorisationNumber, value); }
		}

		/// <summary>
		/// Size(4) caps the stored identifier at four characters. There is no validation rule.
		/// </summary>
		string _LocationOfGoodsAdditionalIdentifier;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAdditionalIdentifier"), DevExpress.Persistent.Base.ToolTip("AdditionalIdentifier"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[DevExpress.Xpo.Size(4)]
		public string LocationOfGoodsAdditionalIdentifier
		{
			get { return _LocationOfGoodsAdditionalIdentifier; }
			set { SetPropertyValue("LocationOfGoodsAdditionalIdentifier", ref _LocationOfGoodsAdditionalIdentifier, value); }
		}

		/// <summary>
		/// Optional text limited to 17 characters, placed in the right column of the
		/// LocationOfGoods group.
		/// </summary>
		string _LocationOfGoodsUN_LOCODE;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsUN_LOCODE"), DevExpress.Persistent.Base.ToolTip("Location Of Goods UN_LOCODE"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
		[Size(17)]
		public string LocationOfGoodsUN_LOCODE
		{
			get { return _LocationOfGoodsUN_LOCODE; }
			set { SetPropertyValue("LocationOfGoodsUN_LOCODE", ref _LocationOfGoodsUN_LOCODE, value); }
		}

		/// <summary>
		/// Optional reference to a customs office record, with no validation.
		/// </summary>
		CustomsOffice _LocationOfGoodsCustomsOffice;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsCustomsOffice"), DevExpress.Persistent.Base.ToolTip("Location Of Goods Customs Office"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		public CustomsOffice LocationOfGoodsCustomsOffice
		{
			get { return _LocationOfGoodsCustomsOffice; }
			set { SetPropertyValue("LocationOfGoodsCustomsOffice", ref _LocationOfGoodsCustomsOffice, value); }
		}

		/// <summary>
		/// VisibleInDetailView(false), together with the list and lookup flags, hides this property
		/// from every generated view, so only code can set it. The layout attribute has no visible
		/// effect while it is hidden.
		/// </summary>
		string _LocationOfGoodsGNSSLatitude;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsGNSSLatitude"), DevExpress.Persistent.Base.ToolTip("Location Of Goods GNSS Latitude"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(false), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
		[Size(17)]
		public string LocationOfGoodsGNSSLatitude
		{
			get { return _LocationOfGoodsGNSSLatitude; }
			set { SetPropertyValue("LocationOfGoodsGNSSLatitude", ref _LocationOfGoodsGNSSLatitude, value); }
		}

		/// <summary>
		/// Hidden the same way as the latitude and stored as text of at most 17 characters, so no
		/// numeric range is enforced here.
		/// </summary>
		string _LocationOfGoodsGNSSLongitude;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsGNSSLongitude"), DevExpress.Persistent.Base.ToolTip("Location Of Goods GNSS Longitude"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(false), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
		[Size(17)]
		public string LocationOfGoodsGNSSLongitude
		{
			get { return _LocationOfGoodsGNSSLongitude; }
			set { SetPropertyValue("LocationOfGoodsGNSSLongitude", ref _LocationOfGoodsGNSSLongitude, value); }
		}

		/// <summary>
		/// The field and the property differ in name. SetPropertyValue and XPO mapping use the
		/// property name, so renaming the property changes its persisted member. It is required
		/// under the same 'B' or 'C' location-type condition as the authorisation number, and it
		/// reports as NP0034.
		/// </summary>
		Party _LocationOfGoodsEconomicOperator;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsGNSSEconomicOperator"), DevExpress.Persistent.Base.ToolTip("Location Of Goods GNSS Economic Operator"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
		[DevExpress.Persistent.Validation.RuleRequiredField("PNTS_MC_EO_1", DefaultContexts.Save, TargetCriteria = "LocationOfGoodsType.Code in ('B','C')", CustomMessageTemplate = "Korisnik odobrenja je obavezan podatak. Korisnik odobrenja mora biti evidentiran u TST ili TS2 odobrenju.", Name = "NP0034", ResultType = ValidationResultType.Warning)]
		public Party LocationOfGoodsGNSSEconomicOperator
		{
			get { return _LocationOfGoodsEconomicOperator; }
			set { SetPropertyValue("LocationOfGoodsGNSSEconomicOperator", ref _LocationOfGoodsEconomicOperator, value); }
		}

		/// <summary>
		/// The four location-of-goods address fields (street, postcode, city, country) are each
		/// required on every save, whatever the location type. This holds even when an
		/// authorisation number or UN/LOCODE is given instead.
		/// </summary>
		string _LocationOfGoodsAddressStreetAndNumber;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAddressStreetAndNumber"), DevExpress.Persistent.Base.ToolTip("Location Of Goods Address Street And Number"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(70)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string LocationOfGoodsAddressStreetAndNumber
		{
			get { return _LocationOfGoodsAddressStreetAndNumber; }
			set { SetPropertyValue("LocationOfGoodsAddressStreetAndNumber", ref _LocationOfGoodsAddressStreetAndNumber, value); }
		}

		/// <summary>
		/// The postcode is stored as text up to 17 characters, so leading zeros and letters are
		/// kept as entered.
		/// </summary>
		string _LocationOfGoodsAddressPostcode;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAddressPostcode"), DevExpress.Persistent.Base.ToolTip("Location Of Goods Address Postcode"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(17)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string LocationOfGoodsAddressPostcode
		{
			get { return _LocationOfGoodsAddressPostcode; }
			set { SetPropertyValue("LocationOfGoodsAddressPostcode", ref _LocationOfGoodsAddressPostcode, value); }
		}

		/// <summary>
		/// Size(35) column. A required warning is raised when the value is empty.
		/// </summary>
		string _LocationOfGoodsAddressCity;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAddressCity"), DevExpress.Persistent.Base.ToolTip("Location Of Goods Address City"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(35)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string LocationOfGoodsAddressCity
		{
			get { return _LocationOfGoodsAddressCity; }
			set { SetPropertyValue("LocationOfGoodsAddressCity", ref _LocationOfGoodsAddressCity, value); }
		}

		/// <summary>
		/// A Country reference that is required on every save, like the other address fields.
		/// </summary>
		Country _LocationOfGoodsAddressCountry;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsAddressCountry"), DevExpress.Persistent.Base.ToolTip("Location Of Goods Address Country"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public Country LocationOfGoodsAddressCountry
		{
			get { return _LocationOfGoodsAddressCountry; }
			set { SetPropertyValue("LocationOfGoodsAddressCountry", ref _LocationOfGoodsAddressCountry, value); }
		}

		/// <summary>
		/// This and the next two postcode-address fields are hidden from every view and have no
		/// rules, so only code reads or writes them.
		/// </summary>
		string _LocationOfGoodsPostcodeAddressHouseNumber;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber"), DevExpress.Persistent.Base.ToolTip("Location Of Goods PostcodeAddress HouseNumber"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(false), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(35)]
		public string LocationOfGoodsPostcodeAddressHouseNumber
		{
			get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
			set { SetPropertyValue("LocationOfGoodsPostcodeAddressHouseNumber", ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
		}

		/// <summary>
		/// Hidden postcode text, limited to 17 characters.
		/// </summary>
		string _LocationOfGoodsPostcodeAddressPostcode;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsPostcodeAddressPostcode"), DevExpress.Persistent.Base.ToolTip("Location Of Goods PostcodeAddress Postcode"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(false), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		[Size(17)]
		public string LocationOfGoodsPostcodeAddressPostcode
		{
			get { return _LocationOfGoodsPostcodeAddressPostcode; }
			set { SetPropertyValue("LocationOfGoodsPostcodeAddressPostcode", ref _LocationOfGoodsPostcodeAddressPostcode, value); }
		}

		/// <summary>
		/// Hidden country reference for the postcode address. It is not validated.
		/// </summary>
		Country _LocationOfGoodsPostcodeAddressCountry;
		[DevExpress.ExpressApp.DC.XafDisplayName("LocationOfGoodsPostcodeAddressCountry"), DevExpress.Persistent.Base.ToolTip("Location Of Goods PostcodeAddress Country"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(false), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
		public Country LocationOfGoodsPostcodeAddressCountry
		{
			get { return _LocationOfGoodsPostcodeAddressCountry; }
			set { SetPropertyValue("LocationOfGoodsPostcodeAddressCountry", ref _LocationOfGoodsPostcodeAddressCountry, value); }
		}

		/// <summary>
		/// Owned goods items. RuleUniqueValue with TargetPropertyName checks GoodsItemNumber across
		/// the items in this collection: two items both numbered 1 give a warning. The Count() of
		/// this collection feeds the class-level item-versus-house-consignment rules.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSMasterConsignmentItem"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		[DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
		[DevExpress.Persistent.Validation.RuleUniqueValue("PNTS - MC -GoodsItemNumber", DefaultContexts.Save, TargetPropertyName = "GoodsItemNumber", Name = "GoodsItemNumber", ResultType = ValidationResultType.Warning)]
		public XPCollection<PNTSMasterConsignmentItem> ConsignmentItem { get { return GetCollection<PNTSMasterConsignmentItem>("ConsignmentItem"); } }

		/// <summary>
		/// Owned house consignments, with HouseConsignmentNumber unique across them: duplicates
		/// give a warning. Their Consignor values are what rule Consignor_1 counts, and their count
		/// feeds the two class-level mix rules.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSHouseConsignment"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		[DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
		[DevExpress.Persistent.Validation.RuleUniqueValue("PNTS - MC -HouseConsignmentNumber", DefaultContexts.Save, TargetPropertyName = "HouseConsignmentNumber", Name = "HouseConsignmentNumber", ResultType = ValidationResultType.Warning)]
		public XPCollection<PNTSHouseConsignment> HouseConsignment { get { return GetCollection<PNTSHouseConsignment>("HouseConsignment"); } }

		/// <summary>
		/// This property has no layout or visibility attributes, so it appears in all default views
		/// under the display name "Type". Setting it makes the reference number below required.
		/// </summary>
		RDPreviousDocumentType _PreviousDocumentType;
		[DevExpress.ExpressApp.DC.XafDisplayName("Type"), DevExpress.Persistent.Base.ToolTip("Previous Document Type")]
		public RDPreviousDocumentType PreviousDocumentType
		{
			get { return _PreviousDocumentType; }
			set { SetPropertyValue("PreviousDocumentType", ref _PreviousDocumentType, value); }
		}

		string _PreviousDocumentReferenceNumber;
		/// <summary>
		/// Required only when PreviousDocumentType is not null. Clearing the type removes the
		/// warning even if the number stays empty.
		/// </summary>
		[DevExpress.ExpressApp.DC.XafDisplayName("ReferenceNumber"), DevExpress.Persistent.Base.ToolTip("Previous Document Reference Number")]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(PreviousDocumentType)")]
		[Size(70)]
		public string PreviousDocumentReferenceNumber
		{
			get { return _PreviousDocumentReferenceNumber; }
			set { SetPropertyValue("PreviousDocumentReferenceNumber", ref _PreviousDocumentReferenceNumber, value); }
		}

		/// <summary>
		/// Owned transport documents, shown only in the detail view with default placement.
		/// </summary>
		[DevExpress.Xpo.Association("PNTSMasterConsignment - PNTSTransportDocument"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false), DevExpress.Xpo.Aggregated()]
		public XPCollection<PNTSTransportDocument> TransportDocument { get { return GetCollection<PNTSTransportDocument>("TransportDocument"); } }

		/// <summary>
		/// An optional reference of at most 35 characters with no validation, placed in
		/// BasicInformation.
		/// </summary>
		string _ReferenceNumberUCR;
		[DevExpress.ExpressApp.DC.XafDisplayName("ReferenceNumberUCR"), DevExpress.Persistent.Base.ToolTip("Reference Number UCR"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
		[Size(35)]
		public string ReferenceNumberUCR
		{
			get { return _ReferenceNumberUCR; }
			set { SetPropertyValue("ReferenceNumberUCR", ref _ReferenceNumberUCR, value); }
		}

		/// <summary>
		/// A warehouse type must be selected on every save. It sits in the AdditionalInformation
		/// group with the identifier.
		/// </summary>
		RDWarehouseType _WarehouseType;
		[DevExpress.ExpressApp.DC.XafDisplayName("WarehouseType"), DevExpress.Persistent.Base.ToolTip("Warehouse Type"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public RDWarehouseType WarehouseType
		{
			get { return _WarehouseType; }
			set { SetPropertyValue("WarehouseType", ref _WarehouseType, value); }
		}

		/// <summary>
		/// Required on every save, independent of WarehouseType, and limited to 35 characters.
		/// </summary>
		string _WarehouseIdentifier;
		[DevExpress.ExpressApp.DC.XafDisplayName("WarehouseIdentifier"), DevExpress.Persistent.Base.ToolTip("Warehouse Identifier"), DevExpress.Persistent.Base.VisibleInListView(false), DevExpress.Persistent.Base.VisibleInDetailView(true), DevExpress.Persistent.Base.VisibleInLookupListView(false)]
		[Size(35)]
		[DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
		[DevExpress.Persistent.Validation.RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string WarehouseIdentifier
		{
			get { return _WarehouseIdentifier; }
			set { SetPropertyValue("WarehouseIdentifier", ref _WarehouseIdentifier, value); }
		}

		/// <summary>
		/// A decimal that defaults to 0 and has no required rule, so 0 saves without a warning.
		/// DisplayFormat "#.######" shows up to six decimals and drops trailing zeros, so 12.500
		/// shows as "12.5" and 0 shows as an empty string. The edit mask "n3" edits with three
		/// decimals.
		/// </summary>
		decimal _TotalGrossMass;
		[DevExpress.ExpressApp.DC.XafDisplayName("TotalGrossMass")]
		[DevExpress.Persistent.Base.ToolTip("TotalGrossMass")]
		[DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
		[ModelDefault("DisplayFormat", "#.######")]
		[ModelDefault("EditMask", "n3")]
		public decimal TotalGrossMass
		{
			get { return _TotalGrossMass; }
			set { SetPropertyValue("TotalGrossMass", ref _TotalGrossMass, value); }
		}

		/// <summary>
		/// Plain reference to the owning header, with no Association attribute on this side.
		/// Browsable(false) keeps it out of the generated views. nameof(Header) keeps the
		/// SetPropertyValue name in step with the property if it is renamed.
		/// </summary>
		PNTSHeader _Header;
		[Browsable(false)]
		public PNTSHeader Header
		{
			get { return _Header; }
			set { SetPropertyValue<PNTSHeader>(nameof(Header), ref _Header, value); }
		}
	}
}
