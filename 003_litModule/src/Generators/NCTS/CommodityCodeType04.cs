/*
 * Holds a commodity code as a harmonised system subheading, a combined nomenclature code and two
 * lists of additional codes, with an emptiness check that looks only at the two main codes.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.6.2
    // Commodity code
    struct CommodityCodeType04 : IStructEmpty
    {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public string[] TARICAdditionalCode;
        public string[] NationalAdditionalCode;

        public CommodityCodeType04(string HSSubheadingCode, string CNCode, string[] TARICAdditionalCode, string[] NationalAdditionalCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            this.TARICAdditionalCode = TARICAdditionalCode;
            this.NationalAdditionalCode = NationalAdditionalCode;
        }

        /// <summary>
        /// Both arrays are ignored here, so a value that carries only additional codes still counts
        /// as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }
}
