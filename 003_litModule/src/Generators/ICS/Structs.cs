/*
 * Holds plain value-type records for ICS message data: parties, addresses, destinations, requested
 * documents, technical headers, operations and commodity codes. Each struct has public mutable
 * fields filled by a constructor. Each implements IStructEmpty through IsEmpty, which is true only
 * when the fields it checks are all null, empty or whitespace, so callers can tell an unset value
 * from a filled one. Some structs nest others: RequestedDocumentsType holds DocumentsImageType,
 * OwnerOfTheGoodsType holds an address, and ICSTechnicalHeaderType holds ICSOperationType. Their
 * IsEmpty results depend on the nested IsEmpty where it is called.
 */
using System;

namespace lit.Module.Generators.ICS
{
    #region General Structs

    /// <summary>
    /// A generic key and value pair, used here as the element type of
    /// RequestedDocumentsType.AdditionalData.
    /// </summary>
    struct KeyValuePairType : IStructEmpty
    {
        public KeyValuePairType(string Key, string Value)
        {
            // The parameters share the field names, so the this. qualifier is what makes these
            // lines assign the fields. Without it the parameters would assign themselves, and the
            // struct's fields would stay unassigned, which a struct constructor does not allow.
            this.Key = Key;
            this.Value = Value;
        }

        public string Key;
        public string Value;

