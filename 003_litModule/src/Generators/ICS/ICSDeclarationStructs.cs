/*
 * Plain value holders for building customs declaration messages: each struct groups the fields of
 * one message element, and its constructor copies every argument into the field of the matching
 * name with no checks or conversion. Larger structs nest smaller ones. A ConsignmentType20 carries
 * HouseConsignmentType10 entries, each of which carries ConsignmentItemType09 entries that hold a
 * CommodityType06 with its code, measures and dangerous goods. Types that implement IStructEmpty
 * add an IsEmpty check that returns true only when every field it inspects is blank or zero, and
 * composite checks call the nested values' own IsEmpty. Nothing is shared between instances except
 * arrays, which are stored by reference.
 */
using System;
using lit.Module.Generators.NCTS;
using CustomsOfficeType = lit.Module.Generators.ICS2.CustomsOfficeType;
using PostcodeAddressType02 = lit.Module.Generators.ICS2.PostcodeAddressType;

namespace lit.Module.Generators.ICS
{
    /// <summary>
    /// A type and reference number pair with no emptiness check. It has the same layout as
    /// AuthorisationType02, but the two are distinct structs, so a value of one cannot be stored in
    /// a field of the other without constructing a new value.
    /// </summary>
    internal struct AuthorisationType01
    {
        public string Type;
        public string ReferenceNumber;
        public AuthorisationType01(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
    }
    internal struct AuthorisationType02
    {
        public string Type;
        public string ReferenceNumber;
        public AuthorisationType02(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
    }
    /// <summary>
    /// Wraps a single code string, used as an array element in GOOITEGDSType.SpecialMentions.
    /// IsEmpty treats null, empty and whitespace-only alike, so default(SPEMENMT2Type), whose Code
    /// is null, reports empty.
    /// </summary>
    internal struct SPEMENMT2Type : IStructEmpty
    {
        public string Code;
        public SPEMENMT2Type(string code)
        {
            Code = code;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Code);
        }
    }
    internal struct AdditionalInformationType03 : IStructEmpty
    {
        public string Code;
        public string Text;
        public AdditionalInformationType03(string code, string text)
        {
            Code = code;
            Text = text;
        }
        /// <summary>
        /// Both fields must be blank for the element to count as empty. With Code null and Text
        /// holding visible characters, the second test fails and the result is false, so a
        /// half-filled element still counts as having data.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Code) && string.IsNullOrWhiteSpace(Text);
        }
    }
    /// <summary>
    /// Type and reference number pair used as an array element by five structs in this file:
    /// ConsignmentItemType05, ConsignmentItemType09, HouseConsignmentType05, HouseConsignmentType10
    /// and ConsignmentType20. Changing its fields affects all of those levels at once.
    /// </summary>
    internal struct AdditionalReferenceType05_06_07_08 : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;
        public AdditionalReferenceType05_06_07_08(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }
    /// <summary>
    /// Identification number and role pair for additional supply chain actors. It is used as an
    /// array element in ConsignmentItemType09, HouseConsignmentType10 and ConsignmentType20.
    /// IsEmpty needs both strings blank, so a role without an identification number still counts as
    /// present.
    /// </summary>
    internal struct AdditionalSupplyChainActorType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Role;
        public AdditionalSupplyChainActorType(string identificationNumber, string role)
        {
            IdentificationNumber = identificationNumber;
            Role = role;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Role);
        }
    }
    /// <summary>
    /// A commodity code split into two strings. The constructor's parameter names, HSSubheadingCode
    /// and CNCode, differ from the field names, so callers that use named arguments must use the
    /// parameter names. It is nested in both CommodityType02 and CommodityType06.
    /// </summary>
    internal struct CommodityCodeType02_03 : IStructEmpty
    {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public CommodityCodeType02_03(string HSSubheadingCode, string CNCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
        }
        public bool IsEmpty()
        {
            // True only when both parts are blank. A value with only the first part filled returns
            // false at the first test and the second string is not examined.
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }
    /// <summary>
    /// Holds the commodity code as one string, unlike CommodityCodeType02_03, which splits it in
    /// two. GOOITEGDSType is the only struct here that uses it.
    /// </summary>
    internal struct COMCODGODITMType : IStructEmpty
    {
        public string CommodityCode;
        public COMCODGODITMType(string commodityCode)
        {
            CommodityCode = commodityCode;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CommodityCode);
        }
    }
    /// <summary>
    /// Commodity description with a two-part code and a GoodsMeasureType04 of gross and net mass
    /// only. ConsignmentItemType05 is the struct here that uses it.
    /// </summary>
    internal struct CommodityType02 : IStructEmpty
    {
        public string DescriptionOfGoods;
        public string CUSCode;
        public CommodityCodeType02_03 CommodityCode;
        public GoodsMeasureType04 GoodsMeasure;
        public CommodityType02(string descriptionOfGoods, string cUSCode, CommodityCodeType02_03 commodityCode, GoodsMeasureType04 goodsMeasure)
        {
            DescriptionOfGoods = descriptionOfGoods;
            CUSCode = cUSCode;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
        }
        public bool IsEmpty()
        {
            // Empty only when both strings are blank and the nested code and measure also report
            // empty. The nested members are structs and cannot be null, so for
            // default(CommodityType02) every test passes and the result is true.
            return string.IsNullOrWhiteSpace(DescriptionOfGoods) && string.IsNullOrWhiteSpace(CUSCode) && CommodityCode.IsEmpty() && GoodsMeasure.IsEmpty();
        }
    }
    /// <summary>
    /// Variant of CommodityType02 that adds a DangerousGoods array and uses the three-value
    /// GoodsMeasureType02. ConsignmentItemType09 is the struct here that uses it.
    /// </summary>
    internal struct CommodityType06 : IStructEmpty
    {
        public string DescriptionOfGoods;
        public string CUSCode;
        public CommodityCodeType02_03 CommodityCode;
        public DangerousGoodsType01[] DangerousGoods;
        public GoodsMeasureType02 GoodsMeasure;
        public CommodityType06(string descriptionOfGoods, string cUSCode, CommodityCodeType02_03 commodityCode, DangerousGoodsType01[] DangerousGoods, GoodsMeasureType02 goodsMeasure)
        {
            DescriptionOfGoods = descriptionOfGoods;
            CUSCode = cUSCode;
            // The parameter has the same name as the field, so this. is needed to write the field.
            // A bare assignment would set the parameter to itself and leave the field null.
            this.DangerousGoods = DangerousGoods;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
        }
        public bool IsEmpty()
        {
            // DangerousGoods is not read here, so this check runs even when that array is null.
            // The result depends on the two strings, the code and the measure, all of which must
            // be blank or zero.
            return string.IsNullOrWhiteSpace(DescriptionOfGoods) && string.IsNullOrWhiteSpace(CUSCode) && CommodityCode.IsEmpty() && GoodsMeasure.IsEmpty();
        }
    }
    /// <summary>
    /// Holds a single number string. It has no IsEmpty and appears only as the element type of
    /// CommodityType06.DangerousGoods.
    /// </summary>
    internal struct DangerousGoodsType01
    {
        public string UNNumber;
        public DangerousGoodsType01(string uNNumber)
        {
            UNNumber = uNNumber;
        }
    }
    internal struct EnquiryType01 : IStructEmpty
    {
        public DateTime TC11DeliveryDate;
        public string Text;
        public EnquiryType01(DateTime tC11DeliveryDate, string text)
        {
            TC11DeliveryDate = tC11DeliveryDate;
            Text = text;
        }
        public bool IsEmpty()
        {
            // DateTime.MinValue is the default of DateTime, so an EnquiryType01 built from default
            // values counts as empty. Any other date, even with blank Text, makes the result
            // false.
            return string.IsNullOrWhiteSpace(Text) && TC11DeliveryDate == DateTime.MinValue;
        }
    }
    /// <summary>
    /// Identification number and language pair. IsEmpty requires both strings to be blank.
    /// </summary>
    internal struct TraderAtDestinationType01 : IStructEmpty
    {
        public string IdentificationNumber;
        public string CommunicationLanguageAtDestination;
        public TraderAtDestinationType01(string identificationNumber, string communicationLanguageAtDestination)
        {
            IdentificationNumber = identificationNumber;
            CommunicationLanguageAtDestination = communicationLanguageAtDestination;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(CommunicationLanguageAtDestination);
        }
    }
    /// <summary>
    /// Identification, name and address. It is reused as consignor, consignee and notify party in
    /// several structs below, so a change here reaches each of those roles.
    /// </summary>
    internal struct EntityType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;
        public EntityType(string identificationNumber, string name, AddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }
        public bool IsEmpty()
        {
            // The address decides its part through its own IsEmpty. An entity whose only data is
            // an address therefore counts as non-empty whenever that address reports non-empty.
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }
    /// <summary>
    /// Gross mass, net mass and supplementary units held as float. Float stores decimal fractions
    /// approximately, so a value such as 0.1 is not held exactly.
    /// </summary>
    internal struct GoodsMeasureType02 : IStructEmpty
    {
        public float GrossMass;
        public float NetMass;
        public float SupplementaryUnits;
        public GoodsMeasureType02(float grossMass, float netMass, float supplementaryUnits)
        {
            GrossMass = grossMass;
            NetMass = netMass;
            SupplementaryUnits = supplementaryUnits;
        }
        public bool IsEmpty()
        {
            // All three values must compare equal to zero. Negative zero equals zero and so counts
            // as empty, while NaN compares unequal to everything, so a NaN mass makes the measure
            // non-empty. For (0, 0, 1.5f) the third test fails and the result is false.
            return GrossMass == 0 && NetMass == 0 && SupplementaryUnits == 0;
        }
    }
    /// <summary>
    /// Two-value version of GoodsMeasureType02 without supplementary units. It is nested in
    /// CommodityType02, and its IsEmpty applies the same exact-zero rule to both masses.
    /// </summary>
    internal struct GoodsMeasureType04 : IStructEmpty
    {
        public float GrossMass;
        public float NetMass;
        public GoodsMeasureType04(float grossMass, float netMass)
        {
            GrossMass = grossMass;
            NetMass = netMass;
        }
        public bool IsEmpty()
        {
            return GrossMass == 0 && NetMass == 0;
        }
    }
    /// <summary>
    /// Describes where goods are located, using five identifying strings plus nested customs
    /// office, GNSS, economic operator, address, postcode address and contact person values. It is
    /// stored once per ConsignmentType20.
    /// </summary>
    internal struct LocationOfGoodsType05 : IStructEmpty
    {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public CustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public EconomicOperatorType03 EconomicOperator;
        public AddressType Address;
        public PostcodeAddressType02 PostcodeAddress;
        public ContactPersonType ContactPerson;

        public LocationOfGoodsType05(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE, CustomsOfficeType customsOffice, GNSSType gNSS, EconomicOperatorType03 economicOperator, AddressType address, PostcodeAddressType02 postcodeAddress, ContactPersonType contactPerson)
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
            // Ten tests joined with &&: the five strings, then the customs office, GNSS, economic
            // operator, address and postcode address. Evaluation stops at the first test that
            // finds data, so the nested IsEmpty calls after that point are not made.
            return string.IsNullOrWhiteSpace(TypeOfLocation) && string.IsNullOrWhiteSpace(QualifierOfIdentification) && string.IsNullOrWhiteSpace(AuthorisationNumber) && string.IsNullOrWhiteSpace(AdditionalIdentifier) && string.IsNullOrWhiteSpace(UN_LOCODE) && CustomsOffice.IsEmpty() && GNSS.IsEmpty() && EconomicOperator.IsEmpty() && Address.IsEmpty() && PostcodeAddress.IsEmpty();
        }
    }
    /// <summary>
    /// Type and reference number pair used at consignment, house consignment and consignment item
    /// level. IsEmpty needs both strings blank.
    /// </summary>
    internal struct TransportDocumentType03_04_05 : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;
        public TransportDocumentType03_04_05(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }
    /// <summary>
    /// Loading place given as a code, a country and a location. PlaceOfUnloadingType01 has the same
    /// layout but is a separate type, so the two cannot be swapped in ConsignmentType20 without the
    /// compiler rejecting it.
    /// </summary>
    internal struct PlaceOfLoadingType03 : IStructEmpty
    {
        public string UNLocode;
        public string Country;
        public string Location;
        public PlaceOfLoadingType03(string uNLocode, string country, string location)
        {
            UNLocode = uNLocode;
            Country = country;
            Location = location;
        }
        public bool IsEmpty()
        {
            // All three strings must be blank. The order of the tests does not affect the result,
            // only how soon a filled field ends the evaluation.
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(UNLocode);
        }
    }
    internal struct PlaceOfUnloadingType01 : IStructEmpty
    {
        public string UNLocode;
        public string Country;
        public string Location;
        public PlaceOfUnloadingType01(string uNLocode, string country, string location)
        {
            UNLocode = uNLocode;
            Country = country;
            Location = location;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(UNLocode);
        }
    }
    /// <summary>
    /// One active border transport means. ConsignmentType20 holds these as an array, so a
    /// consignment can list several.
    /// </summary>
    internal struct ActiveBorderTransportMeansType02 : IStructEmpty
    {
        public string CustomsOfficeAtBorderReferenceNumber;
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public string ConveyanceReferenceNumber;
        public ActiveBorderTransportMeansType02(string customsOfficeAtBorderReferenceNumber, string typeOfIdentification, string identificationNumber, string nationality, string conveyanceReferenceNumber)
        {
            CustomsOfficeAtBorderReferenceNumber = customsOfficeAtBorderReferenceNumber;
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
            ConveyanceReferenceNumber = conveyanceReferenceNumber;
        }

        public bool IsEmpty()
        {
            // All five strings must be blank. IdentificationNumber is tested last, but it still
            // has to be blank for a true result.
            return string.IsNullOrWhiteSpace(CustomsOfficeAtBorderReferenceNumber) && string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(Nationality) && string.IsNullOrWhiteSpace(ConveyanceReferenceNumber) && string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }
    /// <summary>
    /// Identification type, number and nationality of a departure transport means. It is used as an
    /// array element in HouseConsignmentType05, HouseConsignmentType10 and ConsignmentType20.
    /// </summary>
    internal struct DepartureTransportMeansType03_04_05 : IStructEmpty
    {
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public DepartureTransportMeansType03_04_05(string typeOfIdentification, string identificationNumber, string nationality)
        {
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Nationality);
        }
    }
    internal struct PreviousDocumentType09_10 : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;
        public string ComplementOfInformation;
        public PreviousDocumentType09_10(string type, string referenceNumber, string complementOfInformation)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
            ComplementOfInformation = complementOfInformation;
        }
        public bool IsEmpty()
        {
            // Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a field holding only spaces
            // counts as present here. For example, Type set to a single space makes the result
            // false even when the other two fields are null.
            return string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrEmpty(ComplementOfInformation);
        }
    }
    /// <summary>
    /// Previous document with package, quantity and item details. It has no IsEmpty, and it is used
    /// as an array element in ConsignmentItemType09.
    /// </summary>
    internal struct PreviousDocumentType08
    {
        public string Type;
        public string ReferenceNumber;
        public string TypeOfPackages;
        public string MeasurementUnitAndQualifier;
        public int NumberOfPackages;
        public int GoodsItemNumber;
        public decimal Quantity;
        public string ComplementOfInformation;
        /// <summary>
        /// Parameter order differs from field order: goodsItemNumber comes third, and
        /// typeOfPackages, numberOfPackages, measurementUnitAndQualifier, quantity and
        /// complementOfInformation follow it. Positional callers must follow this order. Adjacent
        /// string parameters can be swapped without a compile error.
        /// </summary>
        public PreviousDocumentType08(string type, string referenceNumber, int goodsItemNumber, string typeOfPackages, int numberOfPackages, string measurementUnitAndQualifier, decimal quantity, string complementOfInformation)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
            TypeOfPackages = typeOfPackages;
            NumberOfPackages = numberOfPackages;
            MeasurementUnitAndQualifier = measurementUnitAndQualifier;
            Quantity = quantity;
            GoodsItemNumber = goodsItemNumber;
            ComplementOfInformation = complementOfInformation;
        }
    }

    /// <summary>
    /// Type and reference pair used as the element type of
    /// GOOITEGDSType.ProducedDocumentCertificates. IsEmpty requires both strings to be blank.
    /// </summary>
    internal struct PRODOCDC2Type : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;
        public PRODOCDC2Type(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }
    /// <summary>
    /// Supporting document with a complement of information, used by HouseConsignmentType05 and
    /// ConsignmentItemType05. SupportingDocumentType05 adds a line item number and has no IsEmpty.
    /// </summary>
    internal struct SupportingDocumentType03 : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;
        public string ComplementOfInformation;
        public SupportingDocumentType03(string type, string referenceNumber, string complementOfInformation)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
            ComplementOfInformation = complementOfInformation;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber) && string.IsNullOrWhiteSpace(ComplementOfInformation);
        }
    }
    /// <summary>
    /// Supporting document carrying an int line item number. Without IsEmpty, the default line
    /// number 0 cannot be told apart from a supplied 0 by this struct itself.
    /// </summary>
    internal struct SupportingDocumentType05
    {
        public string Type;
        public string ReferenceNumber;
        public int DocumentLineItemNumber;
        public string ComplementOfInformation;
        public SupportingDocumentType05(string type, string referenceNumber, int documentLineItemNumber, string complementOfInformation)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
            DocumentLineItemNumber = documentLineItemNumber;
            ComplementOfInformation = complementOfInformation;
        }
    }
    /// <summary>
    /// Holds a method of payment. It is stored as a single value, not an array, in
    /// ConsignmentItemType09, HouseConsignmentType10 and ConsignmentType20.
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
    /// Container number, seal count, seals and goods references. NumberOfSeals is supplied
    /// separately from the Seal array, and the constructor does not compare it with Seal.Length.
    /// </summary>
    internal struct TransportEquipmentType01_03_06 : IStructEmpty
    {
        public string ContainerIdentificationNumber;
        public int NumberOfSeals;
        public SEAID529Type[] Seal;
        public GoodsReferenceType01_02_04[] GoodsReference;
        public TransportEquipmentType01_03_06(string containerIdentificationNumber, int numberOfSeals, SEAID529Type[] seal, GoodsReferenceType01_02_04[] goodsReference)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            NumberOfSeals = numberOfSeals;
            Seal = seal;
            GoodsReference = goodsReference;
        }
        public bool IsEmpty()
        {
            // Precondition: when ContainerIdentificationNumber is blank and NumberOfSeals is 0,
            // Seal and GoodsReference must be non-null, because their Length is then read. A
            // filled container number or a nonzero seal count ends the check before the arrays are
            // touched.
            return string.IsNullOrWhiteSpace(ContainerIdentificationNumber) && NumberOfSeals == 0 && Seal.Length==0 && GoodsReference.Length == 0;
        }
    }
    /// <summary>
    /// Flat header holding an LRN, transport details, counts, a double gross mass and a declaration
    /// place and time. Nothing is nested and there is no IsEmpty.
    /// </summary>
    internal struct HEAHEA315Type
    {
        public string LRN;
        public string TransportModeAtTheBorder;
        public string MeansOfTransportCrossingBorderIdentity;
        public string MeansOfTransportCrossingBorderNationality;
        public int NumberOfGoodsItems;
        public int NumberOfPackages;
        public double GrossMass;
        public string DeclarationPlace;
        public string SpecificCircumstanceIndicator;
        public string MethodOfPayment;
        public string ReferenceNumberUCR;
        public string ConveyanceReferenceNumber;
        public string PlaceOfLoading;
        public string PlaceOfUnloading;
        public DateTime DeclarationDateTime;

        /// <summary>
        /// Fifteen positional parameters, many of them adjacent strings. Swapping two string
        /// arguments compiles without error, so callers should match this order exactly or use
        /// named arguments.
        /// </summary>
        public HEAHEA315Type(string lRN, string transportModeAtTheBorder, string meansOfTransportCrossingBorderIdentity, string meansOfTransportCrossingBorderNationality, int numberOfGoodsItems, int numberOfPackages, double grossMass, string declarationPlace, string specificCircumstanceIndicator, string methodOfPayment, string referenceNumberUCR, string conveyanceReferenceNumber, string placeOfLoading, string placeOfUnloading, DateTime declarationDateTime)
        {
            LRN = lRN;
            TransportModeAtTheBorder = transportModeAtTheBorder;
            MeansOfTransportCrossingBorderIdentity = meansOfTransportCrossingBorderIdentity;
            MeansOfTransportCrossingBorderNationality = meansOfTransportCrossingBorderNationality;
            NumberOfGoodsItems = numberOfGoodsItems;
            NumberOfPackages = numberOfPackages;
            GrossMass = grossMass;
            DeclarationPlace = declarationPlace;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            MethodOfPayment = methodOfPayment;
            ReferenceNumberUCR = referenceNumberUCR;
            ConveyanceReferenceNumber = conveyanceReferenceNumber;
            PlaceOfLoading = placeOfLoading;
            PlaceOfUnloading = placeOfUnloading;
            DeclarationDateTime = declarationDateTime;
        }
    }
    /// <summary>
    /// Has the same fields as HEAHEA315Type except that MRN replaces LRN and the amendment place
    /// and time replace the declaration place and time. The two headers are not interchangeable
    /// types.
    /// </summary>
    internal struct HEAHEA313Type
    {
        public string MRN;
        public string TransportModeAtTheBorder;
        public string MeansOfTransportCrossingBorderIdentity;
        public string MeansOfTransportCrossingBorderNationality;
        public int NumberOfGoodsItems;
        public int NumberOfPackages;
        public double GrossMass;
        public string AmendmentPlace;
        public string SpecificCircumstanceIndicator;
        public string MethodOfPayment;
        public string ReferenceNumberUCR;
        public string ConveyanceReferenceNumber;
        public string PlaceOfLoading;
        public string PlaceOfUnloading;
        public DateTime AmendmentDateTime;

        public HEAHEA313Type(string MRN, string transportModeAtTheBorder, string meansOfTransportCrossingBorderIdentity, string meansOfTransportCrossingBorderNationality, int numberOfGoodsItems, int numberOfPackages, double grossMass, string amendmentPlace, string specificCircumstanceIndicator, string methodOfPayment, string referenceNumberUCR, string conveyanceReferenceNumber, string placeOfLoading, string placeOfUnloading, DateTime amendmentDateTime)
        {
            // The parameter MRN shadows the field of the same name, so this. is required. Without
            // it the parameter would be assigned to itself and the field would stay null.
            this.MRN = MRN;
            TransportModeAtTheBorder = transportModeAtTheBorder;
            MeansOfTransportCrossingBorderIdentity = meansOfTransportCrossingBorderIdentity;
            MeansOfTransportCrossingBorderNationality = meansOfTransportCrossingBorderNationality;
            NumberOfGoodsItems = numberOfGoodsItems;
            NumberOfPackages = numberOfPackages;
            GrossMass = grossMass;
            AmendmentPlace = amendmentPlace;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            MethodOfPayment = methodOfPayment;
            ReferenceNumberUCR = referenceNumberUCR;
            ConveyanceReferenceNumber = conveyanceReferenceNumber;
            PlaceOfLoading = placeOfLoading;
            PlaceOfUnloading = placeOfUnloading;
            AmendmentDateTime = amendmentDateTime;
        }
    }
    /// <summary>
    /// Goods item with scalar details plus consignor, consignee and notify party entities, a
    /// single-string commodity code, and arrays of certificates, special mentions, containers and
    /// packaging. There is no IsEmpty, and the arrays are kept as the caller's references.
    /// </summary>
    internal struct GOOITEGDSType
    {
        public int GoodsItemNumber;
        public string DescriptionOfGoods;
        public double GrossMass;
        public string MethodOfPayment;
        public string ReferenceNumberUCR;
        public string UNNumber;
        public string PlaceOfLoading;
        public string PlaceOfUnloading;
        public PRODOCDC2Type[] ProducedDocumentCertificates;
        public SPEMENMT2Type[] SpecialMentions;
        public EntityType Consignor;
        public COMCODGODITMType CommodityCode;
        public EntityType Consignee;
        public CONNR2Type[] Containers;
        public string MeansOfTransportAtBorderIdentity;
        public PACGS2Type[] Packaging;
        public EntityType NotifyParty;

        public GOOITEGDSType(int goodsItemNumber, string descriptionOfGoods, double grossMass, string methodOfPayment, string referenceNumberUCR, string uNNumber, string placeOfLoading, string placeOfUnloading, PRODOCDC2Type[] producedDocumentCertificates, SPEMENMT2Type[] specialMentions, EntityType consignor, COMCODGODITMType commodityCode, EntityType consignee, CONNR2Type[] containers, string meansOfTransportAtBorderIdentity, PACGS2Type[] packaging, EntityType notifyParty)
        {
            GoodsItemNumber = goodsItemNumber;
            DescriptionOfGoods = descriptionOfGoods;
            GrossMass = grossMass;
            MethodOfPayment = methodOfPayment;
            ReferenceNumberUCR = referenceNumberUCR;
            UNNumber = uNNumber;
            PlaceOfLoading = placeOfLoading;
            PlaceOfUnloading = placeOfUnloading;
            ProducedDocumentCertificates = producedDocumentCertificates;
            SpecialMentions = specialMentions;
            Consignor = consignor;
            CommodityCode = commodityCode;
            Consignee = consignee;
            Containers = containers;
            MeansOfTransportAtBorderIdentity = meansOfTransportAtBorderIdentity;
            Packaging = packaging;
            NotifyParty = notifyParty;
        }
    }
    /// <summary>
    /// Item level of ConsignmentType20 through HouseConsignmentType10. GoodsItemNumber and
    /// DeclarationGoodsItemNumber are two separate ints that the constructor stores without
    /// relating them to each other.
    /// </summary>
    internal struct ConsignmentItemType09
    {
        public int GoodsItemNumber;
        public int DeclarationGoodsItemNumber;
        public string DeclarationType;
        public string CountryOfDispatch;
        public string CountryOfDestination;
        public string ReferenceNumberUCR;
        public EntityType Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public CommodityType06 Commodity;
        public PackagingType03_04_07[] Packaging;
        public PreviousDocumentType08[] PreviousDocument;
        public SupportingDocumentType05[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public AdditionalInformationType03[] AdditionalInformation;
        public TransportChargesType TransportCharges;

        /// <summary>
        /// Every array argument is stored by reference. Because copying the struct copies only that
        /// reference, later changes to an array's elements show through every copy of the item.
        /// </summary>
        public ConsignmentItemType09(int goodsItemNumber, int declarationGoodsItemNumber, string declarationType, string countryOfDispatch, string countryOfDestination, string referenceNumberUCR, EntityType consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor, CommodityType06 commodity, PackagingType03_04_07[] packaging, PreviousDocumentType08[] previousDocument, SupportingDocumentType05[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges)
        {
            GoodsItemNumber = goodsItemNumber;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            DeclarationType = declarationType;
            CountryOfDispatch = countryOfDispatch;
            CountryOfDestination = countryOfDestination;
            ReferenceNumberUCR = referenceNumberUCR;
            Consignee = consignee;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            Commodity = commodity;
            Packaging = packaging;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            TransportCharges = transportCharges;
        }
    }
    /// <summary>
    /// House consignment holding a decimal gross mass and ConsignmentItemType05 items. It is a
    /// separate branch from HouseConsignmentType10, which carries ConsignmentItemType09 items and
    /// more party detail.
    /// </summary>
    internal struct HouseConsignmentType05
    {
        public int HouseConsignmentNumber;
        public decimal GrossMass;
        public DepartureTransportMeansType03_04_05[] DepartureTransportMeans;
        public SupportingDocumentType03[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public ConsignmentItemType05[] ConsignmentItem;

        public HouseConsignmentType05(int houseConsignmentNumber, decimal grossMass, DepartureTransportMeansType03_04_05[] departureTransportMeans, SupportingDocumentType03[] supportingDocument, TransportDocumentType03_04_05 [] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, ConsignmentItemType05[] consignmentItem)
        {
            HouseConsignmentNumber = houseConsignmentNumber;
            GrossMass = grossMass;
            DepartureTransportMeans = departureTransportMeans;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            ConsignmentItem = consignmentItem;
        }
    }

    /// <summary>
    /// Lighter item type with a CommodityType02, packaging, supporting, transport and additional
    /// reference arrays. It has no party, country or previous document fields.
    /// </summary>
    internal struct ConsignmentItemType05
    {
        public int GoodsItemNumber;
        public int DeclarationGoodsItemNumber;
        public CommodityType02 Commodity;
        public PackagingType03_04_07[] Packaging;
        public SupportingDocumentType03[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public ConsignmentItemType05(int goodsItemNumber, int declarationGoodsItemNumber, CommodityType02 commodity, PackagingType03_04_07[] packaging, SupportingDocumentType03[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference)
        {
            GoodsItemNumber = goodsItemNumber;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            Commodity = commodity;
            Packaging = packaging;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
        }
    }

    /// <summary>
    /// House consignment nested in ConsignmentType20.HouseConsignment. It carries its own
    /// consignor, consignee, documents and charges alongside ConsignmentItemType09 items, and the
    /// decimal GrossMass is stored as given without being summed from the items.
    /// </summary>
    internal struct HouseConsignmentType10
    {
        public int HouseConsignmentNumber;
        public string CountryOfDispatch;
        public decimal GrossMass;
        public string ReferenceNumberUCR;
        public EntityType Consignor;
        public EntityType Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public DepartureTransportMeansType03_04_05[] DepartureTransportMeans;
        public PreviousDocumentType09_10[] PreviousDocument;
        public SupportingDocumentType05[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public AdditionalInformationType03[] AdditionalInformation;
        public TransportChargesType TransportCharges;
        public ConsignmentItemType09[] ConsignmentItem;

        public HouseConsignmentType10(int houseConsignmentNumber, string countryOfDispatch, decimal grossMass, string referenceNumberUCR, EntityType consignor, EntityType consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor, DepartureTransportMeansType03_04_05[] departureTransportMeans, PreviousDocumentType09_10[] previousDocument, SupportingDocumentType05[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges, ConsignmentItemType09[] consignmentItem)
        {
            HouseConsignmentNumber = houseConsignmentNumber;
            CountryOfDispatch = countryOfDispatch;
            GrossMass = grossMass
;
            ReferenceNumberUCR = referenceNumberUCR;
            Consignor = consignor;
            Consignee = consignee;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            DepartureTransportMeans = departureTransportMeans;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            TransportCharges = transportCharges;
            ConsignmentItem = consignmentItem;

        }
    }
    /// <summary>
    /// Top of the nesting in this file: one consignment with routing, transport, location, document
    /// and charge data, plus an array of HouseConsignmentType10. ContainerIndicator is supplied by
    /// the caller and is not derived from TransportEquipment.
    /// </summary>
    internal struct ConsignmentType20
    {
        public string CountryOfDispatch;
        public string CountryOfDestination;
        public bool ContainerIndicator;
        public string InlandModeOfTransport;
        public string ModeOfTransportAtTheBorder;
        public decimal GrossMass;
        public string ReferenceNumberUCR;
        public CarrierType04 Carrier;
        public EntityType Consignor;
        public EntityType Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public TransportEquipmentType01_03_06[] TransportEquipment;
        public LocationOfGoodsType05 LocationOfGoods;
        public DepartureTransportMeansType03_04_05[] DepartureTransportMeans;
        public ITIType[] CountryOfRoutingOfConsignment;
        public ActiveBorderTransportMeansType02[] ActiveBorderTransportMeans;
        public PlaceOfLoadingType03 PlaceOfLoading;
        public PlaceOfUnloadingType01 PlaceOfUnloading;
        public PreviousDocumentType09_10[] PreviousDocument;
        public SupportingDocumentType05[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public AdditionalInformationType03[] AdditionalInformation;
        public TransportChargesType TransportCharges;
        public HouseConsignmentType10[] HouseConsignment;

        /// <summary>
        /// Twenty-five parameters in the same order as the fields. countryOfDispatch and
        /// countryOfDestination, like inlandModeOfTransport and modeOfTransportAtTheBorder, are
        /// adjacent strings, so swapping either pair compiles silently.
        /// </summary>
        public ConsignmentType20(string countryOfDispatch, string countryOfDestination, bool containerIndicator, string inlandModeOfTransport, string modeOfTransportAtTheBorder, decimal grossMass, string referenceNumberUCR, CarrierType04 carrier, EntityType consignor, EntityType consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor, TransportEquipmentType01_03_06[] transportEquipment, LocationOfGoodsType05 locationOfGoods, DepartureTransportMeansType03_04_05[] departureTransportMeans, ITIType[] countryOfRoutingOfConsignment, ActiveBorderTransportMeansType02[] activeBorderTransportMeans, PlaceOfLoadingType03 placeOfLoading, PlaceOfUnloadingType01 placeOfUnloading, PreviousDocumentType09_10[] previousDocument, SupportingDocumentType05[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges, HouseConsignmentType10[] houseConsignment)
        {
            CountryOfDispatch = countryOfDispatch;
            CountryOfDestination = countryOfDestination;
            ContainerIndicator = containerIndicator;
            InlandModeOfTransport = inlandModeOfTransport;
            ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            GrossMass = grossMass;
            ReferenceNumberUCR = referenceNumberUCR;
            Carrier = carrier;
            Consignor = consignor;
            Consignee = consignee;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            TransportEquipment = transportEquipment;
            LocationOfGoods = locationOfGoods;
            DepartureTransportMeans = departureTransportMeans;
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            ActiveBorderTransportMeans = activeBorderTransportMeans;
            PlaceOfLoading = placeOfLoading;
            PlaceOfUnloading = placeOfUnloading;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            TransportCharges = transportCharges;
            HouseConsignment = houseConsignment;
        }
    }
}
