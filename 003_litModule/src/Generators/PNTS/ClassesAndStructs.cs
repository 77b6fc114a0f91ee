/*
 * Plain value records used by the PNTS generators, covering addresses, message headers,
 * operations, authorisation details, parties, origin and places of loading and unloading. Every
 * struct here implements IStructEmpty, and its constructors only copy their arguments into public
 * fields without checking them. IsEmpty returns true only when each field it inspects is null,
 * empty or (in most records) whitespace-only, and any non-string field it inspects holds the
 * neutral value named in the check. Composite records call IsEmpty on their nested structs, so one
 * call on an outer record such as AuthorisationBasedOnDeclarationType also covers its nested
 * branch down to the owner's address.
 */
using System;
using lit.Module.Generators.NCTS;
using CommodityCodeType = lit.Module.Generators.ICS2.CommodityCodeType;

namespace lit.Module.Generators.PNTS
{
    #region Entities

    /// <summary>
    /// Postal address with two street lines, house number, PO box and subdivision. Every part is an
    /// optional string, and a default instance has every field null.
    /// </summary>
    internal struct IETS13AddressType : IStructEmpty
    {
        public string StreetNameLine1;
        public string StreetNameLine2;
        public string Number;
        public string PoBox;
        public string SubDivision;
        public string Postcode;
        public string City;
        public string Country;

        public IETS13AddressType(string streetNameLine1, string streetNameLine2, string number, string poBox,
            string subDivision, string postcode, string city, string country)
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

        /// <summary>
        /// Blank means null, empty or whitespace-only, so an address whose only content is Country
        /// = " " still reports empty, while City = "X" alone makes it non-empty. The checks run in
        /// a different order from the fields, which has no effect on the result.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(StreetNameLine1) &&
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
    /// Shorter address form with street and number in one string. Its emptiness rule matches
    /// OwnerOfTheGoodsAddressType field for field.
    /// </summary>
    internal struct IETSLocationOfGoodsAddressType : IStructEmpty
    {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public IETSLocationOfGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(StreetAndNumber) &&
                string.IsNullOrWhiteSpace(Postcode) &&
                string.IsNullOrWhiteSpace(City) &&
                string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Destination with a country, a region and a qualifier string, all three optional.
    /// </summary>
    internal struct DestinationType : IStructEmpty
    {
        public string CountryOfDestination;
        public string RegionOfDestination;
        public string CCQualifier;

        public DestinationType(string countryOfDestination, string regionOfDestination, string cCQualifier)
        {
            CountryOfDestination = countryOfDestination;
            RegionOfDestination = regionOfDestination;
            CCQualifier = cCQualifier;
        }

        /// <summary>
        /// Empty only when country, region and qualifier are all blank.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDestination) &&
                   string.IsNullOrWhiteSpace(RegionOfDestination) &&
                   string.IsNullOrWhiteSpace(CCQualifier);
        }
    }

    /// <summary>
    /// A requested document with descriptive strings, one embedded image record and an optional
    /// array of key/value pairs.
    /// </summary>
    internal struct RequestedDocumentsType : IStructEmpty
    {
        public string Type;
        public string Name;
        public string Description;
        public string CCQualifier;
        /// <summary>
        /// Being a struct, this field is never null. Its default value has a null file type and a
        /// null image, which DocumentsImageType.IsEmpty treats as empty.
        /// </summary>
        public DocumentsImageType DocumentsImage;
        public KeyValuePairType[] AdditionalData;

        public RequestedDocumentsType(string type, string name, string description, string cCQualifier,
            DocumentsImageType documentsImage, KeyValuePairType[] additionalData)
        {
            Type = type;
            Name = name;
            Description = description;
            CCQualifier = cCQualifier;
            DocumentsImage = documentsImage;
            AdditionalData = additionalData;
        }

        /// <summary>
        /// Checks Type, Description, CCQualifier and the nested image, so a document with only a
        /// non-blank Type is non-empty. Name and AdditionalData take no part in the result.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(Type) &&
                string.IsNullOrWhiteSpace(Description) &&
                string.IsNullOrWhiteSpace(CCQualifier) &&
                (DocumentsImage.IsEmpty());
        }
    }

    /// <summary>
    /// One document image held as raw bytes, together with its file type string and a sequence
    /// number.
    /// </summary>
    internal struct DocumentsImageType : IStructEmpty
    {
        /// <summary>
        /// Sequence number. The two-argument constructor sets it to 1, while a default instance
        /// leaves it at 0, and it does not affect IsEmpty.
        /// </summary>
        public int seq;
        public string FileType;
        public byte[] DocumentImage;

