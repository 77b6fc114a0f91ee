/*
 * Wraps the MRN of the procedure being discharged and counts as empty when that MRN is null, empty
 * or whitespace.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.5
    // Discharge of the procedure
    struct DischargeOfTheProcedureType : IStructEmpty
    {
        public string MRN;

        public DischargeOfTheProcedureType(string MRN)
        {
            this.MRN = MRN;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(MRN);
        }
    }
}
