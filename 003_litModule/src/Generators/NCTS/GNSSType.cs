/*
 * Holds a GNSS position as latitude and longitude strings, stored as given without parsing or
 * range checks, and counts as empty only when both are blank.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.3.1.1
    // GNSS
#pragma warning disable IDE1006 // Naming Styles
    struct GNSSType : IStructEmpty
    #pragma warning restore IDE1006 // Naming Styles
    {
        public string Latitude;
        public string Longitude;

        public GNSSType(string latitude, string longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Latitude) && string.IsNullOrWhiteSpace(Longitude);
        }
    }
}
