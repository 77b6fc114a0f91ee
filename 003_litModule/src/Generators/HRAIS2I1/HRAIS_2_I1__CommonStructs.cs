/*
 * Value structs that hold the parts of an HRAIS2I1 message: a technical header, requested
 * documents with their image, the authorisation-based-on-declaration block with its offices,
 * commodity codes, owner, discharge terms and additional information, and entity, origin and
 * additional-code records. Each one implements IStructEmpty. A parent's IsEmpty is the AND of its
 * own field checks and the IsEmpty of its nested structs, so emptiness is decided from the bottom
 * up. Only AuthorisationBasedOnDeclarationType can build itself from a business object; the others
 * are filled positionally through their constructors. A default instance has null strings, which
 * the whitespace checks count as empty, but array fields are references and are shared when a
 * struct is copied.
 */
using System.Linq;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;

namespace lit.Module.Generators.HRAIS2I1 {

    /// <summary>
    /// A requested document counts as empty only when Type, Description and CCQualifier are all
    /// null or whitespace and the nested image is also empty, so any one filled value makes the
    /// whole record non-empty.
    /// </summary>
    internal struct RequestedDocumentsType : IStructEmpty {

        public string Type;
        public string Description;
        public string CCQualifier;
        public DocumentsImageType DocumentsImage;

        public RequestedDocumentsType(string type, string description, string cCQualifier, DocumentsImageType documentsImage) {
            this.Type = type;
            this.Description = description;
            this.CCQualifier = cCQualifier;
            this.DocumentsImage = documentsImage;
        }

        public bool IsEmpty() {
            return string.IsNullOrWhiteSpace(this.Type) && string.IsNullOrWhiteSpace(this.Description) && string.IsNullOrWhiteSpace(this.CCQualifier) && this.DocumentsImage.IsEmpty();
        }
    }

    internal struct DocumentsImageType : IStructEmpty {

        public string FileType;
        public byte[] DocumentImage;

        public DocumentsImageType(string fileType, byte[] documentImage) {
            this.FileType = fileType;
            this.DocumentImage = documentImage;
        }

        public bool IsEmpty() {
            // FileType uses IsNullOrEmpty instead of the whitespace test the other structs use, so
            // a FileType of " " makes the image non-empty. The byte array counts as empty when it
            // is either null or zero-length.
            return string.IsNullOrEmpty(this.FileType) && (this.DocumentImage == null || this.DocumentImage.Length == 0);
        }
    }

    public struct TechnicalHeaderType : IStructEmpty {

        public string MessageSender;
        public string MessageRecipient;
        public string DateOfPreparation;
        public string TimeOfPreparation;
        public string MessageIdentification;
        public string CorrelationIdentifier;
        public char Priority;
        public bool TestIndicator;
        public HRAIS2I1MessageType MessageType;

        /// <summary>
        /// The parameter order differs from the field order: priority and testIndicator come before
        /// messageIdentification and correlationIdentifier, so positional callers must follow this
        /// signature.
        /// </summary>
        public TechnicalHeaderType(string messageSender, string messageRecipient, string dateOfPreparation, string timeOfPreparation, char priority, bool testIndicator, string messageIdentification, string correlationIdentifier, HRAIS2I1MessageType messageType) {
            this.MessageSender = messageSender;
            this.MessageRecipient = messageRecipient;
            this.DateOfPreparation = dateOfPreparation;
            this.TimeOfPreparation = timeOfPreparation;
            this.Priority = priority;
            this.TestIndicator = testIndicator;
            this.MessageIdentification = messageIdentification;
            this.CorrelationIdentifier = correlationIdentifier;
            this.MessageType = messageType;
        }

        public bool IsEmpty() {
            // MessageType is not checked. A TestIndicator of true always makes the header
            // non-empty. Priority counts as empty only when it is a whitespace character such as '
            // '; a default char '\0' is not whitespace, so a default-constructed header is not
            // reported as empty.
            return string.IsNullOrWhiteSpace(this.MessageSender) && string.IsNullOrWhiteSpace(this.MessageRecipient) && string.IsNullOrWhiteSpace(this.MessageIdentification) && string.IsNullOrWhiteSpace(this.CorrelationIdentifier) && string.IsNullOrWhiteSpace(this.DateOfPreparation) && string.IsNullOrWhiteSpace(this.TimeOfPreparation) && char.IsWhiteSpace(this.Priority) && !this.TestIndicator;
        }
    }

