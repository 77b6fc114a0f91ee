/*
 * Wraps one TARIC additional code string; IsEmpty is true when that string is null, empty or
 * whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct TARICAdditionalCodeType : IStructEmpty
    {
        public string TARICAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TARICAdditionalCode);
        }

        public TARICAdditionalCodeType(string TARICAdditionalCode)
        {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }   //TARICAdditionalCodeType
}       //namespace
