/*
 * Holds the goods owner's address as four strings: street and number, postcode, city and country.
 */
namespace lit.Module.Generators.AES
{
    internal struct OwnerOfTheGoodsAddressType : IStructEmpty
    {
        public string StreetAndNumber;
        public string Postcode;
        public string City;
        public string Country;

        public OwnerOfTheGoodsAddressType(string streetAndNumber, string postcode, string city, string country)
        {
            StreetAndNumber = streetAndNumber;
            Postcode = postcode;
            City = city;
            Country = country;
        }
        /// <summary>
        /// All four must be null, empty or whitespace for true; a postcode on its own makes it
        /// false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }   //OwnerOfTheGoodsAddressType
}       //namespace
