/*
 * Holds a postal address as four plain strings: street and number, postcode, city and country.
 */
namespace lit.Module.Generators
{
    internal struct AddressType : IStructEmpty
    {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public AddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        /// <summary>
        /// True only when all four strings are null, empty or whitespace, so a single filled field
        /// makes the address non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
