/*
 * Defines two single-string wrappers, one for a TARIC additional code and one for a national
 * additional code, each empty when its string is null, empty or whitespace.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.6.2.1
    // TARIC additional code
#pragma warning disable MA0053 // Make class sealed - this is a struct
    struct TARICAdditionalCodeType : IStructEmpty
    #pragma warning restore MA0053 // Make class sealed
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
    }

    /// <summary>
    /// Follows the same pattern as the TARIC wrapper, holding a national additional code;
    /// CommodityCodeType04 keeps such codes as plain string arrays rather than as these structs.
    /// </summary>
    struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(NationalAdditionalCode);
        }

        public NationalAdditionalCodeType(string nationalAdditionalCode)
        {
            NationalAdditionalCode = nationalAdditionalCode;
        }
    }
}
