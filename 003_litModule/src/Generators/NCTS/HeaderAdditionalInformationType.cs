/*
 * Carries the header-level additional information of an IE007 message as seven free strings: a
 * rate of yield, goods identification and economic conditions each as a code and a text, details
 * of planned activities, and general additional information.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.8
    // Header additional information
    struct HeaderAdditionalInformationType : IStructEmpty
    {
        public string RateOfYield;
        public string IdentificationOfGoodsCode;
        public string IdentificationOfGoodsText;
        public string EconomicConditionsCode;
        public string EconomicConditionsText;
        public string DetailsOfThePlannedActivites;
        public string AdditionalInformation;

        /// <summary>
        /// Arguments map one-to-one onto the fields in declaration order; no value is trimmed or
        /// validated.
        /// </summary>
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
        /// Empty only when all seven strings are null, empty or whitespace; for example, a single
        /// EconomicConditionsCode with every other field blank makes the whole block non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(RateOfYield) && string.IsNullOrWhiteSpace(IdentificationOfGoodsCode) &&
                string.IsNullOrWhiteSpace(IdentificationOfGoodsText) && string.IsNullOrWhiteSpace(EconomicConditionsCode) &&
                string.IsNullOrWhiteSpace(EconomicConditionsText) && string.IsNullOrWhiteSpace(DetailsOfThePlannedActivites) &&
                string.IsNullOrWhiteSpace(AdditionalInformation);
        }
    }
}