    internal struct AuthorisationBasedOnDeclarationType : IStructEmpty {
        public CustomsOfficeType[] CustomsOfficeOfDischarge;
        public AuthorisationBasedOnDeclarationCommodityCodeType[] CommodityCode;
        public OwnerOfTheGoodsType OwnerOfTheGoods;
        public DischargeOfTheProcedureType DischargeOfTheProcedure;
        public HeaderAdditionalInformationType AdditionalInformation;

        public AuthorisationBasedOnDeclarationType(CustomsOfficeType[] customsOfficeOfDischarge, AuthorisationBasedOnDeclarationCommodityCodeType[] commodityCode, OwnerOfTheGoodsType ownerOfTheGoods, DischargeOfTheProcedureType dischargeOfTheProcedure, HeaderAdditionalInformationType additionalInformation) {
            this.CustomsOfficeOfDischarge = customsOfficeOfDischarge;
            this.CommodityCode = commodityCode;
            this.OwnerOfTheGoods = ownerOfTheGoods;
            this.DischargeOfTheProcedure = dischargeOfTheProcedure;
            this.AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// Maps the business object field by field. Both arrays always come from ToArray, so after
        /// this constructor they are non-null even when the source collections have no items.
        /// </summary>
        public AuthorisationBasedOnDeclarationType(BusinessObjects.HRAIS2I1AuthorisationBasedOnDeclaration data) {
            // Each discharge entry becomes one office holding only its reference number, and the
            // source order is kept.
            this.CustomsOfficeOfDischarge = data.CustomsOfficeOfDischarge.Select(x => {
                return new CustomsOfficeType(x.CustomsOfficeOfDischarge.ReferenceNumber);
            }).ToArray();

            // The goods nomenclature code is cut at fixed positions into 6, 2 and 2 characters, so
            // it must be at least 10 characters long or Substring throws. For example,
            // "1234567890" gives "123456", "78" and "90"; any characters after the tenth are
            // dropped.
            this.CommodityCode = data.CommodityCode.Select(x => new AuthorisationBasedOnDeclarationCommodityCodeType(
                new CommodityCodeType(
                    x.CommodityCode.goodsNomenclatureCode.Substring(0, 6),
                    x.CommodityCode.goodsNomenclatureCode.Substring(6, 2),
                    x.CommodityCode.goodsNomenclatureCode.Substring(8, 2),
                    new string[] { "TARICAdditionalCode placeholder" },
                    new string[] { "NationalAdditionalCode placeholder" }),
                "Description placeholder")
            ).ToArray();

            // A missing owner becomes blank strings and a blank address, which makes
            // OwnerOfTheGoods.IsEmpty return true, not a null-like state.
            if (data.OwnerOfTheGoods == null) {
                this.OwnerOfTheGoods = new OwnerOfTheGoodsType("", "", new OwnerOfTheGoodsAddressType("", "", "", ""));
            } else {
                // Street name and building number are joined with a single space, so "Main" and
                // "5" give "Main 5". If both are null the result is " ", which the address's
                // whitespace test still treats as empty. A null Country becomes "" instead of
                // being dereferenced.
                this.OwnerOfTheGoods = new OwnerOfTheGoodsType(
                    data.OwnerOfTheGoods.EORI,
                    data.OwnerOfTheGoods.DisplayName,
                    new OwnerOfTheGoodsAddressType($"{data.OwnerOfTheGoods.StreetName} {data.OwnerOfTheGoods.BuildingNumber}", data.OwnerOfTheGoods.PostalZone, data.OwnerOfTheGoods.CityName, data.OwnerOfTheGoods.Country == null ? "" : data.OwnerOfTheGoods.Country.a2Code)
                );
            }

            // All three discharge values are turned into text with ToString, so the struct's
            // IsEmpty is true only if every one of them renders as whitespace or empty.
            this.DischargeOfTheProcedure = new DischargeOfTheProcedureType(data.EstimatedPeriod.ToString(), data.AutomaticExtension.ToString(), data.CalculationOfTheAmount.ToString());

            // The seven values are passed on unchanged, in the same order as the
            // HeaderAdditionalInformationType constructor parameters.
            this.AdditionalInformation = new HeaderAdditionalInformationType(data.RateOfYield, data.IdentificationOfGoodsCode, data.IdentificationOfGoodsText, data.EconomicConditionsCode, data.EconomicConditionsText, data.DetailsOfThePlannedActivites, data.AdditionalInformation);
        }

        public bool IsEmpty() {
            // The arrays are tested only against null, so zero-length arrays, which the
            // business-object constructor always produces for empty sources, make this block
            // non-empty.
            return this.CustomsOfficeOfDischarge == null && this.CommodityCode == null && this.OwnerOfTheGoods.IsEmpty() && this.DischargeOfTheProcedure.IsEmpty() && this.AdditionalInformation.IsEmpty();
        }
    }

