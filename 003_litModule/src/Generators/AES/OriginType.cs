/*
 * Holds the country of origin and region of dispatch; IsEmpty needs both strings null, empty or
 * whitespace, so a region alone keeps it non-empty.
 */
namespace lit.Module.Generators.AES
{
    internal struct OriginType : IStructEmpty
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
    }   //OriginType
}       //namespace
