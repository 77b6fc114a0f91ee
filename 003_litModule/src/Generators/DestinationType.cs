/*
 * Holds the country and region of destination plus a CC qualifier, each as a string.
 */
namespace lit.Module.Generators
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
        /// Empty only when all three are null, empty or whitespace, so a qualifier alone keeps it
        /// non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDestination) && string.IsNullOrWhiteSpace(RegionOfDestination) && string.IsNullOrWhiteSpace(CCQualifier);
        }
    }
}
