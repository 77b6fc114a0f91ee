/*
 * Holds two small code wrappers: a TARIC additional code, and a national additional code with its
 * CC qualifier. Each is empty only when all its strings are null, empty or whitespace.
 */
namespace lit.Module.Generators
{
    internal struct TARICAdditionalCodeType : IStructEmpty
    {
        public string TARICAdditionalCode;

        public bool IsEmpty() => string.IsNullOrWhiteSpace(TARICAdditionalCode);

        public TARICAdditionalCodeType(string TARICAdditionalCode)
        {
            this.TARICAdditionalCode = TARICAdditionalCode;
        }
    }

    internal struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;

        public string CCQualifier;

        /// <summary>
        /// A qualifier with no code still makes the national code non-empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(NationalAdditionalCode) && string.IsNullOrWhiteSpace(CCQualifier);

        public NationalAdditionalCodeType(string nationalAdditionalCode, string cCQualifier)
        {
            NationalAdditionalCode = nationalAdditionalCode;
            CCQualifier = cCQualifier;
        }
    }
}
