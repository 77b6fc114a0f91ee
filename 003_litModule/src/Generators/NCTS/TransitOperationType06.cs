/*
 * Transit operation header without MRN or amendment flag: LRN, declaration types, TIR carnet
 * number, goods presentation time, security, reduced dataset and binding itinerary flags, specific
 * circumstance indicator, communication language and limit date. Its constructor stores each
 * argument in field order without checks, and IsEmpty tells whether any of them holds data.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType06 : IStructEmpty
    {
        public string LRN;
        public string DeclarationType;
        public string AdditionalDeclarationType;
        public string TIRCarnetNumber;
        public DateTime PresentationOfTheGoodsDateAndTime;
        public string Security;
        public bool ReducedDatasetIndicator;
        public string SpecificCircumstanceIndicator;
        public string CommunicationLanguageAtDeparture;
        public bool BindingItinerary;
        public DateTime LimitDate;

        /// <summary>
        /// Takes eleven parameters, one per field and in the same order.
        /// </summary>
        public TransitOperationType06(string lRN, string declarationType, string additionalDeclarationType, string tIRCarnetNumber, DateTime presentationOfTheGoodsDateAndTime, string security, bool reducedDatasetIndicator, string specificCircumstanceIndicator, string communicationLanguageAtDeparture, bool bindingItinerary, DateTime limitDate)
        {
            LRN = lRN;
            DeclarationType = declarationType;
            AdditionalDeclarationType = additionalDeclarationType;
            TIRCarnetNumber = tIRCarnetNumber;
            PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime;
            Security = security;
            ReducedDatasetIndicator = reducedDatasetIndicator;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            CommunicationLanguageAtDeparture = communicationLanguageAtDeparture;
            BindingItinerary = bindingItinerary;
            LimitDate = limitDate;
        }

        public bool IsEmpty()
        {
            // Every string must be blank, both flags false and both dates DateTime.MinValue. A
            // date set to anything else, such as a LimitDate one day after MinValue, already
            // yields false.
            return string.IsNullOrWhiteSpace(LRN) && string.IsNullOrWhiteSpace(DeclarationType) && string.IsNullOrWhiteSpace(AdditionalDeclarationType) && string.IsNullOrWhiteSpace(TIRCarnetNumber) && PresentationOfTheGoodsDateAndTime == DateTime.MinValue && string.IsNullOrWhiteSpace(Security) && !ReducedDatasetIndicator && string.IsNullOrWhiteSpace(SpecificCircumstanceIndicator) && string.IsNullOrWhiteSpace(CommunicationLanguageAtDeparture) && !BindingItinerary && LimitDate == DateTime.MinValue;
        }
    }
}
