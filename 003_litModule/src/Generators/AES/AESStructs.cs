/*
 * Declares plain value-type containers for customs message data: consignments, goods items,
 * shipments, locations, transport equipment, seals, addresses and parties. Most constructors copy
 * each argument into the public field of the same name, with no validation. Many structs implement
 * IStructEmpty, whose IsEmpty is true only when every field it checks is null or whitespace, zero
 * or zero-length. Composite structs call their members' IsEmpty, so emptiness is decided
 * bottom-up. Assigning a struct copies its fields, but array fields still point at the same
 * arrays, so an element changed through one copy shows in the other.
 */
using lit.Module.BusinessObjects.AES;
using System.ComponentModel.Design;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.AES
{
    #region AES2019_10 structs

    /// <summary>
    /// Consignment holding transport modes, reference number, parties, equipment, location, border
    /// and departure means, routing, documents and charges. It has no goods-item list and no
    /// IsEmpty of its own.
    /// </summary>
    internal struct ConsignmentType06
    {
        public string InlandModeOfTransport;
        public string ModeOfTransportAtTheBorder;
        public string ReferenceNumberUCR;
        public bool ContainerIndicator;
        public decimal GrossMass;
        public CarrierType01 Carrier;
        public ConsignorType03 Consignor;
        public ConsigneeType03 Consignee;
        /// <summary>
        /// Array fields keep the reference they are given. A null argument stays null, and copies
        /// of this struct share the same array instance.
        /// </summary>
        public TransportEquipmentType07[] TransportEquipment;
        public LocationOfGoodsType LocationOfGoods;
        public ActiveBorderTransportMeansType ActiveBorderTransportMeans;
        public DepartureTransportMeansType[] DepartureTransportMeans;
        public CountryOfRoutingOfConsignmentType[] CountryOfRoutingOfConsignment;
        public TransportDocumentType[] TransportDocument;
        public TransportChargesType TransportCharges;
        /// <summary>
        /// Parameter order differs from field order: carrier, consignor and consignee come before
        /// containerIndicator, and countryOfRoutingOfConsignment comes before
        /// activeBorderTransportMeans. Positional calls must follow this signature, not the field
        /// list.
        /// </summary>
        public ConsignmentType06(string inlandModeOfTransport,
            string modeOfTransportAtTheBorder,
            string referenceNumberUCR,
            CarrierType01 carrier,
            ConsignorType03 consignor,
            ConsigneeType03 consignee,
            bool containerIndicator,
            decimal grossMass,
            TransportEquipmentType07[] transportEquipment,
            LocationOfGoodsType locationOfGoods,
            DepartureTransportMeansType[] departureTransportMeans,
            CountryOfRoutingOfConsignmentType[] countryOfRoutingOfConsignment,
            ActiveBorderTransportMeansType activeBorderTransportMeans,
            TransportDocumentType[] transportDocument,
            TransportChargesType transportCharges)
        {
            // Each argument is stored as given, with no trimming, null check or range check.
            // GrossMass, for example, keeps a zero or negative value unchanged.
            this.InlandModeOfTransport = inlandModeOfTransport;
            this.ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            this.ReferenceNumberUCR = referenceNumberUCR;
            this.Carrier = carrier;
            this.Consignor = consignor;
            this.Consignee = consignee;
            this.ContainerIndicator = containerIndicator;
            this.GrossMass = grossMass;
            this.TransportEquipment = transportEquipment;
            this.LocationOfGoods = locationOfGoods;
            this.DepartureTransportMeans = departureTransportMeans;
            this.CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            this.ActiveBorderTransportMeans = activeBorderTransportMeans;
            this.TransportDocument = transportDocument;
            this.TransportCharges = transportCharges;
        }
    }

    /// <summary>
    /// Reduced consignment holding only the border transport mode, gross mass and border means. It
    /// is the whole payload of GoodsShipmentType10.
    /// </summary>
    internal struct ConsignmentType09
    {
        public string ModeOfTransportAtTheBorder;
        public decimal GrossMass;
        /// <summary>
        /// Uses ActiveBorderTransportMeansType03 rather than ActiveBorderTransportMeansType. The
        /// border means here therefore carries three DE booleans and an emptiness rule that also
        /// checks Nationality.
        /// </summary>
        public ActiveBorderTransportMeansType03 ActiveBorderTransportMeans;
        public ConsignmentType09(string modeOfTransportAtTheBorder,
            decimal grossMass,
            ActiveBorderTransportMeansType03 activeBorderTransportMeans)
        {
            this.ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            this.GrossMass = grossMass;
            this.ActiveBorderTransportMeans = activeBorderTransportMeans;
        }
    }

    /// <summary>
    /// Consignment that nests its goods items (ConsignmentItemType02) together with document,
    /// reference and information lists. Carrier is typed as EntityType, and the equipment type
    /// TransportEquipmentType05 holds no seals. It has no gross mass, reference number or routing
    /// fields.
    /// </summary>
    internal struct ConsignmentType21
    {        
        public bool ContainerIndicator;
        public EntityType Carrier;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public TransportEquipmentType05[] TransportEquipment;
        public LocationOfGoodsType LocationOfGoods;
        public PreviousDocumentType[] PreviousDocument;
        public SupportingDocumentType06[] SupportingDocument;
        public TransportDocumentType[] TransportDocument;
        public AdditionalReferenceType[] AdditionalReference;
        public AdditionalInformationType[] AdditionalInformation;
        public ConsignmentItemType02[] ConsignmentItem;

        /// <summary>
        /// Parameters follow the field order exactly, so a positional call maps one-to-one onto the
        /// eleven fields.
        /// </summary>
        public ConsignmentType21( bool containerIndicator,
            EntityType carrier,
            AdditionalSupplyChainActorType[] additionalSupplyChainActor,
            TransportEquipmentType05[] transportEquipment,
            LocationOfGoodsType locationOfGoods,
            PreviousDocumentType[] previousDocument,
            SupportingDocumentType06[] supportingDocument,
            TransportDocumentType[] transportDocument,
            AdditionalReferenceType[] additionalReference,
            AdditionalInformationType[] additionalInformation,
            ConsignmentItemType02[] consignmentItem ) {
            
            this.ContainerIndicator = containerIndicator;
            this.Carrier = carrier;
            this.AdditionalSupplyChainActor = additionalSupplyChainActor;
            this.TransportEquipment = transportEquipment;
            this.LocationOfGoods = locationOfGoods;
            this.PreviousDocument = previousDocument;
            this.SupportingDocument = supportingDocument;
            this.TransportDocument = transportDocument;
            this.AdditionalReference = additionalReference;
            this.AdditionalInformation = additionalInformation;
            this.ConsignmentItem = consignmentItem;
        }
    }

    /// <summary>
    /// The fullest consignment variant. It combines the parties, equipment, routing and charges of
    /// ConsignmentType06 with the supply chain actors, document lists and item array of
    /// ConsignmentType21. It lacks the transport-mode and transport-means fields of
    /// ConsignmentType06.
    /// </summary>
    internal struct ConsignmentType23
    {
        public bool ContainerIndicator;
        public decimal GrossMass;
        public string ReferenceNumberUCR;
        /// <summary>
        /// CarrierType05 adds a contact person that also takes part in the carrier's own IsEmpty,
        /// unlike the CarrierType01 used in ConsignmentType06.
        /// </summary>
        public CarrierType05 Carrier;
        public ConsignorType03 Consignor;
        public ConsigneeType03 Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public TransportEquipmentType07[] TransportEquipment;
        public LocationOfGoodsType LocationOfGoods;
        public CountryOfRoutingOfConsignmentType[] CountryOfRoutingOfConsignment;
        public PreviousDocumentType[] PreviousDocument;
        public SupportingDocumentType08[] SupportingDocument;
        public TransportDocumentType[] TransportDocument;
        public AdditionalReferenceType[] AdditionalReference;
        public AdditionalInformationType[] AdditionalInformation;
        /// <summary>
        /// TransportChargesType sits here at consignment level and again in each
        /// ConsignmentItemType03. Nothing in these structs reconciles the two values.
        /// </summary>
        public TransportChargesType TransportCharges;
        public ConsignmentItemType03[] ConsignmentItem;

        /// <summary>
        /// Parameter order matches the field order, so the seventeen arguments map positionally
        /// onto the seventeen fields.
        /// </summary>
        public ConsignmentType23(bool containerIndicator,
            decimal grossMass,
            string referenceNumberUCR,
            CarrierType05 carrier,
            ConsignorType03 consignor,
            ConsigneeType03 consignee,
            AdditionalSupplyChainActorType[] additionalSupplyChainActor,
            TransportEquipmentType07[] transportEquipment,
            LocationOfGoodsType locationOfGoods,
            CountryOfRoutingOfConsignmentType[] countryOfRoutingOfConsignment,
            PreviousDocumentType[] previousDocument,
            SupportingDocumentType08[] supportingDocument,
            TransportDocumentType[] transportDocument,
            AdditionalReferenceType[] additionalReference,
            AdditionalInformationType[] additionalInformation,
            TransportChargesType transportCharges,
            ConsignmentItemType03[] consignmentItem)
        {
            this.ContainerIndicator = containerIndicator;
            this.GrossMass = grossMass;
            this.ReferenceNumberUCR = referenceNumberUCR;
            this.Carrier = carrier;
            this.Consignor = consignor;
            this.Consignee = consignee;
            this.AdditionalSupplyChainActor = additionalSupplyChainActor;
            this.TransportEquipment = transportEquipment;
            this.LocationOfGoods = locationOfGoods;
            this.CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            this.PreviousDocument = previousDocument;
            this.SupportingDocument = supportingDocument;
            this.TransportDocument = transportDocument;
            this.AdditionalReference = additionalReference;
            this.AdditionalInformation = additionalInformation;
            this.TransportCharges = transportCharges;
            this.ConsignmentItem = consignmentItem;
        }
    }

    /// <summary>
    /// Goods item paired with ConsignmentType21. It holds an item number plus actors, packaging and
    /// document, reference and information lists, but no commodity or party fields.
    /// </summary>
    internal struct ConsignmentItemType02
    {
        /// <summary>
        /// Stored as given: nothing here checks that item numbers are positive, unique or
        /// consecutive across the ConsignmentItem array.
        /// </summary>
        public int DeclarationGoodsItemNumber;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public PackagingType04[] Packaging;
        public PreviousDocumentType[] PreviousDocument;
        public SupportingDocumentType06[] SupportingDocument;
        public AdditionalReferenceType[] AdditionalReference;
        public AdditionalInformationType[] AdditionalInformation;

        public ConsignmentItemType02(int declarationGoodsItemNumber, 
            AdditionalSupplyChainActorType[] additionalSupplyChainActor,
            PackagingType04[] packaging,
            PreviousDocumentType[] previousDocument,
            SupportingDocumentType06[] supportingDocument,
            AdditionalReferenceType[] additionalReference,
            AdditionalInformationType[] additionalInformation)
        {
            this.DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            this.AdditionalSupplyChainActor = additionalSupplyChainActor;
            this.Packaging = packaging;
            this.PreviousDocument = previousDocument;
            this.SupportingDocument = supportingDocument;
            this.AdditionalReference = additionalReference;
            this.AdditionalInformation = additionalInformation;
        }
    }

    /// <summary>
    /// Goods item paired with ConsignmentType23. It adds an item-level reference number, consignor
    /// and consignee as EntityType, a CommodityType08 and transport charges to the lists found in
    /// ConsignmentItemType02. Packaging uses PackagingType05 and supporting documents use
    /// SupportingDocumentType08.
    /// </summary>
    internal struct ConsignmentItemType03
    {
        public int DeclarationGoodsItemNumber;
        public string ReferenceNumberUCR;
        public EntityType Consignor;
        public EntityType Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public CommodityType08 Commodity;
        public PackagingType05[] Packaging;
        public PreviousDocumentType[] PreviousDocument;
        public SupportingDocumentType08[] SupportingDocument;
        public AdditionalReferenceType[] AdditionalReference;
        public AdditionalInformationType[] AdditionalInformation;
        /// <summary>
        /// Item-level charges use the same TransportChargesType as the consignment, so the same
        /// blank-MethodOfPayment emptiness rule applies.
        /// </summary>
        public TransportChargesType TransportCharges;

        public ConsignmentItemType03(int declarationGoodsItemNumber,
            string referenceNumberUCR,
            EntityType consignor,
            EntityType consignee,
            AdditionalSupplyChainActorType[] additionalSupplyChainActor,
            CommodityType08 commodity,
            PackagingType05[] packaging,
            PreviousDocumentType[] previousDocument,
            SupportingDocumentType08[] supportingDocument,
            AdditionalReferenceType[] additionalReference,
            AdditionalInformationType[] additionalInformation,
            TransportChargesType transportCharges)
        {
            this.DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            this.ReferenceNumberUCR = referenceNumberUCR;
            this.Consignor = consignor;
            this.Consignee = consignee;
            this.AdditionalSupplyChainActor = additionalSupplyChainActor;
            this.Commodity = commodity;
            this.Packaging = packaging;
            this.PreviousDocument = previousDocument;
            this.SupportingDocument = supportingDocument;
            this.AdditionalReference = additionalReference;
            this.AdditionalInformation = additionalInformation;
            this.TransportCharges = transportCharges;
        }
    }

    /// <summary>
    /// Goods item used in GoodsShipmentType02. It holds authorisations, a CommodityType05, and
    /// PackagingType01 and TransportDocumentType01 lists. These element types differ from those of
    /// the consignment items, so data cannot move between the item structs without converting each
    /// element.
    /// </summary>
    internal struct GoodsItemType02
    {
        public int DeclarationGoodsItemNumber;
        public string ReferenceNumberUCR;
        public AuthorisationType03[] Authorisation;
        public CommodityType05 Commodity;
        public PackagingType01[] Packaging;
        public TransportDocumentType01[] TransportDocument;

        public GoodsItemType02(int declarationGoodsItemNumber,
            string referenceNumberUCR,
            AuthorisationType03[] authorisation,
            CommodityType05 commodity,
            PackagingType01[] packaging,
            TransportDocumentType01[] transportDocument)
        {
            this.DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            this.ReferenceNumberUCR = referenceNumberUCR;
            this.Authorisation = authorisation;
            this.Commodity = commodity;
            this.Packaging = packaging;
            this.TransportDocument = transportDocument;
        }
    }

    /// <summary>
    /// Pairs a manifest item number with its transport document data. Neither value is checked, and
    /// the struct has no IsEmpty.
    /// </summary>
    internal struct ManifestItemType
    {
        public int ManifestItemNumber;
        public TransportDocumentDataType TransportDocumentData;

        public ManifestItemType(int manifestItemNumber,
            TransportDocumentDataType transportDocumentData)
        {
            ManifestItemNumber = manifestItemNumber;
            TransportDocumentData = transportDocumentData;
        }
    }

    /// <summary>
    /// Keeps the goods items in a GoodsItem array beside the consignment, not inside it as in
    /// ConsignmentType21 and ConsignmentType23.
    /// </summary>
    internal struct GoodsShipmentType02
    {
        public ConsignmentType02 Consignment;
        public GoodsItemType02[] GoodsItem;

        public GoodsShipmentType02(ConsignmentType02 consignment,
            GoodsItemType02[] goodsItem)
        {
            Consignment = consignment;
            GoodsItem = goodsItem;
        }
    }

    /// <summary>
    /// Single-field wrapper around ConsignmentType09. Assigning it copies the whole consignment,
    /// including the nested border-means struct, because every member involved is a value type or a
    /// string.
    /// </summary>
    internal struct GoodsShipmentType10
    {
        public ConsignmentType09 Consignment;

        public GoodsShipmentType10(
            ConsignmentType09 consignment)
        {
            Consignment = consignment;
        }
    }

    #endregion    

    /// <summary>
    /// IsEmpty is true when ReferenceNumber is null, empty or only whitespace. A value of " "
    /// therefore counts as absent, while any visible character makes the office present.
    /// </summary>
    internal struct CustomsOfficeType : IStructEmpty
    {
        public string ReferenceNumber;

        public CustomsOfficeType (string referenceNumber)
        {
            ReferenceNumber = referenceNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }

    /// <summary>
    /// Street address that is empty only when all four parts are blank. For example, ("  ", null,
    /// "", "\t") is empty, but setting just City to "X" makes the whole address present.
    /// </summary>
    internal struct AddressType : IStructEmpty {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public AddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        /// <summary>
        /// The checks are joined with &amp;&amp;, so evaluation stops at the first non-blank part.
        /// The order of the terms does not change the result.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber)
                && string.IsNullOrWhiteSpace(Postcode)
                && string.IsNullOrWhiteSpace(City)
                && string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Same fields and emptiness rule as AddressType, but a distinct type used by ExporterType05.
    /// Moving a value between the two types means copying the four strings.
    /// </summary>
    internal struct AddressType05 : IStructEmpty {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public AddressType05(string streetAndNumber, string postcode, string city, string country) {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public bool IsEmpty() {
            return string.IsNullOrWhiteSpace(StreetAndNumber)
                && string.IsNullOrWhiteSpace(Postcode)
                && string.IsNullOrWhiteSpace(City)
                && string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Address made of house number, postcode and country, with no street or city. It is empty only
    /// when all three are blank.
    /// </summary>
    internal struct PostcodeAddressType : IStructEmpty {
        public string HouseNumber;
        public string Postcode;
        public string Country;

        public PostcodeAddressType(string houseNumber, string postcode, string country) {
            HouseNumber = houseNumber;
            Postcode = postcode;
            Country = country;
        }

        public bool IsEmpty() {
            return string.IsNullOrWhiteSpace(HouseNumber)
                && string.IsNullOrWhiteSpace(Postcode)
                && string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Location of goods made of identification strings plus a nested customs office, coordinates,
    /// operator, street address, postcode address and contact person. ConsignmentType06,
    /// ConsignmentType21 and ConsignmentType23 all use it.
    /// </summary>
    internal struct LocationOfGoodsType : IStructEmpty
    {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public CustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public EconomicOperatorType EconomicOperator;
        public AddressType Address;
        public PostcodeAddressType PostcodeAddress;
        public ContactPersonType ContactPerson;


        /// <summary>
        /// Arguments follow the field order, so each of the eleven parameters lands in the field at
        /// the same position.
        /// </summary>
        public LocationOfGoodsType(string typeOfLocation,
            string qualifierOfIdentification,
            string authorisationNumber,
            string additionalIdentifier,
            string uN_LOCODE,
            CustomsOfficeType customsOffice,
            GNSSType gNSS,
            EconomicOperatorType economicOperator,
            AddressType address,
            PostcodeAddressType postcodeAddress,
            ContactPersonType contactPerson)
        {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
            ContactPerson = contactPerson;
        }

        /// <summary>
        /// All five strings must be blank and the five nested structs must each report empty
        /// through their own IsEmpty. ContactPerson is not consulted, so a location holding only a
        /// contact person still reports empty. A TypeOfLocation of "A" ends the check at the first
        /// term with false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfLocation)
                && string.IsNullOrWhiteSpace(QualifierOfIdentification)
                && string.IsNullOrWhiteSpace(AuthorisationNumber)
                && string.IsNullOrWhiteSpace(AdditionalIdentifier)
                && string.IsNullOrWhiteSpace(UN_LOCODE)
                && CustomsOffice.IsEmpty()
                && GNSS.IsEmpty()
                && EconomicOperator.IsEmpty()
                && Address.IsEmpty()
                && PostcodeAddress.IsEmpty()
                ;
        }
    }

    /// <summary>
    /// Matches LocationOfGoodsType field for field and rule for rule, but as a separate type. A
    /// change to the emptiness rule of one is not picked up by the other.
    /// </summary>
    internal struct LocationOfGoodsType02 : IStructEmpty
    {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public CustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public EconomicOperatorType EconomicOperator;
        public AddressType Address;
        public PostcodeAddressType PostcodeAddress;
        public ContactPersonType ContactPerson;


        public LocationOfGoodsType02(string typeOfLocation,
            string qualifierOfIdentification,
            string authorisationNumber,
            string additionalIdentifier,
            string uN_LOCODE,
            CustomsOfficeType customsOffice,
            GNSSType gNSS,
            EconomicOperatorType economicOperator,
            AddressType address,
            PostcodeAddressType postcodeAddress,
            ContactPersonType contactPerson)
        {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
            ContactPerson = contactPerson;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfLocation)
                && string.IsNullOrWhiteSpace(QualifierOfIdentification)
                && string.IsNullOrWhiteSpace(AuthorisationNumber)
                && string.IsNullOrWhiteSpace(AdditionalIdentifier)
                && string.IsNullOrWhiteSpace(UN_LOCODE)
                && CustomsOffice.IsEmpty()
                && GNSS.IsEmpty()
                && EconomicOperator.IsEmpty()
                && Address.IsEmpty()
                && PostcodeAddress.IsEmpty()
                ;
        }
    }

    /// <summary>
    /// Container entry with a seal count, seals and goods references. Its IsEmpty mixes string,
    /// number and array checks.
    /// </summary>
    internal struct TransportEquipmentType : IStructEmpty
    {
        public string ContainerIdentificationNumber;
        /// <summary>
        /// NumberOfSeals is stored separately and is not derived from Seal.Length. A count of 2
        /// with an empty Seal array still makes IsEmpty return false.
        /// </summary>
        public int NumberOfSeals;
        public SealType[] Seal;
        public GoodsReferenceType[] GoodsReference;

        public TransportEquipmentType(string containerIdentificationNumber,
            int numberOfSeals,
            SealType[] seal,
            GoodsReferenceType[] goodsReference)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            NumberOfSeals = numberOfSeals;
            Seal = seal;
            GoodsReference = goodsReference;
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, Seal.Length is read only once the container number is
        /// blank and NumberOfSeals is 0, and GoodsReference.Length only after that. At that point
        /// both arrays must be non-null; in default(TransportEquipmentType) they are null, and the
        /// read throws NullReferenceException.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && NumberOfSeals == 0
                && Seal.Length == 0
                && GoodsReference.Length == 0
                ;
        }
    }

    /// <summary>
    /// Equipment variant that also exposes DiscrepancyType and SequenceNumber as auto-properties,
    /// while its other members are plain fields. Its seals and goods references use the
    /// sequence-numbered element types SealType01 and GoodsReferenceType04.
    /// </summary>
    internal struct TransportEquipmentType02 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType
    {
        public DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }
        public string ContainerIdentificationNumber;
        /// <summary>
        /// The DE booleans are left out of IsEmpty. Setting ContainerIdentificationNumberDE or
        /// NumberOfSealsDE alone leaves the entry empty.
        /// </summary>
        public bool ContainerIdentificationNumberDE;
        public int NumberOfSeals;
        public bool NumberOfSealsDE;
        public SealType01[] Seal;
        public GoodsReferenceType04[] GoodsReference;

        public TransportEquipmentType02(DiscrepancyType discrepancyType,
            int sequenceNumber,
            string containerIdentificationNumber,
            bool containerIdentificationNumberDE,
            int numberOfSeals,
            bool numberOfSealsDE,
            SealType01[] seal,
            GoodsReferenceType04[] goodsReference)
        {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            ContainerIdentificationNumber = containerIdentificationNumber;
            ContainerIdentificationNumberDE = containerIdentificationNumberDE;
            NumberOfSeals = numberOfSeals;
            NumberOfSealsDE = numberOfSealsDE;
            Seal = seal;
            GoodsReference = goodsReference;
        }

        /// <summary>
        /// DiscrepancyType and SequenceNumber are ignored: an entry with SequenceNumber 3 but no
        /// container, seals or references is still empty. Seal and GoodsReference must be non-null
        /// arrays once the first two checks pass, as in TransportEquipmentType.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && NumberOfSeals == 0
                && Seal.Length == 0
                && GoodsReference.Length == 0
            ;
        }
    }

    /// <summary>
    /// Seal-less equipment used by ConsignmentType21. It is empty when the container number is
    /// blank and GoodsReference has no entries, which requires GoodsReference to be non-null
    /// whenever the number is blank.
    /// </summary>
    internal struct TransportEquipmentType05 : IStructEmpty
    {
        public string ContainerIdentificationNumber;
        public GoodsReferenceType[] GoodsReference;

        public TransportEquipmentType05(string containerIdentificationNumber,
            GoodsReferenceType[] goodsReference)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            GoodsReference = goodsReference;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && GoodsReference.Length == 0
                ;
        }
    }

    /// <summary>
    /// Equipment used by ConsignmentType06 and ConsignmentType23. It has the same shape and
    /// emptiness rule as TransportEquipmentType, except that its seals are SealType04.
    /// </summary>
    internal struct TransportEquipmentType07 : IStructEmpty
    {
        public string ContainerIdentificationNumber;
        public int NumberOfSeals;
        public SealType04[] Seal;
        public GoodsReferenceType[] GoodsReference;

        public TransportEquipmentType07(string containerIdentificationNumber,
            int numberOfSeals,
            SealType04[] seal,
            GoodsReferenceType[] goodsReference)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            NumberOfSeals = numberOfSeals;
            Seal = seal;
            GoodsReference = goodsReference;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && NumberOfSeals == 0
                && Seal.Length == 0
                && GoodsReference.Length == 0
                ;
        }
    }

    /// <summary>
    /// Seal identifier, empty when Identifier is blank. It is also the seal element of
    /// TransportEquipmentType and of both IETS equipment structs.
    /// </summary>
    internal struct SealType : IStructEmpty
    {
        public string Identifier;

        public SealType (string identifier)
        {
            Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Identifier);
        }
    }

    /// <summary>
    /// Seal element of TransportEquipmentType02, carrying the same DiscrepancyType and
    /// SequenceNumber properties. Only Identifier decides emptiness, so a numbered seal with a
    /// blank identifier is empty.
    /// </summary>
    internal struct SealType01 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType
    {
        public DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }
        public string Identifier;

        public SealType01(DiscrepancyType discrepancyType,
            int sequenceNumber,
            string identifier)
        {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Identifier);
        }
    }

    /// <summary>
    /// Seal element of TransportEquipmentType07. It has the same emptiness rule as SealType but is
    /// a separate type, so arrays of the two cannot be swapped.
    /// </summary>
    internal struct SealType04 : IStructEmpty
    {
        public string Identifier;

        public SealType04(string identifier)
        {
            Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Identifier);
        }
    }

    /// <summary>
    /// Holds only the method of payment. IsEmpty is true for null, "" or whitespace.
    /// </summary>
    internal struct TransportChargesType : IStructEmpty
    {
        public string MethodOfPayment;

        public TransportChargesType(string methodOfPayment)
        {
            MethodOfPayment = methodOfPayment;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MethodOfPayment);
        }
    }

    /// <summary>
    /// Border means used by ConsignmentType06, described by identification type, identification
    /// number and nationality.
    /// </summary>
    internal struct ActiveBorderTransportMeansType : IStructEmpty
    {
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;

        public ActiveBorderTransportMeansType(string typeOfIdentification,
            string identificationNumber,
            string nationality)
        {
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
        }

        /// <summary>
        /// Only TypeOfIdentification and IdentificationNumber decide emptiness. Nationality is left
        /// out, so a value with only Nationality set reports empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfIdentification)
                && string.IsNullOrWhiteSpace(IdentificationNumber)
                ;
        }
    }

    /// <summary>
    /// Border means for ConsignmentType09 that pairs each of its three strings with a DE boolean.
    /// </summary>
    internal struct ActiveBorderTransportMeansType03 : IStructEmpty
    {
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public bool TypeOfIdentificationDE;
        public bool IdentificationNumberDE;
        public bool NationalityDE;

        /// <summary>
        /// The six-argument form takes each value followed by its flag, which differs from the
        /// order in which the fields are declared.
        /// </summary>
        public ActiveBorderTransportMeansType03(string typeOfIdentification,
            bool typeOfIdentificationDE,
            string identificationNumber,
            bool identificationNumberDE,
            string nationality,
            bool nationalityDE)
        {
            TypeOfIdentification = typeOfIdentification;
            TypeOfIdentificationDE = typeOfIdentificationDE;
            IdentificationNumber = identificationNumber;
            IdentificationNumberDE = identificationNumberDE;
            Nationality = nationality;
            NationalityDE = nationalityDE;
        }

        /// <summary>
        /// Three-argument form for callers without flags. It sets all three DE flags to false
        /// explicitly, so every field is assigned in the constructor, as C# versions before 11
        /// require for structs.
        /// </summary>
        public ActiveBorderTransportMeansType03(string typeOfIdentification,
            string identificationNumber,
            string nationality)
        {
            TypeOfIdentification = typeOfIdentification;
            TypeOfIdentificationDE = false;
            IdentificationNumber = identificationNumber;
            IdentificationNumberDE = false;
            Nationality = nationality;
            NationalityDE = false;
        }

        /// <summary>
        /// Unlike ActiveBorderTransportMeansType, Nationality counts here, and the DE flags do not.
        /// So ("", true, "", true, "", true) is still empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfIdentification)
                && string.IsNullOrWhiteSpace(IdentificationNumber)
                && string.IsNullOrWhiteSpace(Nationality)
                ;
        }
    }

    #region IETS_2021_01 structs

    /// <summary>
    /// Equipment with a packed-status string and SealType seals. It has no access modifier, so as a
    /// namespace-level type it defaults to internal like the others.
    /// </summary>
    struct IETSTransportEquipmentType : IStructEmpty {
        public string ContainerIdentificationNumber;
        public string ContainerPackedStatus;
        public SealType[] Seals;

        public IETSTransportEquipmentType(string containerIdentificationNumber,
            string containerPackedStatus,
            SealType[] seals)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            ContainerPackedStatus = containerPackedStatus;
            Seals = seals;
        }

        /// <summary>
        /// Seals.Length is read only when both strings are blank, and at that point Seals must be a
        /// non-null array.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && string.IsNullOrWhiteSpace(ContainerPackedStatus)
                && Seals.Length == 0
        ;
        }
    }

    /// <summary>
    /// Same fields and emptiness rule as IETSTransportEquipmentType, under a separate name. The two
    /// are not interchangeable where a parameter or field names one of them.
    /// </summary>
    struct IETS13TransportEquipmentType : IStructEmpty
    {
        public string ContainerIdentificationNumber;
        public string ContainerPackedStatus;
        public SealType[] Seals;

        public IETS13TransportEquipmentType(string containerIdentificationNumber,
            string containerPackedStatus,
            SealType[] seals)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            ContainerPackedStatus = containerPackedStatus;
            Seals = seals;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber)
                && string.IsNullOrWhiteSpace(ContainerPackedStatus)
                && Seals.Length == 0
            ;
        }
    }

    /// <summary>
    /// Bare goods-item number used in the GoodsReference arrays of TransportEquipmentType,
    /// TransportEquipmentType05 and TransportEquipmentType07. It has no IsEmpty, and zero, negative
    /// or duplicate numbers are all accepted.
    /// </summary>
    internal struct GoodsReferenceType
    {
        public int DeclarationGoodsItemNumber;

        public GoodsReferenceType(int declarationGoodsItemNumber)
        {
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
        }
    }

    /// <summary>
    /// Reference element of TransportEquipmentType02. It holds DiscrepancyType as a plain field and
    /// does not implement IDiscrepancyType, unlike the equipment and seal types that sit beside it.
    /// </summary>
    internal struct GoodsReferenceType04 : IStructEmpty, IStructSequenceNumber
    {
        public DiscrepancyType DiscrepancyType;
        public int SequenceNumber { get; set; }
        public int DeclarationGoodsItemNumber;

        public GoodsReferenceType04(DiscrepancyType discrepancyType,
            int sequenceNumber,
            int declarationGoodsItemNumber)
        {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
        }

        /// <summary>
        /// Zero is the empty marker. DeclarationGoodsItemNumber 0 is empty even with SequenceNumber
        /// 5, and any other value, negative ones included, counts as present.
        /// </summary>
        public bool IsEmpty()
        {
            return DeclarationGoodsItemNumber == 0;
        }
    }

    /// <summary>
    /// IETS location of goods that uses IETS-specific customs office, operator and address types
    /// and has no contact person. Every member it holds therefore takes part in IsEmpty.
    /// </summary>
    struct IETSLocationOfGoodsType : IStructEmpty {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public IETSCustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public IETSPartyWithIdNumberOnlyType EconomicOperator;
        public IETSLocationOfGoodsAddressType Address;
        public IETSLocationOfGoodsPostcodeAddressType PostcodeAddress;

        public IETSLocationOfGoodsType(string typeOfLocation,
            string qualifierOfIdentification,
            string authorisationNumber,
            string additionalIdentifier,
            string uN_LOCODE,
            IETSCustomsOfficeType customsOffice,
            GNSSType gNSS,
            IETSPartyWithIdNumberOnlyType economicOperator,
            IETSLocationOfGoodsAddressType address,
            IETSLocationOfGoodsPostcodeAddressType postcodeAddress)
        {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
        }

        /// <summary>
        /// Nested IETS types decide their own emptiness. GNSSType is the only nested type it shares
        /// with LocationOfGoodsType.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfLocation)
                && string.IsNullOrWhiteSpace(QualifierOfIdentification)
                && string.IsNullOrWhiteSpace(AuthorisationNumber)
                && string.IsNullOrWhiteSpace(AdditionalIdentifier)
                && string.IsNullOrWhiteSpace(UN_LOCODE)
                && CustomsOffice.IsEmpty()
                && GNSS.IsEmpty()
                && EconomicOperator.IsEmpty()
                && Address.IsEmpty()
                && PostcodeAddress.IsEmpty()
                ;
        }
    }

    /// <summary>
    /// Coordinates are kept as strings, so no parsing or range check happens. IsEmpty needs both to
    /// be blank, so Latitude "45.8" with a null Longitude counts as present.
    /// </summary>
    internal struct GNSSType : IStructEmpty
    {
        public string Latitude;
        public string Longitude;

        public GNSSType (string latitude, string longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Latitude)
                && string.IsNullOrWhiteSpace(Longitude);
        }
    }

    /// <summary>
    /// Operator identified only by a number, and empty when that number is blank.
    /// </summary>
    internal struct EconomicOperatorType : IStructEmpty
    {
        public string IdentificationNumber;

        public EconomicOperatorType (string identificationNumber)
        {
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }

    /// <summary>
    /// Same shape and emptiness rule as PostcodeAddressType, used as the postcode address inside
    /// IETSLocationOfGoodsType.
    /// </summary>
    struct IETSLocationOfGoodsPostcodeAddressType : IStructEmpty {
        public string HouseNumber;
        public string Postcode;
        public string Country;

        public IETSLocationOfGoodsPostcodeAddressType(string houseNumber, string postcode, string country) {
            HouseNumber = houseNumber;
            Postcode = postcode;
            Country = country;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HouseNumber)
                && string.IsNullOrWhiteSpace(Postcode)
                && string.IsNullOrWhiteSpace(Country);
        }
    }
    #endregion

    /// <summary>
    /// Importer party with an IETSAddressType address and two booleans. It has no IsEmpty.
    /// </summary>
    internal struct ImporterType {
        public string IdentificationNumber;
        public string Name;
        public bool OibIndicator;
        public bool IsPerson;
        public IETSAddressType Address;

        /// <summary>
        /// The constructor takes address before isPerson, the reverse of the field order, so
        /// positional calls must follow this signature.
        /// </summary>
        public ImporterType(string identificationNumber, string name, bool oibIndicator, IETSAddressType address, bool isPerson) {
            IdentificationNumber = identificationNumber;
            IsPerson = isPerson;
            Name = name;
            OibIndicator = oibIndicator;
            Address = address;
        }
    }

    /// <summary>
    /// Exporter with an AddressType address and no emptiness check.
    /// </summary>
    internal struct ExporterType {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;

        /// <summary>
        /// Parameters Name and Address share the field names, so this. is needed to reach the
        /// fields. Without it, each assignment would write the parameter to itself and leave the
        /// field unset.
        /// </summary>
        public ExporterType(string Name, AddressType Address, string identificationNumber) {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
        }
    }

    /// <summary>
    /// Exporter built on AddressType05. It is empty only when the identification number and name
    /// are blank and the address reports empty.
    /// </summary>
    internal struct ExporterType05 : IStructEmpty {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;

        public ExporterType05(string Name, AddressType05 Address, string identificationNumber) {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber)
                && string.IsNullOrWhiteSpace(Name)
                && Address.IsEmpty();
        }
    }

    /// <summary>
    /// Carrier identified only by number, used by ConsignmentType06. It is empty when the number is
    /// blank.
    /// </summary>
    internal struct CarrierType01 : IStructEmpty
    {
        public string IdentificationNumber;

        public CarrierType01 (string identificationNumber)
        {
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }

    /// <summary>
    /// Carrier for ConsignmentType23 that adds a contact person. IsEmpty also requires
    /// ContactPersonType01 to report empty under its own rule, so a carrier with only a contact
    /// person is present.
    /// </summary>
    internal struct CarrierType05 : IStructEmpty
    {
        public string IdentificationNumber;
        public ContactPersonType01 ContactPerson;

        /// <summary>
        /// The ContactPerson parameter shadows the field of the same name, hence this. on that
        /// line. The lower-case identificationNumber parameter needs no qualifier.
        /// </summary>
        public CarrierType05(string identificationNumber, ContactPersonType01 ContactPerson)
        {
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber)
                && ContactPerson.IsEmpty();
        }
    }
    
    /// <summary>
    /// Declarant party with identification number, name, address and contact person. It has no
    /// IsEmpty, and the constructor takes name first and contact person last.
    /// </summary>
    internal struct DeclarantType {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;
        public ContactPersonType ContactPerson;

        /// <summary>
        /// Name, Address and ContactPerson parameters shadow their fields, so those three
        /// assignments use this.; IdentificationNumber does not need it because its parameter is
        /// lower-case.
        /// </summary>
        public DeclarantType(string Name, AddressType Address, string identificationNumber, ContactPersonType ContactPerson) {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }
    }
}
