/*
 * Wraps the MRN of a discharged procedure; IsEmpty is true when that MRN is null, empty or
 * whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct DischargeOfTheProcedureType : IStructEmpty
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
    }   //DischargeOfTheProcedureType
}       //namespace
