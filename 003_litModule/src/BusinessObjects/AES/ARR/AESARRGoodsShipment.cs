/*
 * Stores one goods shipment of an AES ARR declaration as an XPO persistent object. It holds the
 * border transport mode, the UCR reference, the exit carrier, the location of goods, the active
 * border transport means, and aggregated child collections of transport equipment, transport
 * documents and goods items. Several setters also set a companion "DE" boolean whenever their
 * value is assigned outside loading or saving, so edits made in the UI mark that field as
 * discrepant. The class-level criteria rules and the unique-value rule on the item collection run
 * in the Save context and stop the save with an error when they fail.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.AES.ARR
{
    /// <summary>
    /// NP005 applies only to shipments whose LocationOfGoodsType code is B or C, because of
    /// TargetCriteria. For those shipments the qualifier code must be 'Y' and the authorisation
    /// number must be non-empty. For example, type B with qualifier Y and a blank number fails,
    /// while type A is not checked at all. SkipNullOrEmptyValues=false makes the rule evaluate even
    /// when the used properties are empty. NP009 needs at least one of the carrier's EORI or TCUIN
    /// to be filled. ExitCarrier itself is also required separately by its own RuleRequiredField.
    /// </summary>
    [DefaultProperty("DeclarationGoodsShipmentNumber")]
    [XafDisplayName("GoodsShipment")]

    [RuleCriteria("AESARR-NP005-gs-1", DefaultContexts.Save, "LocationOfGoodsQualifierOfIdentification.Code='Y' && ! IsNullOrEmpty(LocationOfGoodsAuthorisationNumber)", CustomMessageTemplate = "Ako je za vrstu lokacije navedeno: \n B - Ovlašteno mjesto \n C - Odobreno mjesto \n Obavezan je odabir kvalifikatora lokacije Y i upis odobrenja. (Navodi se broj odobrenja tipa TST ili TS2 ili ODM ili CWP ili CW1 ili CW2).", UsedProperties = "LocationOfGoodsQualifierOfIdentification,LocationOfGoodsType,LocationOfGoodsAuthorisationNumber", TargetCriteria = "LocationOfGoodsType.Code in ('B','C')", SkipNullOrEmptyValues = false, Name = "NP005", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESARR-NP009-gs-1", DefaultContexts.Save, "!IsNullOrEmpty(ExitCarrier.EORI) || !IsNullOrEmpty(ExitCarrier.TCUIN)", CustomMessageTemplate = "Obavezan je upis podatka identifikacijski broj u PE 13 12 Prijevoznik. Identifikacijski broj može biti EORI ili TCUIN.", UsedProperties = "ExitCarrier", Name = "NP009", ResultType = ValidationResultType.Error)]
    public class AESARRGoodsShipment : BaseObject
    {
        /// <summary>
        /// XPO objects must be bound to a Session when constructed, so the session is handed
        /// straight to BaseObject.
        /// </summary>
        public AESARRGoodsShipment(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for objects loaded from the database.
        /// Any defaults for new shipments would belong here, but it currently adds nothing beyond
        /// the base behaviour.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Backing field for the border transport mode. It is written only through
        /// SetPropertyValue, so XPO tracks the change and raises notifications.
        /// </summary>
        private RDTransportMode _ModeOfTransportAtTheBorder;
        [XafDisplayName("ModeOfTransportAtTheBorder")]
        [ToolTip("ModeOfTransportAtTheBorder")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public RDTransportMode ModeOfTransportAtTheBorder
        {
            get { return _ModeOfTransportAtTheBorder; }
            set
            {
                // The DE flag below follows any assignment made outside loading and saving. The
                // bool result of SetPropertyValue is not consulted, so re-assigning the same value
                // also sets the flag.
                SetPropertyValue("ModeOfTransportAtTheBorder", ref _ModeOfTransportAtTheBorder, value);
                // XPO runs this setter itself while loading from the database (IsLoading) and
                // during save (IsSaving). Without this guard, every loaded shipment would come
                // back with its discrepancy flag set.
                if (!IsSaving && !IsLoading)
                {
                    // The flag is only ever switched on here and is never cleared by this class.
                    // Resetting it to false happens only through its own setter.
                    ModeOfTransportAtTheBorderDE = true;
                }
            }
        }

        /// <summary>
        /// Persisted discrepancy marker for the border transport mode. It defaults to false on a
        /// new object and becomes true once the mode is edited.
        /// </summary>
        private bool _ModeOfTransportAtTheBorderDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in mode of transport at border")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool ModeOfTransportAtTheBorderDE
        {
            get { return _ModeOfTransportAtTheBorderDE; }
            set { SetPropertyValue("ModeOfTransportAtTheBorderDE", ref _ModeOfTransportAtTheBorderDE, value); }
        }

        /// <summary>
        /// The UCR reference is limited by Size(35), which XPO uses as the database column length.
        /// </summary>
        private string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [Size(35)]
        public string ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set
            {
                // Same pattern as the transport mode: store the value first, then mark the
                // discrepancy unless XPO itself is loading or saving.
                SetPropertyValue("ReferenceNumberUCR", ref _ReferenceNumberUCR, value);
                if (!IsSaving && !IsLoading)
                {
                    ReferenceNumberUCRDE = true;
                }
            }
        }

        /// <summary>
        /// Unlike the transport-mode flag, this one carries no Visible attributes, so it takes the
        /// default visibility in every view.
        /// </summary>
        private bool _ReferenceNumberUCRDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in reference number.")]
        public bool ReferenceNumberUCRDE
        {
            get { return _ReferenceNumberUCRDE; }
            set { SetPropertyValue("ReferenceNumberUCRDE", ref _ReferenceNumberUCRDE, value); }
        }

        #region Participants

        /// <summary>
        /// Required on save through RuleRequiredField. The class-level NP009 rule additionally
        /// requires this party to carry an EORI or TCUIN value.
        /// </summary>
        private Party _ExitCarrier;
        [XafDisplayName("ExitCarrier")]
        [ToolTip("Carrier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(ResultType = ValidationResultType.Error)]
        [Index(1)]
        public Party ExitCarrier
        {
            get { return _ExitCarrier; }
            set { SetPropertyValue("ExitCarrier", ref _ExitCarrier, value); }
        }

        /// <summary>
        /// Hidden from list, detail and lookup views, so it can only be set through code. Index(3)
        /// orders it among the participant fields.
        /// </summary>
        private ContactPerson _ExitCarrierContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(3)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public ContactPerson ExitCarrierContactPerson
        {
            get { return _ExitCarrierContactPerson; }
            set { SetPropertyValue("ExitCarrierContactPerson", ref _ExitCarrierContactPerson, value); }
        }

        #endregion

        #region TransportEquipment

        /// <summary>
        /// The association name must match the one declared on the AESARRTransportEquipment side
        /// for XPO to pair the two ends. Aggregated makes the equipment rows part of this shipment,
        /// so they are edited inside it and deleted along with it.
        /// </summary>
        [Association("AESARRGoodsShipment - AESARRTransportEquipment")]
        [Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESARRTransportEquipment> TransportEquipment
        {
            get
            {
                // The string passed to GetCollection must equal the property name, because XPO
                // resolves the association member by that name.
                return GetCollection<AESARRTransportEquipment>("TransportEquipment");
            }
        }

        #endregion

        #region LocationOfGoods
        /// <summary>
        /// ImmediatePostData pushes each change in the editor to the object right away. That lets
        /// the NP005 TargetCriteria, which tests this type's code for B or C, and any UI logic that
        /// depends on it react without leaving the field.
        /// </summary>
        private RDTypeOfLocation _LocationOfGoodsType;
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [ImmediatePostData]
        [RuleRequiredField]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get { return _LocationOfGoodsType; }
            set { SetPropertyValue("LocationOfGoodsType", ref _LocationOfGoodsType, value); }
        }

        /// <summary>
        /// Required on save. When the location type is B or C, NP005 further narrows it to a
        /// qualifier whose code is 'Y'. It also posts immediately, so that rule is evaluated
        /// against the current choice.
        /// </summary>
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [ImmediatePostData]
        [RuleRequiredField]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get { return _LocationOfGoodsQualifierOfIdentification; }
            set { SetPropertyValue("LocationOfGoodsQualifierOfIdentification", ref _LocationOfGoodsQualifierOfIdentification, value); }
        }

        /// <summary>
        /// Free text up to 35 characters. It is mandatory only through NP005, for location types B
        /// and C; for other types it may stay empty.
        /// </summary>
        private string _LocationOfGoodsAuthorisationNumber;
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get { return _LocationOfGoodsAuthorisationNumber; }
            set { SetPropertyValue("LocationOfGoodsAuthorisationNumber", ref _LocationOfGoodsAuthorisationNumber, value); }
        }

        /// <summary>
        /// The additional identifier allows at most 4 characters in the database column.
        /// </summary>
        private string _LocationOfGoodsAdditionalIdentifier;
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get { return _LocationOfGoodsAdditionalIdentifier; }
            set { SetPropertyValue("LocationOfGoodsAdditionalIdentifier", ref _LocationOfGoodsAdditionalIdentifier, value); }
        }

        /// <summary>
        /// Stored as plain text of up to 17 characters; no format check is applied here.
        /// </summary>
        private string _LocationOfGoodsUN_LOCODE;
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get { return _LocationOfGoodsUN_LOCODE; }
            set { SetPropertyValue("LocationOfGoodsUN_LOCODE", ref _LocationOfGoodsUN_LOCODE, value); }
        }

        /// <summary>
        /// The customs office reference for the location of goods. It has no validation rule of its
        /// own in this class.
        /// </summary>
        private CustomsOffice _LocationOfGoodsCustomsOffice;
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get { return _LocationOfGoodsCustomsOffice; }
            set { SetPropertyValue("LocationOfGoodsCustomsOffice", ref _LocationOfGoodsCustomsOffice, value); }
        }

        /// <summary>
        /// The GNSS coordinates are kept as strings of up to 17 characters and are hidden from
        /// every view. Any numeric or range checking would have to happen elsewhere.
        /// </summary>
        private string _LocationOfGoodsGNSSLatitude;
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLatitude
        {
            get { return _LocationOfGoodsGNSSLatitude; }
            set { SetPropertyValue("LocationOfGoodsGNSSLatitude", ref _LocationOfGoodsGNSSLatitude, value); }
        }

        private string _LocationOfGoodsGNSSLongitude;
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLongitude
        {
            get { return _LocationOfGoodsGNSSLongitude; }
            set { SetPropertyValue("LocationOfGoodsGNSSLongitude", ref _LocationOfGoodsGNSSLongitude, value); }
        }

        /// <summary>
        /// The field name differs from the property name. SetPropertyValue is given the public
        /// property name, so change notifications and bindings refer to
        /// LocationOfGoodsGNSSEconomicOperator.
        /// </summary>
        private Party _LocationOfGoodsEconomicOperator;
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get { return _LocationOfGoodsEconomicOperator; }
            set { SetPropertyValue("LocationOfGoodsGNSSEconomicOperator", ref _LocationOfGoodsEconomicOperator, value); }
        }

        /// <summary>
        /// The address fields from here on are hidden in every view and carry only size limits of
        /// 70, 17 and 35 characters, with no required rules.
        /// </summary>
        private string _LocationOfGoodsAddressStreetAndNumber;
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get { return _LocationOfGoodsAddressStreetAndNumber; }
            set { SetPropertyValue("LocationOfGoodsAddressStreetAndNumber", ref _LocationOfGoodsAddressStreetAndNumber, value); }
        }

        private string _LocationOfGoodsAddressPostcode;
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get { return _LocationOfGoodsAddressPostcode; }
            set { SetPropertyValue("LocationOfGoodsAddressPostcode", ref _LocationOfGoodsAddressPostcode, value); }
        }

        private string _LocationOfGoodsAddressCity;
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get { return _LocationOfGoodsAddressCity; }
            set { SetPropertyValue("LocationOfGoodsAddressCity", ref _LocationOfGoodsAddressCity, value); }
        }

        private Country _LocationOfGoodsAddressCountry;
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get { return _LocationOfGoodsAddressCountry; }
            set { SetPropertyValue("LocationOfGoodsAddressCountry", ref _LocationOfGoodsAddressCountry, value); }
        }

        /// <summary>
        /// A second address group, keyed by postcode and house number, kept separately from the
        /// street address above. It is also hidden in every view.
        /// </summary>
        private string _LocationOfGoodsPostcodeAddressHouseNumber;
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
            set { SetPropertyValue("LocationOfGoodsPostcodeAddressHouseNumber", ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
        }

        private string _LocationOfGoodsPostcodeAddressPostcode;
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get { return _LocationOfGoodsPostcodeAddressPostcode; }
            set { SetPropertyValue("LocationOfGoodsPostcodeAddressPostcode", ref _LocationOfGoodsPostcodeAddressPostcode, value); }
        }

        private Country _LocationOfGoodsPostcodeAddressCountry;
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get { return _LocationOfGoodsPostcodeAddressCountry; }
            set { SetPropertyValue("LocationOfGoodsPostcodeAddressCountry", ref _LocationOfGoodsPostcodeAddressCountry, value); }
        }


        /// <summary>
        /// This contact person is hidden in every view. Index(2) orders it within the
        /// LocationOfGoods layout group.
        /// </summary>
        private ContactPerson _LocationOfGoodsContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods", 0)]
        [Index(2)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public ContactPerson LocationOfGoodsContactPerson
        {
            get { return _LocationOfGoodsContactPerson; }
            set { SetPropertyValue("LocationOfGoodsContactPerson", ref _LocationOfGoodsContactPerson, value); }
        }

        #endregion

        #region ActiveBorderTransportMeans

        /// <summary>
        /// Changing the identification type of the active border transport means raises its own DE
        /// flag, using the same loading and saving guard as the other tracked fields.
        /// </summary>
        private RDTypeOfIdentificationOfMeansOfTransport _ActiveBorderTransportMeansTypeOfIdentification;
        [XafDisplayName("ActiveBorderTransportMeansTypeOfIdentification")]
        [ToolTip("ActiveBorderTransportMeansTypeOfIdentification")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDTypeOfIdentificationOfMeansOfTransport ActiveBorderTransportMeansTypeOfIdentification
        {
            get { return _ActiveBorderTransportMeansTypeOfIdentification; }
            set
            {
                // The value is stored before the flag is touched, so the flag's change
                // notification fires after the main property has already changed.
                SetPropertyValue("ActiveBorderTransportMeansTypeOfIdentification", ref _ActiveBorderTransportMeansTypeOfIdentification, value);
                if (!IsSaving && !IsLoading)
                {
                    ActiveBorderTransportMeansTypeOfIdentificationDE = true;
                }
            }
        }

        /// <summary>
        /// Discrepancy flag for the identification type. Like the other flags here, it has no
        /// Visible attributes and uses default visibility.
        /// </summary>
        private bool _ActiveBorderTransportMeansTypeOfIdentificationDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in ")]
        public bool ActiveBorderTransportMeansTypeOfIdentificationDE
        {
            get { return _ActiveBorderTransportMeansTypeOfIdentificationDE; }
            set { SetPropertyValue("ActiveBorderTransportMeansTypeOfIdentificationDE", ref _ActiveBorderTransportMeansTypeOfIdentificationDE, value); }
        }

        /// <summary>
        /// Limited to 35 characters. It has no required rule, but it feeds its own discrepancy
        /// flag.
        /// </summary>
        private string _ActiveBorderTransportMeansIdentificationNumber;
        [XafDisplayName("ActiveBorderTransportMeansIdentificationNumber")]
        [ToolTip("ActiveBorderTransportMeansIdentificationNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans", 0)]
        [Size(35)]
        public string ActiveBorderTransportMeansIdentificationNumber
        {
            get { return _ActiveBorderTransportMeansIdentificationNumber; }
            set
            {
                // Sets the identification-number DE flag on any assignment made outside XPO's own
                // loading and saving.
                SetPropertyValue("ActiveBorderTransportMeansIdentificationNumber", ref _ActiveBorderTransportMeansIdentificationNumber, value);
                if (!IsSaving && !IsLoading)
                {
                    ActiveBorderTransportMeansIdentificationNumberDE = true;
                }
            }
        }

        /// <summary>
        /// Persisted flag paired with the identification number. It starts false on new objects.
        /// </summary>
        private bool _ActiveBorderTransportMeansIdentificationNumberDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in ")]
        public bool ActiveBorderTransportMeansIdentificationNumberDE
        {
            get { return _ActiveBorderTransportMeansIdentificationNumberDE; }
            set { SetPropertyValue("ActiveBorderTransportMeansIdentificationNumberDE", ref _ActiveBorderTransportMeansIdentificationNumberDE, value); }
        }

        /// <summary>
        /// Hidden in every view, so the UI cannot edit it. Assignments from code outside loading
        /// and saving still set its DE flag.
        /// </summary>
        private Country _ActiveBorderTransportMeansNationality;
        [XafDisplayName("ActiveBorderTransportMeansNationality")]
        [ToolTip("Nationality")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public Country ActiveBorderTransportMeansNationality
        {
            get { return _ActiveBorderTransportMeansNationality; }
            set
            {
                // Same store-then-flag order as the other tracked properties in this class.
                SetPropertyValue("ActiveBorderTransportMeansNationality", ref _ActiveBorderTransportMeansNationality, value);
                if (!IsSaving && !IsLoading)
                {
                    ActiveBorderTransportMeansNationalityDE = true;
                }
            }
        }

        /// <summary>
        /// Discrepancy flag for nationality. It stays false unless the nationality is assigned
        /// while the object is neither loading nor saving.
        /// </summary>
        private bool _ActiveBorderTransportMeansNationalityDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in ")]
        public bool ActiveBorderTransportMeansNationalityDE
        {
            get { return _ActiveBorderTransportMeansNationalityDE; }
            set { SetPropertyValue("ActiveBorderTransportMeansNationalityDE", ref _ActiveBorderTransportMeansNationalityDE, value); }
        }

        #endregion

        #region GoodsShipmentItem

        /// <summary>
        /// Transport documents are aggregated like the equipment rows, so they are saved and
        /// deleted together with the shipment. The association name must match the other side's
        /// declaration.
        /// </summary>
        [Association("AESARRGoodsShipment - AESARRTransportDocument")]
        [Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESARRTransportDocument> TransportDocument
        {
            get
            {
                return GetCollection<AESARRTransportDocument>("TransportDocument");
            }
        }

        /// <summary>
        /// On save, this rule checks that no two items in this collection share the same
        /// DeclarationGoodsItemNumber. For example, items numbered 1, 2, 2 fail and 1, 2, 3 pass.
        /// The attribute enforces only uniqueness, not any lower or upper bound on the numbers.
        /// </summary>
        [Association("AESARRGoodsShipment - AESARRGoodsShipmentItem")]
        [Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleUniqueValue("AESARR-NP001-gd", DefaultContexts.Save, Name = "NP0001", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", TargetPropertyName = "DeclarationGoodsItemNumber", ResultType = ValidationResultType.Error)]
        public XPCollection<AESARRGoodsShipmentItem> GoodsShipmentItem
        {
            get
            {
                // Returns the XPO-managed collection for the item association. Its contents are
                // loaded through the session that owns this shipment.
                return GetCollection<AESARRGoodsShipmentItem>("GoodsShipmentItem");
            }
        }

        #endregion

        /// <summary>
        /// Reference to the owning header. Browsable(false) hides it from the UI. It carries no
        /// Association attribute and no discrepancy flag, so it is stored as a plain one-way
        /// reference.
        /// </summary>
        private AESARRHeader _Header;
        [Browsable(false)]
        public AESARRHeader Header
        {
            get { return _Header; }
            set
            {
                // Only stores the value and raises the change notification. Nothing else on the
                // shipment reacts to a change of header.
                SetPropertyValue("Header", ref _Header, value);
            }
        }
    }

}
