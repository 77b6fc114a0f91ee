/*
 * Holds an HS subheading code and a combined nomenclature code for a commodity; IsEmpty is true
 * only when both are null, empty or whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct CommodityCodeType02 : IStructEmpty
    {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;

        public CommodityCodeType02(string HSSubheadingCode, string CNCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }   //CommodityCodeType02
}   //namespace
