/*
 * Holds the destination country and region plus a CCQualifier string.
 */
namespace lit.Module.Generators.AES
{
    internal struct DestinationType : IStructEmpty
    {
        public string CountryOfDestination;
        public string RegionOfDestination;
        public string CCQualifier;

        public DestinationType(string countryOfDestination, string regionOfDestination, string cCQualifier)
        {
            CountryOfDestination = countryOfDestination;
            RegionOfDestination = regionOfDestination;
            CCQualifier = cCQualifier;
        }
        /// <summary>
        /// True only when country, region and CCQualifier are all null, empty or whitespace. A
        /// region given without a country still counts as filled.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDestination) && string.IsNullOrWhiteSpace(RegionOfDestination) && string.IsNullOrWhiteSpace(CCQualifier);
        }
    }       //DestinationType
}       //namespace
