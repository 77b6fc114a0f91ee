/*
 * Plain value structs hold the parts of an authorisation-based-on-declaration record, together
 * with entity, dispatch, origin and additional-code data, and each one reports through IsEmpty
 * whether it carries any content. Emptiness composes bottom-up. A parent is empty only when its
 * own strings are null, empty or whitespace and each nested struct's IsEmpty is also true, so one
 * filled leaf field makes every enclosing struct non-empty. Constructors copy arguments into
 * fields without validation or trimming.
 */
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
namespace lit.Module.Generators.HRAIS2I2
{
    internal struct AuthorisationBasedOnDeclarationType : IStructEmpty
    {
        public CustomsOfficeType[] CustomsOfficeOfDischarge;
        public AuthorisationBasedOnDeclarationCommodityCodeType[] CommodityCode;
        public OwnerOfTheGoodsType OwnerOfTheGoods;
        public DischargeOfTheProcedureType DischargeOfTheProcedure;
        public HeaderAdditionalInformationType AdditionalInformation;

        /// <summary>
        /// The arrays are stored by reference, so later changes to the caller's array elements show
        /// through this struct and through every copy of it.
        /// </summary>
        public AuthorisationBasedOnDeclarationType(CustomsOfficeType[] customsOfficeOfDischarge,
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
        /// The arrays count as empty only when they are null, so an allocated zero-length
        /// CustomsOfficeOfDischarge or CommodityCode array makes the whole struct non-empty.
        /// default(AuthorisationBasedOnDeclarationType) reports true, because its arrays are null
        /// and every nested string defaults to null.
        /// </summary>
        public bool IsEmpty()
        {
            return CustomsOfficeOfDischarge == null && CommodityCode == null && OwnerOfTheGoods.IsEmpty()
                && DischargeOfTheProcedure.IsEmpty() && AdditionalInformation.IsEmpty();
        }
    }

    internal struct AuthorisationBasedOnDeclarationCommodityCodeType : IStructEmpty
    {
        public CommodityCodeType CommodityCode;
        public string DescriptionOfGoods;

        public AuthorisationBasedOnDeclarationCommodityCodeType(CommodityCodeType commodityCode, string descriptionOfGoods)
        {
            CommodityCode = commodityCode;
            DescriptionOfGoods = descriptionOfGoods;
        }

        /// <summary>
        /// Whitespace-only text counts as absent. A DescriptionOfGoods of "  " with a CommodityCode
        /// whose own IsEmpty is true gives true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DescriptionOfGoods) && CommodityCode.IsEmpty();
        }
    }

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
        /// Any one part being filled makes the owner non-empty. Address is judged field by field,
        /// so a Country value alone is enough.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }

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

        /// <summary>
        /// All four address parts must be blank. A Postcode with no street, city or country still
        /// counts as content.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode)
                && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }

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
            // These values are held as strings, so a value such as "0" is not whitespace and makes
            // the struct non-empty.
            return string.IsNullOrWhiteSpace(EstimatedPeriod) && string.IsNullOrWhiteSpace(AutomaticExtension)
                && string.IsNullOrWhiteSpace(CalculationOfTheAmount);
        }
    }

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
            string identificationOfGoodsText, string economicConditionsCode,
            string economicConditionsText, string detailsOfThePlannedActivites, string additionalInformation)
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
        /// Each code and its text are checked independently, so an EconomicConditionsCode without
        /// EconomicConditionsText is still content. All seven strings must be blank for true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(RateOfYield) && string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) &&
                string.IsNullOrWhiteSpace(IdentificationOfGoodsText) && string.IsNullOrWhiteSpace(EconomicConditionsCode) &&
                string.IsNullOrWhiteSpace(EconomicConditionsText) && string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites) &&
                string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }

    /// <summary>
    /// Uses the same layout and emptiness rule as OwnerOfTheGoodsType, but it nests AddressType
    /// instead of OwnerOfTheGoodsAddressType, so the two structs cannot stand in for one another.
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
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }

    internal struct CountryOfDispatchType : IStructEmpty
    {
        public string CountryOfDispatch;

        public CountryOfDispatchType(string countryOfDispatch)
        {
            CountryOfDispatch = countryOfDispatch;
        }

        /// <summary>
        /// True for null, "" or whitespace-only text; any other character makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDispatch);
        }
    }

    internal struct OriginType : IStructEmpty
    {
        public string CountryOfOrigin;
        public string CountryOfPreferentialOrigin;

        public OriginType(string countryOfOrigin, string countryOfPreferentialOrigin)
        {
            CountryOfOrigin = countryOfOrigin;
            CountryOfPreferentialOrigin = countryOfPreferentialOrigin;
        }

        /// <summary>
        /// Both countries must be blank for true, so a preferential origin given without a plain
        /// origin still counts as content.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfOrigin) && string.IsNullOrWhiteSpace(CountryOfPreferentialOrigin);
        }
    }

    internal struct TARICAdditionalCodeType : IStructEmpty
    {
        public string TARICAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TARICAdditionalCode);
        }

        /// <summary>
        /// The parameter has the same name as the field, so the this. qualifier is what directs the
        /// assignment to the field rather than back to the parameter.
        /// </summary>
        public TARICAdditionalCodeType(string TARICAdditionalCode)
        {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }

    internal struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;
        public string CCQualifier;

        /// <summary>
        /// The qualifier alone, with no code, still makes the struct non-empty, since both strings
        /// must be blank for true.
        /// </summary>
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
}
