namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType31 : IStructEmpty
    {
        /// <inheritdoc cref="GenData.I009"/>
        public string MRN;
        /// <inheritdoc cref="GenData.I038"/>
        public string SpecificCircumstanceIndicator;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da se robe pripremaju za pomererje skladištenja.
        /// </summary>
        public bool StoringFlag;

        public ExportOperationType31(string MRN, string specificCircumstanceIndicator, bool storingFlag)
        {
            this.MRN = MRN;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            StoringFlag = storingFlag;
        }

        public bool IsEmpty()
        {
            // All three values must be unset for the record to be empty. A true storing flag or
            // any non-blank indicator makes it non-empty.
            return string.IsNullOrWhiteSpace(MRN) && string.IsNullOrWhiteSpace(SpecificCircumstanceIndicator) && !StoringFlag;
        }
    }
}
