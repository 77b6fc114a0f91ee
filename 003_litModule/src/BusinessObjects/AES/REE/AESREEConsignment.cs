/*
 * Defines a persistent XPO business object for one consignment, edited through XAF views. Each
 * scalar or reference property stores its value through SetPropertyValue, which updates the
 * backing field and raises a change notification; the session then marks the object modified and
 * bound editors refresh. The child lists are one-to-many associations marked Aggregated, so their
 * items belong to this consignment and are deleted with it. Validation attributes run in the XAF
 * Save context with Error result type, so a failing rule blocks saving. The Header reference links
 * the consignment to its parent header object.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using System;
using System.Reflection;
using DevExpress.ExpressApp.Xpo;
using System.Security.Cryptography;
namespace lit.Module.BusinessObjects.AES.REE
{
    /// <summary>
    /// BaseObject supplies a Guid key, so the class declares no key of its own; the display name is
    /// what XAF shows as the caption of this type.
    /// </summary>
    [XafDisplayName("Consignment")]
    public class AESREEConsignment : BaseObject
    {
        /// <summary>
        /// A bool field defaults to false, so a new consignment starts without the container
        /// indicator until the user ticks it in the BasicInformation group.
        /// </summary>
        private bool _ContainerIndicator;
        [XafDisplayName("ContainerIndicator")]
        [ToolTip("Container Indicator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public bool ContainerIndicator
        {
            get => _ContainerIndicator;
            set => SetPropertyValue(nameof(ContainerIndicator), ref _ContainerIndicator, value);
        }

        /// <summary>
        /// Reference to a Party row; only the link is stored, and the Party object is not owned by
        /// the consignment.
        /// </summary>
        private Party _Carrier;
        /// <summary>
        /// RuleRequiredField with no explicit context or name, so it is checked with the rule's
        /// default contexts; a null Carrier makes the rule fail with an error. Index(1) orders it
        /// before the contact person, which has Index(2) in the same Participants group.
        /// </summary>
        [XafDisplayName("Carrier")]
        [ToolTip("Carrier")]
        [RuleRequiredField(ResultType = ValidationResultType.Error)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Carrier
        {
            get => _Carrier;
            set => SetPropertyValue(nameof(Carrier), ref _Carrier, value);
        }
        /// <summary>
        /// Aggregated association: actors added here are saved and deleted together with the
        /// consignment. The association name must match the one on the child class for XPO to pair
        /// the two ends.
        /// </summary>
        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Association("AESREEConsignment - AESREEAdditionalSupplyChainActor")]
        [Aggregated]
        public XPCollection<AESREEAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get
            {
                // GetCollection returns the association collection for this property name, loaded
                // from the session on first access. Adding an item sets the child's back
                // reference.
                return GetCollection<AESREEAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor));
            }
        }
        /// <summary>
        /// Transport equipment is owned by the consignment in the same way as the actor list; it is
        /// shown only in the detail view.
        /// </summary>
        [Association("AESREEConsignment - AESREETransportEquipment")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<AESREETransportEquipment> TransportEquipment
        {
            get
            {
                return GetCollection<AESREETransportEquipment>(nameof(TransportEquipment));
            }
        }
        /// <summary>
        /// Required on Save. It shares the rule Name "NP0062" and message text with the qualifier
        /// rule below, so a user sees the same message whether one or both of the two values are
        /// missing.
        /// </summary>
        private RDTypeOfLocation _LocationOfGoodsType;
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("AESREE-CS-LocationOfGoodsType", DefaultContexts.Save, CustomMessageTemplate = "PE 1615 Lokacija robe je obavezan podatak.", ResultType = ValidationResultType.Error, Name = "NP0062")]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get => _LocationOfGoodsType;
            set => SetPropertyValue(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value);
        }





        /// <summary>
        /// Second half of the "NP0062" pair. Together with LocationOfGoodsType, it must be set
        /// before the consignment can be saved.
        /// </summary>
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField("AESREE-CS-LocationOfGoodsQualifierOfIdentification", DefaultContexts.Save, CustomMessageTemplate = "PE 1615 Lokacija robe je obavezan podatak.", ResultType = ValidationResultType.Error, Name = "NP0062")]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get => _LocationOfGoodsQualifierOfIdentification;
            set => SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value);
        }




        /// <summary>
        /// Size(35) sets the database column length to 35 characters. The UI editor is limited the
        /// same way, so longer input cannot be stored as is.
        /// </summary>
        private string _LocationOfGoodsAuthorisationNumber;
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get => _LocationOfGoodsAuthorisationNumber;
            set => SetPropertyValue(nameof(LocationOfGoodsAuthorisationNumber), ref _LocationOfGoodsAuthorisationNumber, value);
        }
        /// <summary>
        /// Size(4) makes this the shortest text column in the location group.
        /// </summary>
        private string _LocationOfGoodsAdditionalIdentifier;
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get => _LocationOfGoodsAdditionalIdentifier;
            set => SetPropertyValue(nameof(LocationOfGoodsAdditionalIdentifier), ref _LocationOfGoodsAdditionalIdentifier, value);
        }
        /// <summary>
        /// Size(17) limits the stored code to 17 characters.
        /// </summary>
        private string _LocationOfGoodsUN_LOCODE;
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get => _LocationOfGoodsUN_LOCODE;
            set => SetPropertyValue(nameof(LocationOfGoodsUN_LOCODE), ref _LocationOfGoodsUN_LOCODE, value);
        }
        /// <summary>
        /// A reference to a CustomsOffice row; it has no validation rule, so it may stay null.
        /// </summary>
        private CustomsOffice _LocationOfGoodsCustomsOffice;
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get => _LocationOfGoodsCustomsOffice;
            set => SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value);
        }



        /// <summary>
        /// This property and the ones after it through the postcode-address country are hidden in
        /// list, detail and lookup views, even though they carry a layout group. They remain
        /// persisted and can only be filled from code, such as an import or mapping routine.
        /// </summary>
        private string _LocationOfGoodsGNSSLatitude;
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLatitude
        {
            get => _LocationOfGoodsGNSSLatitude;
            set => SetPropertyValue(nameof(LocationOfGoodsGNSSLatitude), ref _LocationOfGoodsGNSSLatitude, value);
        }
        private string _LocationOfGoodsGNSSLongitude;
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLongitude
        {
            get => _LocationOfGoodsGNSSLongitude;
            set => SetPropertyValue(nameof(LocationOfGoodsGNSSLongitude), ref _LocationOfGoodsGNSSLongitude, value);
        }
        /// <summary>
        /// The backing field name differs from the property name. SetPropertyValue is called with
        /// nameof(LocationOfGoodsGNSSEconomicOperator), so change notifications and persistence use
        /// the property name, not the field name.
        /// </summary>
        private Party _LocationOfGoodsEconomicOperator;
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get => _LocationOfGoodsEconomicOperator;
            set => SetPropertyValue(nameof(LocationOfGoodsGNSSEconomicOperator), ref _LocationOfGoodsEconomicOperator, value);
        }
        /// <summary>
        /// Size(70) is the longest text column in this class.
        /// </summary>
        private string _LocationOfGoodsAddressStreetAndNumber;
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get => _LocationOfGoodsAddressStreetAndNumber;
            set => SetPropertyValue(nameof(LocationOfGoodsAddressStreetAndNumber), ref _LocationOfGoodsAddressStreetAndNumber, value);
        }
        private string _LocationOfGoodsAddressPostcode;
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get => _LocationOfGoodsAddressPostcode;
            set => SetPropertyValue(nameof(LocationOfGoodsAddressPostcode), ref _LocationOfGoodsAddressPostcode, value);
        }
        private string _LocationOfGoodsAddressCity;
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get => _LocationOfGoodsAddressCity;
            set => SetPropertyValue(nameof(LocationOfGoodsAddressCity), ref _LocationOfGoodsAddressCity, value);
        }
        private Country _LocationOfGoodsAddressCountry;
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get => _LocationOfGoodsAddressCountry;
            set => SetPropertyValue(nameof(LocationOfGoodsAddressCountry), ref _LocationOfGoodsAddressCountry, value);
        }
        /// <summary>
        /// The postcode-address fields form a second, separate address block next to the street
        /// address above; nothing in this class copies values between the two.
        /// </summary>
        private string _LocationOfGoodsPostcodeAddressHouseNumber;
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get => _LocationOfGoodsPostcodeAddressHouseNumber;
            set => SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressHouseNumber), ref _LocationOfGoodsPostcodeAddressHouseNumber, value);
        }
        private string _LocationOfGoodsPostcodeAddressPostcode;
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get => _LocationOfGoodsPostcodeAddressPostcode;
            set => SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressPostcode), ref _LocationOfGoodsPostcodeAddressPostcode, value);
        }
        private Country _LocationOfGoodsPostcodeAddressCountry;
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get => _LocationOfGoodsPostcodeAddressCountry;
            set => SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressCountry), ref _LocationOfGoodsPostcodeAddressCountry, value);
        }
        /// <summary>
        /// Hidden in all views despite its Participants layout entry and Index(2). The tooltip text
        /// does not change how the property is stored.
        /// </summary>
        private ContactPerson _LocationOfGoodsContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public ContactPerson LocationOfGoodsContactPerson
        {
            get => _LocationOfGoodsContactPerson;
            set => SetPropertyValue(nameof(LocationOfGoodsContactPerson), ref _LocationOfGoodsContactPerson, value);
        }

        /// <summary>
        /// Shown in the vertical "Other" group together with the supporting documents, additional
        /// references and additional information.
        /// </summary>
        [Association("AESREEConsignment - AESREEPreviousDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        public XPCollection<AESREEPreviousDocument> PreviousDocument
        {
            get
            {
                return GetCollection<AESREEPreviousDocument>(nameof(PreviousDocument));
            }
        }

        /// <summary>
        /// The value-comparison rule targets the Type property of the supporting documents. It
        /// requires Type to equal "40T2" when the criteria on declaration type '1OK' and data sets
        /// H1 to H5 and I1 hold; otherwise the rule does not apply.
        /// </summary>
        [Association("AESREEConsignment - AESREESupportingDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        [RuleValueComparison("AESREE-NP0080-sd", DefaultContexts.Save, ValueComparisonType.Equals, "40T2", CustomMessageTemplate = "Ako je u PE 1110000000 dodatni postupak deklariran oznaka 1OK tada podatak u polju PE (1203 002 000) Goods Shipment.Supporting document.Reference number mora biti upisano '40T2'", Name = "NP0080", TargetPropertyName = "Type", TargetCriteria = "GoodsShipment.AESHeader.AdditionalDeclarationType.Code == '1OK' && AESHeader.DataSet.Code in ('H1','H2','H3','H4','H5','I1')", ResultType = ValidationResultType.Error)]
        public XPCollection<AESREESupportingDocument> SupportingDocument
        {
            get
            {
                return GetCollection<AESREESupportingDocument>(nameof(SupportingDocument));
            }
        }
        /// <summary>
        /// It has no DetailViewLayout attribute, so XAF places it by its default layout instead of
        /// in the "Other" group.
        /// </summary>
        [Association("AESREEConsignment - AESREETransportDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<AESREETransportDocument> TransportDocument
        {
            get
            {
                return GetCollection<AESREETransportDocument>(nameof(TransportDocument));
            }
        }
        /// <summary>
        /// The association name pairs this collection with the back reference on
        /// AESREEAdditionalReference; renaming either end breaks the link.
        /// </summary>
        [Association("AESREEConsignment - AESREEAdditionalReference")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        public XPCollection<AESREEAdditionalReference> AdditionalReference
        {
            get
            {
                return GetCollection<AESREEAdditionalReference>(nameof(AdditionalReference));
            }
        }
        [Association("AESREEConsignment - AESREEAdditionalInformation")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        public XPCollection<AESREEAdditionalInformation> AdditionalInformation
        {
            get
            {
                return GetCollection<AESREEAdditionalInformation>(nameof(AdditionalInformation));
            }
        }
        /// <summary>
        /// RuleUniqueValue checks that no two items in this collection have the same
        /// DeclarationGoodsItemNumber; for example, items numbered 1, 2, 2 fail on Save. It does
        /// not check the range of the number.
        /// </summary>
        [Association("AESREEConsignment - AESREEConsignmentItem")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleUniqueValue("AESREE-NP001-C", DefaultContexts.Save, CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", Name = "NP0001", TargetPropertyName = "DeclarationGoodsItemNumber", ResultType = ValidationResultType.Error)]
        public XPCollection<AESREEConsignmentItem> ConsignmentItem
        {
            get
            {
                return GetCollection<AESREEConsignmentItem>(nameof(ConsignmentItem));
            }
        }
        /// <summary>
        /// A plain reference with no Association attribute. Browsable(false) hides it from the UI,
        /// so it is set in code when the consignment is attached to a header.
        /// </summary>
        private AESREEHeader _Header;
        [Browsable(false)]
        public AESREEHeader Header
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
        /// <summary>
        /// XPO requires this Session constructor to create new instances and to load stored rows.
        /// </summary>
        public AESREEConsignment(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for objects loaded from
        /// the database, so any defaults for a new consignment belong here.
        /// </summary>
        public override void AfterConstruction()
        {
            // The base call must stay so that BaseObject finishes its own setup of the new object.
            base.AfterConstruction();
        }
    }
}
