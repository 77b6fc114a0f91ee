/*
 * Holds a location-of-goods address as street and number in one string, plus postcode, city and
 * country.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.3.1.5
    // Address
    // Ovo je konkretna instanca pod-tipa IET007Address,
    // tu pod-instancu sam nazvao IETSLocationOfGoodsAddressType.
    struct IETSLocationOfGoodsAddressType : IStructEmpty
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
        /// Empty only when all four strings are blank; because street and number share one field, a
        /// lone house number still fills StreetAndNumber and makes the address non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
