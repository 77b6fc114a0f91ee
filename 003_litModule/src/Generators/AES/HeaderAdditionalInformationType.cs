/*
 * Bundles the header's additional information as seven plain strings: rate of yield, goods
 * identification code and text, economic conditions code and text, planned activity details, and
 * free additional information.
 */
namespace lit.Module.Generators.AES
{
    internal struct HeaderAdditionalInformationType : IStructEmpty
    {
        public string RateOfYield;
        public string IdentificationOfGoodsCode;
        public string IdentificationOfGoodsText;
        public string EconomicConditionsCode;
        public string EconomicConditionsText;
        public string DetailsOfThePlannedActivites;
        public string AdditionalInformation;

        /// <summary>
        /// The parameters follow the field order and are all strings, so the compiler cannot catch
        /// arguments swapped between two code or text slots.
        /// </summary>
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
        /// <summary>
        /// All seven strings must be null, empty or whitespace. A rate of yield on its own makes
        /// the header non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(RateOfYield) && string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) && string.IsNullOrWhiteSpace(IdentificationOfGoodsText)
                && string.IsNullOrWhiteSpace(EconomicConditionsCode) && string.IsNullOrWhiteSpace(EconomicConditionsText) && string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites)
                && string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }   //HeaderAdditionalInformationType
}       //namespace
