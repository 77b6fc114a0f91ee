using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType24 : IStructEmpty
    {
        /// <inheritdoc cref="GenData.I012"/>
        public string LRN;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da se robe pripremaju za pomererje skladištenja.
        /// </summary>
        public bool StoringFlag;

        public ExportOperationType24(string LRN, bool storingFlag)
        {
            this.LRN = LRN;
            StoringFlag = storingFlag;
        }

        public bool IsEmpty()
        {
            // Empty only when the LRN is null or whitespace and the storing flag is false. A true
            // flag alone makes the record non-empty.
            return string.IsNullOrWhiteSpace(LRN) && !StoringFlag;
        }
    }
}
