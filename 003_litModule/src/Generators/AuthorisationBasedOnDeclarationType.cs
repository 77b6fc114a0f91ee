/*
 * Turns an HRAIS2H1H5AuthorisationBasedOnDeclaration business object into a tree of value structs:
 * customs offices of discharge, commodity codes with goods descriptions, the owner of the goods
 * with an address, discharge-of-procedure terms and header additional information. The second
 * constructor of the top struct reads the business object and builds each nested struct, putting
 * empty strings in place of several missing values. Each IsEmpty is true only when its strings are
 * null, empty or whitespace, its arrays have no elements and its nested structs are empty, so the
 * top struct is empty only when every section is.
 */
using System.Linq;

namespace lit.Module.Generators
{
    /// <summary>
    /// Top-level section holding the five parts; it can be built from ready parts or from the
    /// business object.
    /// </summary>
    internal struct AuthorisationBasedOnDeclarationType : IStructEmpty
    {
        public CustomsOfficeType[] CustomsOfficeOfDischarge;
        public AuthorisationBasedOnDeclarationCommodityCodeType[] CommodityCode;
        public OwnerOfTheGoodsType OwnerOfTheGoods;
        public DischargeOfTheProcedureType DischargeOfTheProcedure;
        public HeaderAdditionalInformationType AdditionalInformation;

        public AuthorisationBasedOnDeclarationType(CustomsOfficeType[] customsOfficeOfDischarge, AuthorisationBasedOnDeclarationCommodityCodeType[] commodityCode, OwnerOfTheGoodsType ownerOfTheGoods, DischargeOfTheProcedureType dischargeOfTheProcedure, HeaderAdditionalInformationType additionalInformation)
        {
            CustomsOfficeOfDischarge = customsOfficeOfDischarge;
            CommodityCode = commodityCode;
            OwnerOfTheGoods = ownerOfTheGoods;
            DischargeOfTheProcedure = dischargeOfTheProcedure;
            AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// Reads every part from data; a missing owner is replaced by a blank one, so
        /// OwnerOfTheGoods is always set.
        /// </summary>
        public AuthorisationBasedOnDeclarationType(BusinessObjects.HRAIS2H1H5AuthorisationBasedOnDeclaration data)
        {
            // Each discharge entry yields one CustomsOfficeType from its office's ReferenceNumber;
            // a null list leaves the array null rather than empty.
            CustomsOfficeOfDischarge = data?.CustomsOfficeOfDischarge?.Select(x => new CustomsOfficeType(x.CustomsOfficeOfDischarge.ReferenceNumber)).ToArray();
            // The goods nomenclature code is cut into parts of six, two and two characters, so a
            // non-null code needs at least ten characters: '8471300000' gives '847130', '00' and
            // '00'. A null code gives three empty strings.
            CommodityCode = data?.CommodityCode?.Select(x => new AuthorisationBasedOnDeclarationCommodityCodeType(new CommodityCodeType(x.CommodityCode?.goodsNomenclatureCode?.Substring(0, 6) ?? "", x.CommodityCode?.goodsNomenclatureCode?.Substring(6, 2) ?? "", x.CommodityCode?.goodsNomenclatureCode?.Substring(8, 2) ?? "", new[] { "TARICAdditionalCode placeholder" }, new[] { "NationalAdditionalCode placeholder" }), x.DescriptionOfGoods)).ToArray();
            // A missing owner becomes one whose identification, name and address fields are all
            // empty strings, which IsEmpty reports as empty.
            if (data.OwnerOfTheGoods == null)
            {
                OwnerOfTheGoods = new OwnerOfTheGoodsType("", "", new OwnerOfTheGoodsAddressType("", "", "", ""));
            }
            else
            {
                // Street and building number are joined with a space: 'Main Street' and '5' give
                // 'Main Street 5'. When both are missing the result is ' ', which IsEmpty still
                // treats as blank. The country is the two-letter a2Code.
                OwnerOfTheGoods = new OwnerOfTheGoodsType(data.OwnerOfTheGoods?.EORI ?? "", data.OwnerOfTheGoods?.DisplayName ?? "", new OwnerOfTheGoodsAddressType($"{data.OwnerOfTheGoods?.StreetName ?? ""} {data.OwnerOfTheGoods?.BuildingNumber ?? ""}", data.OwnerOfTheGoods?.PostalZone ?? "", data.OwnerOfTheGoods?.CityName ?? "", data.OwnerOfTheGoods?.Country?.a2Code ?? ""));
            }
            // A period of 0 becomes an empty string so it counts as blank in IsEmpty; 12 becomes
            // '12'. The other two values pass through unchanged.
            DischargeOfTheProcedure = new DischargeOfTheProcedureType(data.EstimatedPeriod == 0 ? "" : data.EstimatedPeriod.ToString(), data.AutomaticExtension, data.CalculationOfTheAmount);
            // The seven header texts are copied without defaults, so any may be null, which
            // IsEmpty treats as blank.
            AdditionalInformation = new HeaderAdditionalInformationType(data.RateOfYield, data.IdentificationOfGoodsCode, data.IdentificationOfGoodsText, data.EconomicConditionsCode, data.EconomicConditionsText, data.DetailsOfThePlannedActivites, data.AdditionalInformation);
        }

        public bool IsEmpty()
        {
            return CustomsOfficeOfDischarge.Length == 0 && CommodityCode.Length == 0 && OwnerOfTheGoods.IsEmpty() && DischargeOfTheProcedure.IsEmpty() && AdditionalInformation.IsEmpty();
        }
    }

    /// <summary>
    /// Pairs one split commodity code with its goods description; empty only when the description
    /// is blank and the code is empty.
    /// </summary>
    internal struct AuthorisationBasedOnDeclarationCommodityCodeType : IStructEmpty
    {
        public CommodityCodeType CommodityCode;
        public string DescriptionOfGoods;
        public AuthorisationBasedOnDeclarationCommodityCodeType(CommodityCodeType commodityCode, string descriptionOfGoods)
        {
            CommodityCode = commodityCode;
            DescriptionOfGoods = descriptionOfGoods;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DescriptionOfGoods) && CommodityCode.IsEmpty();
        }
    }

    /// <summary>
    /// Owner identification, name and address; empty only when both strings are blank and the
    /// address is empty.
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
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }

    /// <summary>
    /// Same four-string shape and emptiness rule as AddressType, kept as its own type for the
    /// owner.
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
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }

    /// <summary>
    /// EstimatedPeriod is held as text; the business-object constructor maps a period of 0 to an
    /// empty string.
    /// </summary>
    internal struct DischargeOfTheProcedureType : IStructEmpty
    {
        public string EstimatedPeriod;
        public string AutomaticExtension;
        public string CalculationOfTheAmount;

        public DischargeOfTheProcedureType(string estimatedPeriod, string automaticExtension, string calculationOfTheAmount)
        {
            EstimatedPeriod = estimatedPeriod;
            AutomaticExtension = automaticExtension;
            CalculationOfTheAmount = calculationOfTheAmount;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(EstimatedPeriod) && string.IsNullOrWhiteSpace(AutomaticExtension) && string.IsNullOrWhiteSpace(CalculationOfTheAmount);
        }
    }

    /// <summary>
    /// Seven free-text header fields, empty only when every one is blank.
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

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(RateOfYield) && string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) && string.IsNullOrWhiteSpace(IdentificationOfGoodsText) && string.IsNullOrWhiteSpace(EconomicConditionsCode) && string.IsNullOrWhiteSpace(EconomicConditionsText) && string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites) && string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }
}