        /// <summary>
        /// Form for a single image: seq is fixed at 1, so the caller passes only the type and the
        /// bytes.
        /// </summary>
        public DocumentsImageType(string fileType, byte[] documentImage)
        {
            FileType = fileType;
            DocumentImage = documentImage;
            seq = 1;
        }

        /// <summary>
        /// Sets every field explicitly, so seq takes whatever value is passed, including 0 or a
        /// negative number.
        /// </summary>
        public DocumentsImageType(int seq, string fileType, byte[] documentImage)
        {
            this.seq = seq;
            FileType = fileType;
            DocumentImage = documentImage;
        }

        /// <summary>
        /// Uses IsNullOrEmpty rather than the whitespace test used by the other records, so a
        /// FileType of " " makes the image non-empty. The byte array counts as absent when it is
        /// null or has length 0.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(FileType) && (DocumentImage == null || DocumentImage.Length == 0);
        }
    }

    /// <summary>
    /// Technical header for an incoming message, with a correlation identifier that may be left
    /// null.
    /// </summary>
    public struct IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateAndTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public PNTSMessageType MessageType;

        public IETSTechnicalHeaderIncomingWithOptionalCorrelationIdentifierType(string messageSender,
            string messageRecipient, DateTime dateAndTimeOfPreparation, char priority, bool testIndicator,
            string messageIdentification,
            string correlationIdentifier, PNTSMessageType messageType)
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

        /// <summary>
        /// DateAndTimeOfPreparation and MessageType are not inspected. Priority counts as empty
        /// only when it is a whitespace character such as ' ', and TestIndicator must be false, so
        /// setting TestIndicator to true alone makes the header non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(MessageSender) &&
                string.IsNullOrWhiteSpace(MessageRecipient) &&
                string.IsNullOrWhiteSpace(MessageIdentification) &&
                string.IsNullOrWhiteSpace(CorrelationIdentifier) &&
                char.IsWhiteSpace(Priority) &&
                !TestIndicator;
        }
    }

    /// <summary>
    /// Outgoing PNTS header with the same fields as the incoming one plus a nested
    /// PNTSOperationType.
    /// </summary>
    public struct PNTSTechnicalHeaderType : IStructEmpty
    {
        public string MessageSender;
        public string MessageRecipient;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public DateTime DateTimeOfPreparation;
        public char Priority;
        public bool TestIndicator;
        public PNTSMessageType MessageType;
        public PNTSOperationType Operation;

        public PNTSTechnicalHeaderType(string messageSender,
            string messageRecipient, DateTime dateTimeOfPreparation, char priority, bool testIndicator,
            string messageIdentification,
            string correlationIdentifier, PNTSMessageType messageType, PNTSOperationType operation)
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

        /// <summary>
        /// Unlike the incoming header, the preparation time must also equal DateTime.MinValue, the
        /// default for an unset DateTime, so a header with only a real timestamp is non-empty.
        /// MessageType and Operation are not checked, so a filled Operation alone leaves the header
        /// reported as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(MessageSender) &&
                string.IsNullOrWhiteSpace(MessageRecipient) &&
                string.IsNullOrWhiteSpace(MessageIdentification) &&
                string.IsNullOrWhiteSpace(CorrelationIdentifier) &&
                DateTimeOfPreparation == DateTime.MinValue &&
                char.IsWhiteSpace(Priority) &&
                !TestIndicator;
        }
    }


    /// <summary>
    /// Operation details with LRN and MRN strings, a context string and a count of available
    /// documents.
    /// </summary>
    public struct PNTSOperationType : IStructEmpty
    {
        public string Context;
        public string LRN;
        public string MRN;
        public int DocumentsAvailable;

        public PNTSOperationType(string context, string lRN, string mRN, int documentsAvailable)
        {
            Context = context;
            LRN = lRN;
            MRN = mRN;
            DocumentsAvailable = documentsAvailable;
        }

        /// <summary>
        /// DocumentsAvailable must be exactly 0. Any other value, including a negative one, makes
        /// the operation non-empty even when all of its strings are blank.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(Context) &&
                string.IsNullOrWhiteSpace(LRN) &&
                string.IsNullOrWhiteSpace(MRN) &&
                DocumentsAvailable == 0;
        }
    }

    /// <summary>
    /// Authorisation details built from a declaration: arrays of offices of discharge and of
    /// commodity codes, plus owner, discharge and additional-information records.
    /// </summary>
    internal struct AuthorisationBasedOnDeclarationType : IStructEmpty
    {
        public IETSCustomsOfficeType[] CustomsOfficeOfDischarge;
        public AuthorisationBasedOnDeclarationCommodityCodeType[] CommodityCode;
        public OwnerOfTheGoodsType OwnerOfTheGoods;
        public DischargeOfTheProcedureType DischargeOfTheProcedure;
        public HeaderAdditionalInformationType AdditionalInformation;

        public AuthorisationBasedOnDeclarationType(IETSCustomsOfficeType[] customsOfficeOfDischarge,
            AuthorisationBasedOnDeclarationCommodityCodeType[] commodityCode, OwnerOfTheGoodsType ownerOfTheGoods,
            DischargeOfTheProcedureType dischargeOfTheProcedure, HeaderAdditionalInformationType additionalInformation)
        {
            CustomsOfficeOfDischarge = customsOfficeOfDischarge;
            CommodityCode = commodityCode;
            OwnerOfTheGoods = ownerOfTheGoods;
            DischargeOfTheProcedure = dischargeOfTheProcedure;
            AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// The arrays count as absent only when null, so a zero-length array makes the whole record
        /// non-empty. The three nested structs cannot be null and delegate to their own IsEmpty,
        /// and the owner's check also covers its address.
        /// </summary>
        public bool IsEmpty()
        {
            return CustomsOfficeOfDischarge == null &&
                   CommodityCode == null &&
                   OwnerOfTheGoods.IsEmpty() &&
                   DischargeOfTheProcedure.IsEmpty() &&
                   AdditionalInformation.IsEmpty();
        }
    }

    internal struct AuthorisationBasedOnDeclarationCommodityCodeType : IStructEmpty
    {
        /// <summary>
        /// Resolves through the using alias at the top of the file to the CommodityCodeType of the
        /// ICS2 generators.
        /// </summary>
        public CommodityCodeType CommodityCode;
        public string DescriptionOfGoods;

        public AuthorisationBasedOnDeclarationCommodityCodeType(CommodityCodeType commodityCode, string descriptionOfGoods)
        {
            CommodityCode = commodityCode;
            DescriptionOfGoods = descriptionOfGoods;
        }

        /// <summary>
        /// Empty when the description is blank and the imported commodity code reports empty
        /// through its own IsEmpty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DescriptionOfGoods) &&
                   CommodityCode.IsEmpty();
        }
    }

    /// <summary>
    /// Owner of the goods, with an identifier, a name and an embedded address record.
    /// </summary>
    internal struct OwnerOfTheGoodsType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public OwnerOfTheGoodsAddressType Address;

        public OwnerOfTheGoodsType(string identificationNumber, string name, OwnerOfTheGoodsAddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        /// <summary>
        /// A blank identifier and name are not enough, because the nested address must also be
        /// empty. A Postcode alone therefore keeps the owner non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) &&
                   Address.IsEmpty();
        }
    }

    /// <summary>
    /// Address form for the goods owner, with street and number combined in one string.
    /// </summary>
    internal struct OwnerOfTheGoodsAddressType : IStructEmpty
    {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public OwnerOfTheGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(StreetAndNumber) &&
                string.IsNullOrWhiteSpace(Postcode) &&
                string.IsNullOrWhiteSpace(City) &&
                string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// Wraps a single MRN for the discharge and is empty when that MRN is blank.
    /// </summary>
    internal struct DischargeOfTheProcedureType : IStructEmpty
    {
        public string MRN;

        public DischargeOfTheProcedureType(string MRN)
        {
            this.MRN = MRN;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MRN);
        }
    }

    /// <summary>
    /// Header details such as yield rate, goods identification and economic conditions. All are
    /// held as strings, so RateOfYield is not parsed as a number here.
    /// </summary>
    internal struct HeaderAdditionalInformationType : IStructEmpty
    {
        public string RateOfYield;
        public string IdentificationOfGoodsCode;
        public string IdentificationOfGoodsText;
        public string EconomicConditionsCode;
        public string EconomicConditionsText;
        public string DetailsOfThePlannedActivites;
        public string AdditionalInformation;

        public HeaderAdditionalInformationType(string rateOfYield, string identificationOfGoodsCode,
            string identificationOfGoodsText, string economicConditionsCode, string economicConditionsText,
            string detailsOfThePlannedActivites, string additionalInformation)
        {
            RateOfYield = rateOfYield;
            IdentificationOfGoodsCode = identificationOfGoodsCode;
            IdentificationOfGoodsText = identificationOfGoodsText;
            EconomicConditionsCode = economicConditionsCode;
            EconomicConditionsText = economicConditionsText;
            DetailsOfThePlannedActivites = detailsOfThePlannedActivites;
            AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// Empty only when all seven strings are blank.
        /// </summary>
        public bool IsEmpty()
        {
            return
                string.IsNullOrWhiteSpace(RateOfYield) &&
                string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) &&
                string.IsNullOrWhiteSpace(IdentificationOfGoodsText) &&
                string.IsNullOrWhiteSpace(EconomicConditionsCode) &&
                string.IsNullOrWhiteSpace(EconomicConditionsText) &&
                string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites) &&
                string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }

    /// <summary>
    /// A party with an identifier, a name and an IETSAddressType address record.
    /// </summary>
    internal struct EntityType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public IETSAddressType Address;

        public EntityType(string identificationNumber, string name, IETSAddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        /// <summary>
        /// Same rule as OwnerOfTheGoodsType, except that the nested check runs
        /// IETSAddressType.IsEmpty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) &&
                   Address.IsEmpty();
        }
    }


    /// <summary>
    /// Extra supply-chain party given only by identifier and role. It is empty when both are blank.
    /// </summary>
    internal struct IETSAdditionalSupplyChainActorType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Role;

        public IETSAdditionalSupplyChainActorType(string identificationNumber, string role)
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
    /// Single-string wrapper for the dispatch country.
    /// </summary>
    internal struct CountryOfDispatchType : IStructEmpty
    {
        public string CountryOfDispatch;

        public CountryOfDispatchType(string countryOfDispatch)
        {
            CountryOfDispatch = countryOfDispatch;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDispatch);
        }
    }

    /// <summary>
    /// Origin and preferential-origin countries. A value with either one set is non-empty.
    /// </summary>
    internal struct OriginType : IStructEmpty
    {
        public string CountryOfOrigin;
        public string CountryOfPreferentialOrigin;

        public OriginType(string countryOfOrigin, string countryOfPreferentialOrigin)
        {
            CountryOfOrigin = countryOfOrigin;
            CountryOfPreferentialOrigin = countryOfPreferentialOrigin;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfOrigin) &&
                   string.IsNullOrWhiteSpace(CountryOfPreferentialOrigin);
        }
    }

    /// <summary>
    /// Single-string wrapper for a TARIC additional code.
    /// </summary>
    internal struct TARICAdditionalCodeType : IStructEmpty
    {
        public string TARICAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TARICAdditionalCode);
        }

        /// <summary>
        /// The parameter has the same name as the field, so "this." is needed to assign the field
        /// instead of assigning the parameter to itself.
        /// </summary>
        public TARICAdditionalCodeType(string TARICAdditionalCode)
        {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }

    /// <summary>
    /// National additional code with a qualifier. It is empty when both are blank.
    /// </summary>
    internal struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;
        public string CCQualifier;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(NationalAdditionalCode) && string.IsNullOrWhiteSpace(CCQualifier);
        }

        public NationalAdditionalCodeType(string nationalAdditionalCode, string cCQualifier)
        {
            NationalAdditionalCode = nationalAdditionalCode;
            CCQualifier = cCQualifier;
        }
    }


    /// <summary>
    /// Loading place given as a location string and an a2Code string.
    /// </summary>
    internal struct IETSPlaceOfLoadingType : IStructEmpty
    {
        public string Location;
        public string a2Code;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(a2Code);
        }

        /// <summary>
        /// Parameters come in the order a2Code, then location, which is the reverse of the field
        /// order. Because both are strings, swapped arguments at a call site still compile and mix
        /// the two values.
        /// </summary>
        public IETSPlaceOfLoadingType(string a2Code, string location)
        {
            this.Location = location;
            this.a2Code = a2Code;
        }
    }

    /// <summary>
    /// Unloading place that adds a UNLOCODE to the location and a2Code. It is empty only when all
    /// three are blank.
    /// </summary>
    internal struct IETSPlaceOfUnloadingType : IStructEmpty
    {
        public string Location;
        public string a2Code;
        public string UNLOCODE;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(a2Code) && string.IsNullOrWhiteSpace(UNLOCODE);
        }

        /// <summary>
        /// As with the loading type, a2Code comes first and location second, followed by UNLOCODE.
        /// All three are strings, so a wrong order is not caught at compile time.
        /// </summary>
        public IETSPlaceOfUnloadingType(string a2Code,
            string location, string UNLOCODE)
        {
            this.Location = location;
            this.a2Code = a2Code;
            this.UNLOCODE = UNLOCODE;
        }
    }

    #endregion
}