    internal struct AuthorisationBasedOnDeclarationCommodityCodeType : IStructEmpty {
        public CommodityCodeType CommodityCode;
        public string DescriptionOfGoods;

        public AuthorisationBasedOnDeclarationCommodityCodeType(CommodityCodeType commodityCode, string descriptionOfGoods) {
            this.CommodityCode = commodityCode;
            this.DescriptionOfGoods = descriptionOfGoods;
        }

        public bool IsEmpty() {
            // Empty only when the description is blank and the nested commodity code reports
            // itself empty.
            return string.IsNullOrWhiteSpace(this.DescriptionOfGoods) && this.CommodityCode.IsEmpty();
        }
    }

    internal struct OwnerOfTheGoodsType : IStructEmpty {
        public string IdentificationNumber;
        public string Name;
        public OwnerOfTheGoodsAddressType Address;

        public OwnerOfTheGoodsType(string identificationNumber, string name, OwnerOfTheGoodsAddressType address) {
            this.IdentificationNumber = identificationNumber;
            this.Name = name;
            this.Address = address;
        }

        public bool IsEmpty() {
            // An owner with an identification number or a name but no address is still non-empty,
            // because all three parts must be blank.
            return string.IsNullOrWhiteSpace(this.IdentificationNumber) && string.IsNullOrWhiteSpace(this.Name) && this.Address.IsEmpty();
        }
    }

    internal struct OwnerOfTheGoodsAddressType : IStructEmpty {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public OwnerOfTheGoodsAddressType(string streetAndNumber, string postcode, string city, string country) {
            this.StreetAndNumber = streetAndNumber;
            this.Postcode = postcode;
            this.City = city;
            this.Country = country;
        }

        public bool IsEmpty() {
            // Each address part is judged separately, so a single filled part, such as a country
            // code, makes the address non-empty.
            return string.IsNullOrWhiteSpace(this.StreetAndNumber) && string.IsNullOrWhiteSpace(this.Postcode) && string.IsNullOrWhiteSpace(this.City) && string.IsNullOrWhiteSpace(this.Country);
        }
    }

    internal struct DischargeOfTheProcedureType : IStructEmpty {
        public string EstimatedPeriod;
        public string AutomaticExtension;
        public string CalculationOfTheAmount;

        public DischargeOfTheProcedureType(string estimatedPeriod, string automaticExtension, string calculationOfTheAmount) {
            this.EstimatedPeriod = estimatedPeriod;
            this.AutomaticExtension = automaticExtension;
            this.CalculationOfTheAmount = calculationOfTheAmount;
        }

        public bool IsEmpty() {
            // These values hold text, not numbers or flags, so a "0" or "False" string counts as
            // filled.
            return string.IsNullOrWhiteSpace(this.EstimatedPeriod) && string.IsNullOrWhiteSpace(this.AutomaticExtension) && string.IsNullOrWhiteSpace(this.CalculationOfTheAmount);
        }
    }

    internal struct HeaderAdditionalInformationType : IStructEmpty {
        public string RateOfYield;
        public string IdentificationOfGoodsCode;
        public string IdentificationOfGoodsText;
        public string EconomicConditionsCode;
        public string EconomicConditionsText;
        public string DetailsOfThePlannedActivites;
        public string AdditionalInformation;

