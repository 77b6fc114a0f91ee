
/*
 * Records a country of origin and a region of dispatch, and counts as empty only when both strings
 * are null, empty or whitespace.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.11.5
    // Origin
    struct OriginType : IStructEmpty
    {
        public string CountryOfOrigin;
        public string RegionOfDispatch;

        public OriginType(string countryOfOrigin, string regionOfDispatch)
        {
            CountryOfOrigin = countryOfOrigin;
            RegionOfDispatch = regionOfDispatch;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfOrigin) && string.IsNullOrWhiteSpace(RegionOfDispatch);
        }
    }
}
