namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType26 : IStructEmpty
    {
        /// <inheritdoc cref="GenData.I009"/>
        public string MRN;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da se robe pripremaju za pomererje skladištenja.
        /// </summary>
        public bool StoringFlag;

        public ExportOperationType26(string MRN, bool storingFlag)
        {
            this.MRN = MRN;
            StoringFlag = storingFlag;
        }

        public bool IsEmpty()
        {
            // Empty only when the MRN is blank and the storing flag is false. A true flag alone
            // makes the record non-empty.
            return string.IsNullOrWhiteSpace(MRN) && !StoringFlag;
        }
    }
}
