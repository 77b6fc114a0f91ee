/*
 * Holds an MRN and free text on other things to report; IsEmpty is true only when both strings are
 * null, empty or whitespace.
 */
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType15 : IStructEmpty
    {
        public string MRN;
        public string OtherThingsToReport;

        public TransitOperationType15(string MRN, string otherThingsToReport)
        {
            this.MRN = MRN;
            OtherThingsToReport = otherThingsToReport;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(OtherThingsToReport) && string.IsNullOrWhiteSpace(MRN);
        }
    }
}