        /// <summary>
        /// Empty only when both parts are blank. For example, ("", " ") is empty, while ("k", null)
        /// is not.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Key) &&
                    string.IsNullOrWhiteSpace(Value);
        }

    }

    #endregion

    #region IETS

    /// <summary>
    /// A warehouse reference made of a type and an identifier. It is empty only when both are
    /// blank.
    /// </summary>
    struct WareHouseType : IStructEmpty
    {
        public WareHouseType(string type, string identifier)
        {
            Type = type;
            Identifier = identifier;
        }

        public string Type;
        public string Identifier;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) &&
                    string.IsNullOrWhiteSpace(Identifier);
        }
    }

    /// <summary>
    /// A full address with two street lines, a number, a PO box, a subdivision, a postcode, a city
    /// and a country. IsEmpty checks all eight fields, so setting any one of them makes the address
    /// non-empty.
    /// </summary>
    struct IETSAddressType : IStructEmpty
    {
        public IETSAddressType(string streetNameLine1, string streetNameLine2, string number, string poBox, string subDivision, string postcode, string city, string country)
        {
            StreetNameLine1 = streetNameLine1;
            StreetNameLine2 = streetNameLine2;
            Number = number;
            PoBox = poBox;
            SubDivision = subDivision;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public string StreetNameLine1;
        public string StreetNameLine2;
        public string Number;
        public string PoBox;
        public string SubDivision;
        public string Postcode;
        public string City;
        public string Country;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetNameLine1) && 
                   string.IsNullOrWhiteSpace(StreetNameLine2) && 
                   string.IsNullOrWhiteSpace(Number) && 
                   string.IsNullOrWhiteSpace(PoBox) &&
                   string.IsNullOrWhiteSpace(Postcode) &&
                   string.IsNullOrWhiteSpace(City) &&
                   string.IsNullOrWhiteSpace(SubDivision) &&
                   string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Has the same fields and the same IsEmpty rule as IETSAddressType, but it is a distinct type,
    /// so values of one cannot be assigned to the other without copying each field.
    /// </summary>
    struct IETS13AddressType : IStructEmpty
    {
        public IETS13AddressType(string streetNameLine1, string streetNameLine2, string number, string poBox, string subDivision, string postcode, string city, string country)
        {
            StreetNameLine1 = streetNameLine1;
            StreetNameLine2 = streetNameLine2;
            Number = number;
            PoBox = poBox;
            SubDivision = subDivision;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public string StreetNameLine1;
        public string StreetNameLine2;
        public string Number;
        public string PoBox;
        public string SubDivision;
        public string Postcode;
        public string City;
        public string Country;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetNameLine1) &&
                   string.IsNullOrWhiteSpace(StreetNameLine2) &&
                   string.IsNullOrWhiteSpace(Number) &&
                   string.IsNullOrWhiteSpace(PoBox) &&
                   string.IsNullOrWhiteSpace(Postcode) &&
                   string.IsNullOrWhiteSpace(City) &&
                   string.IsNullOrWhiteSpace(SubDivision) &&
                   string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// A short address form with street and number in one field. The same shape appears again as
    /// OwnerOfTheGoodsAddressType, but the two are separate types.
    /// </summary>
    struct IETSLocationOfGoodsAddressType : IStructEmpty
    {
        public IETSLocationOfGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) &&
                   string.IsNullOrWhiteSpace(Postcode) &&
                   string.IsNullOrWhiteSpace(City) &&
                   string.IsNullOrWhiteSpace(Country);
        }
    }

    #endregion

    #region Seed

    /// <summary>
    /// Country, region and CCQualifier of a destination. The struct is empty only when all three
    /// are blank.
    /// </summary>
    struct DestinationType : IStructEmpty
    {
        public DestinationType(string countryOfDestination, string regionOfDestination, string cCQualifier)
        {
            CountryOfDestination = countryOfDestination;
            RegionOfDestination = regionOfDestination;
            CCQualifier = cCQualifier;
        }

        public string CountryOfDestination;
        public string RegionOfDestination;
        public string CCQualifier;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDestination) &&
                    string.IsNullOrWhiteSpace(RegionOfDestination) &&
                    string.IsNullOrWhiteSpace(CCQualifier);
        }
    }

    /// <summary>
    /// A requested document: its descriptive strings, an optional image and extra key/value data.
    /// </summary>
    struct RequestedDocumentsType : IStructEmpty
    {
        public RequestedDocumentsType(string type, string name, string description, string cCQualifier, DocumentsImageType documentsImage, KeyValuePairType[] additionalData)
        {
            Type = type;
            Name = name;
            Description = description;
            CCQualifier = cCQualifier;
            DocumentsImage = documentsImage;
            AdditionalData = additionalData;
        }

        public string Type;
        public string Name;
        public string Description;
        public string CCQualifier;
        public DocumentsImageType DocumentsImage;
        /// <summary>
        /// The array is a reference, so copying this struct copies only the reference, and both
        /// copies share the same array elements.
        /// </summary>
        public KeyValuePairType[] AdditionalData;

        /// <summary>
        /// Name and AdditionalData are not checked here. A value with only a Name, or only
        /// AdditionalData, still reports empty, provided Type, Description, CCQualifier and the
        /// image are blank.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) &&
                   string.IsNullOrWhiteSpace(Description) &&
                   string.IsNullOrWhiteSpace(CCQualifier) &&
                   DocumentsImage.IsEmpty();
        }
    }

    /// <summary>
    /// A file type plus raw bytes, with a seq number for ordering parts.
    /// </summary>
    struct DocumentsImageType : IStructEmpty
    {
        /// <summary>
        /// if no Seq defined, it defaults to 1
        /// </summary>
        public DocumentsImageType(string fileType, byte[] documentImage)
        {
            FileType = fileType;
            DocumentImage = documentImage;
            seq = 1;
        }

        /// <summary>
        /// Use this if it is a multicomponent document and need to be chained to the others in respect to seq
        /// </summary>
        public DocumentsImageType(int seq, string fileType, byte[] documentImage)
        {
            this.seq = seq;
            FileType = fileType;
            DocumentImage = documentImage;
        }

        /// <summary>
        /// default(DocumentsImageType) and new DocumentsImageType() leave seq at 0, not 1. Only the
        /// two-argument constructor sets 1.
        /// </summary>
        public int seq;
        public string FileType;
        /// <summary>
        /// A reference to the byte array, so the struct and any copies of it share the caller's
        /// array.
        /// </summary>
        public byte[] DocumentImage;

        public bool IsEmpty()
        {
            // FileType is tested with IsNullOrEmpty, not IsNullOrWhiteSpace, so a FileType of " "
            // with no image counts as non-empty. The image counts as absent when it is null or has
            // zero length. seq is ignored here.
            return string.IsNullOrEmpty(FileType) && (DocumentImage == null || DocumentImage.Length==0);
        }
    }

    /// <summary>
    /// A technical header without an operation section. Because it is public, its field types,
    /// including ICSMessageType, must be at least as accessible.
    /// </summary>
    public struct IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType : IStructEmpty
    {
        public IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType(string messageSender, string messageRecipient, DateTime dateAndTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, ICSMessageType messageType)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateAndTimeOfPreparation = dateAndTimeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
        }

        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateAndTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public ICSMessageType MessageType;

        /// <summary>
        /// DateAndTimeOfPreparation and MessageType are not checked. Priority must hold a
        /// whitespace character such as ' ' for the header to count as empty. The default '\0' is
        /// not whitespace, so default(...).IsEmpty() returns false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) &&
                   string.IsNullOrWhiteSpace(MessageRecipient) &&
                   string.IsNullOrWhiteSpace(MessageIdentification) && 
                   string.IsNullOrWhiteSpace(CorrelationIdentifier) && 
                   char.IsWhiteSpace(Priority) &&
                   !TestIndicator;
        }

    }
      /// <summary>
      /// Has the same header fields as the type above, plus an ICSOperationType section.
      /// </summary>
      public struct ICSTechnicalHeaderType : IStructEmpty
    {
        public ICSTechnicalHeaderType(string messageSender, string messageRecipient, DateTime dateTimeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, ICSMessageType messageType, ICSOperationType operation)
        {
            MessageSender = messageSender;
            MessageRecipient = messageRecipient;
            DateTimeOfPreparation = dateTimeOfPreparation;
            Priority = priority;
            TestIndicator = testIndicator;
            MessageIdentification = messageIdentification;
            CorrelationIdentifier = correlationIdentifier;
            MessageType = messageType;
            Operation = operation;
        }

        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public ICSMessageType MessageType;
        /// <summary>
        /// Because this field is public in a public struct, ICSOperationType must itself be public.
        /// Otherwise the code would fail to compile with an inconsistent-accessibility error.
        /// </summary>
        public ICSOperationType Operation;

        /// <summary>
        /// Unlike the header above, this also requires DateTimeOfPreparation to equal
        /// DateTime.MinValue. It ignores MessageType and Operation, so an operation with an MRN
        /// does not make the header non-empty. The same Priority rule applies: '\0' is not
        /// whitespace, so a default-constructed header reports false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MessageSender) &&
                   string.IsNullOrWhiteSpace(MessageRecipient) &&
                   string.IsNullOrWhiteSpace(MessageIdentification) && 
                   string.IsNullOrWhiteSpace(CorrelationIdentifier) && 
                   DateTimeOfPreparation== DateTime.MinValue && 
                   char.IsWhiteSpace(Priority) &&
                   !TestIndicator;
        }
    }

    /// <summary>
    /// Holds a context string, LRN, MRN and a count of available documents.
    /// </summary>
    public struct ICSOperationType : IStructEmpty
    {
        public ICSOperationType(string context, string lRN, string mRN, int documentsAvailable)
        {
            this.Context      = context;
            this.LRN          = lRN;
            this.MRN          = mRN;
            this.DocumentsAvailable = documentsAvailable;
        }

        public string Context;
        public string LRN;
        public string MRN;
        public int DocumentsAvailable;

        /// <summary>
        /// All three strings must be blank and DocumentsAvailable must be exactly 0. For example,
        /// ("", null, "  ", 0) is empty, while ("", null, "  ", 2) is not. A negative count also
        /// makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Context)         &&
                   string.IsNullOrWhiteSpace(LRN)             &&
                   string.IsNullOrWhiteSpace(MRN)             && 
                   DocumentsAvailable==0;
        }
    }

    #endregion

    #region ENS

    /// <summary>
    /// The parameter HSSubheadingCode fills HarmonizedSystemSubheadingCode, and CNCode fills
    /// CombinedNomenclatureCode. The two arrays are stored as references without copying.
    /// </summary>
    struct CommodityCodeType04 : IStructEmpty
    {
        public CommodityCodeType04(string HSSubheadingCode, string CNCode, string[] TARICAdditionalCode, string[] NationalAdditionalCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            this.TARICAdditionalCode = TARICAdditionalCode;
            this.NationalAdditionalCode = NationalAdditionalCode;
        }

        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public string[] TARICAdditionalCode;
        public string[] NationalAdditionalCode;

        /// <summary>
        /// Only the two code strings are checked. A value that has only TARIC or national
        /// additional codes still reports empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }

    /// <summary>
    /// An owner identified by number and name, together with its address.
    /// </summary>
    struct OwnerOfTheGoodsType : IStructEmpty
    {
        public OwnerOfTheGoodsType(string identificationNumber, string name, OwnerOfTheGoodsAddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        public string IdentificationNumber;
        public string Name;
        public OwnerOfTheGoodsAddressType Address;

        /// <summary>
        /// Address is a struct, so it is never null. Its default value has all fields null and
        /// reports empty, so default(OwnerOfTheGoodsType) is empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }

    /// <summary>
    /// A four-field address for the owner. It is empty only when street, postcode, city and country
    /// are all blank.
    /// </summary>
    struct OwnerOfTheGoodsAddressType : IStructEmpty
    {
        public OwnerOfTheGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) &&
                   string.IsNullOrWhiteSpace(Postcode) &&
                   string.IsNullOrWhiteSpace(City) &&
                   string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Wraps a single MRN string and is empty when that string is blank.
    /// </summary>
    struct DischargeOfTheProcedureType : IStructEmpty
    {
        public DischargeOfTheProcedureType(string MRN)
        {
            this.MRN = MRN;
        }

        public string MRN;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MRN);
        }
    }

    /// <summary>
    /// Seven free-text or code fields. The struct is empty only when every one of them is blank.
    /// </summary>
    struct HeaderAdditionalInformationType : IStructEmpty
    {
        public HeaderAdditionalInformationType(string rateOfYield, string identificationOfGoodsCode, string identificationOfGoodsText, string economicConditionsCode, string economicConditionsText, string detailsOfThePlannedActivites, string additionalInformation)
        {
            RateOfYield = rateOfYield;
            IdentificationOfGoodsCode = identificationOfGoodsCode;
            IdentificationOfGoodsText = identificationOfGoodsText;
            EconomicConditionsCode = economicConditionsCode;
            EconomicConditionsText = economicConditionsText;
            DetailsOfThePlannedActivites = detailsOfThePlannedActivites;
            AdditionalInformation = additionalInformation;
        }

        public string RateOfYield;
        public string IdentificationOfGoodsCode;
        public string IdentificationOfGoodsText;
        public string EconomicConditionsCode;
        public string EconomicConditionsText;
        public string DetailsOfThePlannedActivites;
        public string AdditionalInformation;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(RateOfYield) &&
                   string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) &&
                   string.IsNullOrWhiteSpace(IdentificationOfGoodsText) &&
                   string.IsNullOrWhiteSpace(EconomicConditionsCode) &&
                   string.IsNullOrWhiteSpace(EconomicConditionsText) &&
                   string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites) &&
                   string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }

    /// <summary>
    /// Wraps a single country string and is empty when it is blank.
    /// </summary>
    struct CountryOfDispatchType : IStructEmpty
    {
        public CountryOfDispatchType(string countryOfDispatch)
        {
            CountryOfDispatch = countryOfDispatch;
        }

        public string CountryOfDispatch;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDispatch);
        }
    }

    /// <summary>
    /// A country code with a sequence number. The number is exposed through the Seq property, which
    /// reads and writes the private _seq field.
    /// </summary>
    struct ITIType : IStructEmpty, IStructSeq
    {
        private int _seq;
        public string CountryCode;
        public int Seq { get => _seq; set => _seq = value; }

        /// <summary>
        /// Chaining to this() zero-initialises _seq and CountryCode first. This lets the body call
        /// the Seq setter, a member access, before every field has been assigned directly.
        /// </summary>
        public ITIType(string countryCode, int seq) : this()
        {
            CountryCode = countryCode;
            Seq=seq;
        }

        /// <summary>
        /// Seq is ignored, so ("", 5) counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryCode);
        }
        
    }

    /// <summary>
    /// Country of origin and region of dispatch. The struct is empty only when both are blank.
    /// </summary>
    struct OriginType : IStructEmpty
    {
        public OriginType(string countryOfOrigin, string regionOfDispatch)
        {
            CountryOfOrigin = countryOfOrigin;
            RegionOfDispatch = regionOfDispatch;
        }

        public string CountryOfOrigin;
        public string RegionOfDispatch;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfOrigin) && string.IsNullOrWhiteSpace(RegionOfDispatch);
        }
    }

    /// <summary>
    /// Wraps a single TARIC additional code string.
    /// </summary>
    struct TARICAdditionalCodeType : IStructEmpty
    {
        public string TARICAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TARICAdditionalCode);
        }

        /// <summary>
        /// The parameter shadows the field, hence this. on the assignment. The chained this()
        /// zero-initialises the struct before that assignment.
        /// </summary>
        public TARICAdditionalCodeType(string TARICAdditionalCode) : this()
        {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }

    /// <summary>
    /// Wraps a single national additional code string. It is empty when that string is null, empty
    /// or whitespace.
    /// </summary>
    struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;

        public NationalAdditionalCodeType(string nationalAdditionalCode)
        {
            NationalAdditionalCode = nationalAdditionalCode;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(NationalAdditionalCode);
        }
    }
    #endregion
}
