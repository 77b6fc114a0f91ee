/*
 * Holds a commodity's HS subheading and combined nomenclature codes, together with arrays of TARIC
 * and national additional codes.
 */
namespace lit.Module.Generators.AES
{
    internal struct CommodityCodeType05 : IStructEmpty
    {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public string[] TARICAdditionalCode;
        public string[] NationalAdditionalCode;

        public CommodityCodeType05(string HSSubheadingCode, string CNCode, string[] TARICAdditionalCode, string[] NationalAdditionalCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            this.TARICAdditionalCode = TARICAdditionalCode;
            this.NationalAdditionalCode = NationalAdditionalCode;
        }

        /// <summary>
        /// The TARIC and national arrays play no part here. A value with three TARIC codes but
        /// whitespace HS and CN codes reports true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }   //CommodityCodeType05
}       //namespace
