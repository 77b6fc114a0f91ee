/*
 * Holds the country of origin and the country of preferential origin; it is empty only when both
 * are null, empty or whitespace, so either one alone keeps it non-empty.
 */
namespace lit.Module.Generators
{
    internal struct OriginType : IStructEmpty
    {
        public string CountryOfOrigin;
        public string CountryOfPreferentialOrigin;
        public OriginType(string countryOfOrigin, string countryOfPreferentialOrigin)
        {
            CountryOfOrigin = countryOfOrigin;
            CountryOfPreferentialOrigin = countryOfPreferentialOrigin;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfOrigin) && string.IsNullOrWhiteSpace(CountryOfPreferentialOrigin);
        }
    }
}