        public HeaderAdditionalInformationType(string rateOfYield, string identificationOfGoodsCode, string identificationOfGoodsText, string economicConditionsCode, string economicConditionsText, string detailsOfThePlannedActivites, string additionalInformation) {
            this.RateOfYield = rateOfYield;
            this.IdentificationOfGoodsCode = identificationOfGoodsCode;
            this.IdentificationOfGoodsText = identificationOfGoodsText;
            this.EconomicConditionsCode = economicConditionsCode;
            this.EconomicConditionsText = economicConditionsText;
            this.DetailsOfThePlannedActivites = detailsOfThePlannedActivites;
            this.AdditionalInformation = additionalInformation;
        }

        public bool IsEmpty() {
            // All seven fields must be null or whitespace; the check does no trimming or parsing
            // beyond that.
            return string.IsNullOrWhiteSpace(this.RateOfYield) && string.IsNullOrWhiteSpace(this.IdentificationOfGoodsCode) && string.IsNullOrWhiteSpace(this.IdentificationOfGoodsText) && string.IsNullOrWhiteSpace(this.EconomicConditionsCode) && string.IsNullOrWhiteSpace(this.EconomicConditionsText) && string.IsNullOrWhiteSpace(this.DetailsOfThePlannedActivites) && string.IsNullOrWhiteSpace(this.AdditionalInformation);
        }
    }

    /// <summary>
    /// Has the same shape as OwnerOfTheGoodsType but holds an AddressType, so its emptiness also
    /// depends on that type's own IsEmpty.
    /// </summary>
    internal struct EntityType : IStructEmpty {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;

        public EntityType(string identificationNumber, string name, AddressType address) {
            this.IdentificationNumber = identificationNumber;
            this.Name = name;
            this.Address = address;
        }

        public bool IsEmpty() {
            return string.IsNullOrWhiteSpace(this.IdentificationNumber) && string.IsNullOrWhiteSpace(this.Name) && this.Address.IsEmpty();
        }
    }

    internal struct CountryOfDispatchType : IStructEmpty {
        public string CountryOfDispatch;

        public CountryOfDispatchType(string countryOfDispatch) {
            this.CountryOfDispatch = countryOfDispatch;
        }

        public bool IsEmpty() {
            // The single country value decides emptiness by itself.
            return string.IsNullOrWhiteSpace(this.CountryOfDispatch);
        }
    }

    internal struct OriginType : IStructEmpty {
        public string CountryOfOrigin;
        public string CountryOfPreferentialOrigin;

        public OriginType(string countryOfOrigin, string countryOfPreferentialOrigin) {
            this.CountryOfOrigin = countryOfOrigin;
            this.CountryOfPreferentialOrigin = countryOfPreferentialOrigin;
        }

        public bool IsEmpty() {
            // Empty only when both the origin and the preferential origin are blank; either one
            // alone makes the record non-empty.
            return string.IsNullOrWhiteSpace(this.CountryOfOrigin) && string.IsNullOrWhiteSpace(this.CountryOfPreferentialOrigin);
        }
    }

    internal struct TARICAdditionalCodeType : IStructEmpty {
        public string TARICAdditionalCode;

        public bool IsEmpty() {
            return string.IsNullOrWhiteSpace(this.TARICAdditionalCode);
        }

        /// <summary>
        /// The parameter has the same name as the field, so the this. prefix is what makes the
        /// assignment target the field; without it the parameter would just be assigned to itself.
        /// </summary>
        public TARICAdditionalCodeType(string TARICAdditionalCode) {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }

    internal struct NationalAdditionalCodeType : IStructEmpty {
        public string NationalAdditionalCode;
        public string CCQualifier;

        public bool IsEmpty() {
            // Both the code and its qualifier must be blank for the record to count as empty.
            return string.IsNullOrWhiteSpace(this.NationalAdditionalCode) && string.IsNullOrWhiteSpace(this.CCQualifier);
        }

        public NationalAdditionalCodeType(string nationalAdditionalCode, string cCQualifier) {
            // Here the parameter names differ from the field names in case, so the fields can be
            // assigned without a this. prefix.
            NationalAdditionalCode = nationalAdditionalCode;
            CCQualifier = cCQualifier;
        }
    }
}
