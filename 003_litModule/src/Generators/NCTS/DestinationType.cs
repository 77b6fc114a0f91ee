/*
 * Records a destination country, region and a CCQualifier string for an IE015 message.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.28
    // Destination
    struct DestinationType : IStructEmpty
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
        /// All three strings must be blank for an empty result; for example, a region alone with no
        /// country still counts as non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDestination) && string.IsNullOrWhiteSpace(RegionOfDestination) && string.IsNullOrWhiteSpace(CCQualifier);
        }
    }
}
