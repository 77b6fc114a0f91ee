/*
 * Transit operation header: LRN and MRN, declaration types, TIR carnet number, goods presentation
 * time, security, reduced dataset and binding itinerary flags, specific circumstance indicator,
 * communication language at departure, amendment flag and limit date. The constructor copies each
 * argument unchecked in field order, and IsEmpty reports whether the header carries any data.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType04 : IStructEmpty
    {
        public string LRN;
        public string MRN;
        public string DeclarationType;
        public string AdditionalDeclarationType;
        public string TIRCarnetNumber;
        public DateTime PresentationOfTheGoodsDateAndTime;
        public string Security;
        public bool ReducedDatasetIndicator;
        public string SpecificCircumstanceIndicator;
        public string CommunicationLanguageAtDeparture;
        public bool BindingItinerary;
        public bool AmendmentTypeFlag;
        public DateTime LimitDate;

        /// <summary>
        /// The LRN and MRN parameters share the field names, so this. picks out the fields.
        /// </summary>
        public TransitOperationType04(string LRN, string MRN, string declarationType, string additionalDeclarationType, string tIRCarnetNumber, DateTime presentationOfTheGoodsDateAndTime, string security, bool reducedDatasetIndicator, string specificCircumstanceIndicator, string communicationLanguageAtDeparture, bool bindingItinerary, bool amendmentTypeFlag, DateTime limitDate)
        {
            this.LRN = LRN;
            this.MRN = MRN;
            DeclarationType = declarationType;
            AdditionalDeclarationType = additionalDeclarationType;
            TIRCarnetNumber = tIRCarnetNumber;
            PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime;
            Security = security;
            ReducedDatasetIndicator = reducedDatasetIndicator;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            CommunicationLanguageAtDeparture = communicationLanguageAtDeparture;
            BindingItinerary = bindingItinerary;
            AmendmentTypeFlag = amendmentTypeFlag;
            LimitDate = limitDate;
        }

        public bool IsEmpty()
        {
            // Empty requires every checked string to be blank, every flag false and both dates
            // equal to DateTime.MinValue. Example: all fields blank except ReducedDatasetIndicator
            // = true gives false, since one && term fails.
            return string.IsNullOrWhiteSpace(LRN) && string.IsNullOrWhiteSpace(DeclarationType) && string.IsNullOrWhiteSpace(AdditionalDeclarationType) && string.IsNullOrWhiteSpace(TIRCarnetNumber) && PresentationOfTheGoodsDateAndTime == DateTime.MinValue && string.IsNullOrWhiteSpace(Security) && !ReducedDatasetIndicator && string.IsNullOrWhiteSpace(SpecificCircumstanceIndicator) && string.IsNullOrWhiteSpace(CommunicationLanguageAtDeparture) && !BindingItinerary && !AmendmentTypeFlag && LimitDate == DateTime.MinValue;
        }
    }
}
