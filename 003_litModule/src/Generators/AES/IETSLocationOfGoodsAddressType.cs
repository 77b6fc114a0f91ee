/*
 * Holds the short address of a goods location: street and number in one string, postcode, city and
 * country.
 */
namespace lit.Module.Generators.AES
{
    internal struct IETSLocationOfGoodsAddressType : IStructEmpty
    {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public IETSLocationOfGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }
        /// <summary>
        /// True only when all four strings are null, empty or whitespace; a postcode alone makes it
        /// false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }   //IETSLocationOfGoodsAddressType
}       //namespace
