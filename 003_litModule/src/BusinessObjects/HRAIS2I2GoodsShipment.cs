/*
 * Models one goods shipment of a declaration as a persisted XPO object that belongs to a header.
 * Its previous documents, transport equipment and goods items are aggregated children. The
 * save-time validation rules fire only when the owning header's data set code is in a listed
 * group, so the same shipment can pass under one code and fail under another. Assigning the header
 * also numbers the shipment from the header's shipment count, and a save rule then requires that
 * number to be positive. The location-of-goods data comes in several alternative groups, and for
 * every listed code except H2 the save rules require six of those fields to stay empty.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// On save, for codes H1–H5, I1 and I2, the qualifier's Code must be 'V' or 'Z'. UsedProperties
    /// links a failure to LocationOfGoodsType, not to the qualifier property that the criteria
    /// actually reads. Any other data set code skips the rule entirely.
    /// </summary>
    [DevExpress.Persistent.Validation.RuleCriteria("HRAIS2I2-NP0063-gd", DefaultContexts.Save, "LocationOfGoodsQualifierOfIdentification.Code in ('V','Z')", 
        CustomMessageTemplate = "U PE 1615045 može biti upisan samo podatak 'V' ili 'Z'.", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
        UsedProperties = "LocationOfGoodsType",ResultType =ValidationResultType.Error)]
    [DefaultProperty("DeclarationGoodsShipmentNumber"), XafDisplayName("GoodsShipment")]
    [RuleCriteria("HRAIS2I2-NP0088-gd", DefaultContexts.Save, "GrossMass >= GoodsShipmentItem.sum(GrossMass)",
        CustomMessageTemplate = "PE 1804 Bruto masa na pošiljci mora biti jednak ili veći od zbroja podataka unesenih u PE 1804 na nivou stavke.",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')",
        UsedProperties = "GrossMass, GoodsShipmentItem", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    public class HRAIS2I2GoodsShipment : BaseObject
    {
        /// <summary>
        /// XPO needs this session-bound constructor to create new shipments and to load stored
        /// ones.
        /// </summary>
        public HRAIS2I2GoodsShipment(DevExpress.Xpo.Session session) : base(session) { }
        /// <summary>
        /// XPO runs this only for newly created objects, not for ones loaded from the database.
        /// Defaults placed here therefore never overwrite stored values.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// This number is normally filled in by the HRAIS2I2Header setter, which uses the header's
        /// shipment count. A shipment that is never attached to a header keeps 0 and fails the
        /// greater-than-zero rule on save.
        /// </summary>
        private int _DeclarationGoodsShipmentNumber;
        /// <summary>
        /// NonCloneable keeps a copied shipment from inheriting the original's number. The copy
        /// gets a fresh number when it is attached to a header.
        /// </summary>
        [XafDisplayName("DeclarationGoodsShipmentNumber"), ToolTip("Declaration Goods Shipment Number")]
        [NonCloneable]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [RuleValueComparison("HRAIS2I2-DeclarationGoodsShipmentNumber", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, Name = "DeclarationGoodsShipmentNumber")]
        public int DeclarationGoodsShipmentNumber
        {
            get
            {
                return _DeclarationGoodsShipmentNumber;
            }
            set
            {
                SetPropertyValue<int>(nameof(DeclarationGoodsShipmentNumber), ref _DeclarationGoodsShipmentNumber, value);
            }
        }
 
        /// <summary>
        /// Because the collection is aggregated, the previous documents belong to this shipment and
        /// are deleted together with it. The collection appears only in the detail view, in the
        /// tabbed "Other" group.
        /// </summary>
        [Association("HRAIS2I2GoodsShipment - HRAIS2I2PreviousDocument"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.TabbedGroup)]
        public XPCollection<HRAIS2I2PreviousDocument> PreviousDocument { get { return GetCollection<HRAIS2I2PreviousDocument>(nameof(PreviousDocument)); } }

        /// <summary>
        /// The class-level rule compares this value with the sum of the items' GrossMass when codes
        /// H1–H5, I1 or I2 are used. For example, items of 10.5 and 4.5 sum to 15, so a GrossMass
        /// of 14 fails and 15 or more passes. SkipNullOrEmptyValues is false, so the rule also runs
        /// when this is still 0.
        /// </summary>
        private decimal _GrossMass;
        [XafDisplayName("GrossMass"), ToolTip("GrossMass"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public decimal GrossMass {
            get {
                return _GrossMass;
            }
            set {
                SetPropertyValue<decimal>(nameof(GrossMass), ref _GrossMass, value);
            }
        }

        /// <summary>
        /// Like PreviousDocument, the transport equipment is aggregated, so it is owned by and
        /// deleted with this shipment.
        /// </summary>
        [Association("HRAIS2I2GoodsShipment - HRAIS2I2TransportEquipment"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I2TransportEquipment> TransportEquipment { get { return GetCollection<HRAIS2I2TransportEquipment>(nameof(TransportEquipment)); } }

        // LocationOfGoods
        private RDTypeOfLocation _LocationOfGoodsType;
        /// <summary>
        /// On save, this value is required for codes H1–H5, I1 and I2. Under any other data set
        /// code it may stay empty.
        /// </summary>
        [XafDisplayName("LocationOfGoodsType"), ToolTip("LocationOfGoods")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I2-NP0062", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", Name = "NP0062", CustomMessageTemplate = "PE 1615 Lokacija robe obavezan je podatak za H1, H2, H3, H4, H5, I1 i I2.", ResultType = ValidationResultType.Error)]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get
            {
                return _LocationOfGoodsType;
            }
            set
            {
                SetPropertyValue<RDTypeOfLocation>(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value);
            }
        }

        /// <summary>
        /// This field has no rule of its own. The class-level rule HRAIS2I2-NP0063-gd restricts its
        /// Code to 'V' or 'Z'.
        /// </summary>
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification"), ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get { return _LocationOfGoodsQualifierOfIdentification; }
            set { SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value); }
        }

        /// <summary>
        /// This field is hidden from list, detail and lookup views, so users cannot edit it through
        /// the standard UI. It can only be set in code, up to 35 characters.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAuthorisationNumber"), ToolTip("Authorisation Number")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get { return _LocationOfGoodsAuthorisationNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAuthorisationNumber), ref _LocationOfGoodsAuthorisationNumber, value); }
        }
        private string _LocationOfGoodsAuthorisationNumber;


        /// <summary>
        /// This field is visible in the detail view and limited to 4 characters. No validation rule
        /// checks it in this class.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier"), ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get { return _LocationOfGoodsAdditionalIdentifier; }
            set { SetPropertyValue(nameof(LocationOfGoodsAdditionalIdentifier), ref _LocationOfGoodsAdditionalIdentifier, value); }
        }
        private string _LocationOfGoodsAdditionalIdentifier;

        /// <summary>
        /// This field is hidden from every view and capped at 17 characters. It has no rule
        /// attached here.
        /// </summary>
        [XafDisplayName("LocationOfGoodsUN_LOCODE"), ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get { return _LocationOfGoodsUN_LOCODE; }
            set { SetPropertyValue(nameof(LocationOfGoodsUN_LOCODE), ref _LocationOfGoodsUN_LOCODE, value); }
        }
        private string _LocationOfGoodsUN_LOCODE;

        /// <summary>
        /// The customs office reference is hidden from every view and carries no rule here.
        /// </summary>
        [XafDisplayName("LocationOfGoodsCustomsOffice"), ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get { return _LocationOfGoodsCustomsOffice; }
            set { SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value); }
        }
        private CustomsOffice _LocationOfGoodsCustomsOffice;

        /// <summary>
        /// InvertResult turns the required-field check around: for H1, H3, H4, H5, I1 and I2,
        /// saving fails if this field has a value. H2 is not in that list, so only H2 may fill it.
        /// All six NP0064 rules share the rule name and the message.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSLatitude"), ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I2-NP0064_GNSSLatitude", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public string LocationOfGoodsGNSSLatitude
        {
            get { return _LocationOfGoodsGNSSLatitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLatitude), ref _LocationOfGoodsGNSSLatitude, value); }
        }
        private string _LocationOfGoodsGNSSLatitude;

        /// <summary>
        /// This works like the latitude rule: the field must stay empty on save for every listed
        /// code except H2. It is also hidden from every view.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSLongitude"), ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I2-NP0064_GNSSLongitude", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public string LocationOfGoodsGNSSLongitude
        {
            get { return _LocationOfGoodsGNSSLongitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLongitude), ref _LocationOfGoodsGNSSLongitude, value); }
        }
        private string _LocationOfGoodsGNSSLongitude;

        /// <summary>
        /// The property stores its value in _LocationOfGoodsEconomicOperator, whose name lacks
        /// "GNSS". A rename must therefore keep the two in step. The inverted NP0064 rule requires
        /// this field to be empty for H1, H3, H4, H5, I1 and I2.
        /// </summary>
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator"), ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I2-NP0064_GNSSEconomicOperator", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get { return _LocationOfGoodsEconomicOperator; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSEconomicOperator), ref _LocationOfGoodsEconomicOperator, value); }
        }
        private Party _LocationOfGoodsEconomicOperator;

        /// <summary>
        /// The street, postcode, city and country fields in this address group are visible in the
        /// detail view. Unlike the GNSS and postcode-address groups, none of them carries an NP0064
        /// rule in this class.
        /// </summary>
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber"), ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get { return _LocationOfGoodsAddressStreetAndNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressStreetAndNumber), ref _LocationOfGoodsAddressStreetAndNumber, value); }
        }
        private string _LocationOfGoodsAddressStreetAndNumber;

        [XafDisplayName("LocationOfGoodsAddressPostcode"), ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get { return _LocationOfGoodsAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressPostcode), ref _LocationOfGoodsAddressPostcode, value); }
        }
        private string _LocationOfGoodsAddressPostcode;

        [XafDisplayName("LocationOfGoodsAddressCity"), ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get { return _LocationOfGoodsAddressCity; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCity), ref _LocationOfGoodsAddressCity, value); }
        }
        private string _LocationOfGoodsAddressCity;

        [XafDisplayName("LocationOfGoodsAddressCountry"), ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]

        public Country LocationOfGoodsAddressCountry
        {
            get { return _LocationOfGoodsAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCountry), ref _LocationOfGoodsAddressCountry, value); }
        }
        private Country _LocationOfGoodsAddressCountry;
       
        /// <summary>
        /// This field is part of the postcode-address group. The inverted NP0064 rule requires it
        /// to be empty on save for every listed code except H2.
        /// </summary>
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber"), ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        [RuleRequiredField("HRAIS2I2-NP0064_PostcodeAddressHouseNumber", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressHouseNumber), ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
        }
        private string _LocationOfGoodsPostcodeAddressHouseNumber;

        /// <summary>
        /// The inverted NP0064 rule applies here too, so for codes other than H2 a saved value
        /// makes validation fail.
        /// </summary>
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode"), ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I2-NP0064_PostcodeAddressPostcode", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get { return _LocationOfGoodsPostcodeAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressPostcode), ref _LocationOfGoodsPostcodeAddressPostcode, value); }
        }
        private string _LocationOfGoodsPostcodeAddressPostcode;

        /// <summary>
        /// This is the last field under the inverted NP0064 rule. Because it is hidden from every
        /// view, a value normally reaches it only through code.
        /// </summary>
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry"), ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I2-NP0064_PostcodeAddressCountry", DefaultContexts.Save, TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')", InvertResult = true, Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get { return _LocationOfGoodsPostcodeAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressCountry), ref _LocationOfGoodsPostcodeAddressCountry, value); }
        }
        private Country _LocationOfGoodsPostcodeAddressCountry;

        /// <summary>
        /// The rule checks that no two items in this collection share the same
        /// DeclarationGoodsItemNumber, under codes H1–H5, I1 and I2. The range mentioned in the
        /// message is not checked by this rule. The items are aggregated and hidden from every
        /// view.
        /// </summary>
        [Association("HRAIS2I2GoodsShipment - HRAIS2I2GoodsShipmentItem"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [RuleUniqueValue("HRAIS2I2 - NP001-gd", DefaultContexts.Save, Name = "NP0001", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.",
          TargetPropertyName = "DeclarationGoodsItemNumber", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", ResultType = ValidationResultType.Error)]
        public XPCollection<HRAIS2I2GoodsShipmentItem> GoodsShipmentItem { get { return GetCollection<HRAIS2I2GoodsShipmentItem>(nameof(GoodsShipmentItem)); } }

        /// <summary>
        /// This is the reference side of the header association. Setting it links the shipment to
        /// the header and triggers automatic numbering.
        /// </summary>
        [Association("HRAIS2I2Header - HRAIS2I2GoodsShipment")]
        public HRAIS2I2Header HRAIS2I2Header
        {
            get { return _HRAIS2I2; }
            set
            {
                SetPropertyValue(nameof(HRAIS2I2Header), ref _HRAIS2I2, value);
                // IsLoading is true while XPO fills the object from the database. Skipping the
                // count then keeps stored numbers from being overwritten on every load. Setting
                // the header to null leaves the old number in place.
                if (!IsLoading && value != null)
                {
                    // The number becomes whatever the header's shipment collection counts at this
                    // moment. For example, a count of 3 gives 3. Reassigning the header renumbers
                    // the shipment, but removing a shipment does not renumber the others.
                    this.DeclarationGoodsShipmentNumber = value.HRAIS2I2GoodsShipments.Count();
                }
            }
        }
        private HRAIS2I2Header _HRAIS2I2;
    }
}
