/*
 * Holds a commodity's HS subheading and combined nomenclature codes, plus arrays of TARIC and
 * national additional codes.
 */
namespace lit.Module.Generators.AES
{
    internal struct CommodityCodeType04 : IStructEmpty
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
        /// Only the two code strings are tested. A value that carries additional codes but has
        /// blank HS and CN codes still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }   //CommodityCodeType04
}   //namespace
