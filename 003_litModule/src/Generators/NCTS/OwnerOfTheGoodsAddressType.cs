/*
 * Holds the owner-of-the-goods address as street and number, postcode, city and country strings;
 * its shape and emptiness rule match IETSLocationOfGoodsAddressType.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // 3.2.32.2.1.2
    // Address
    struct OwnerOfTheGoodsAddressType : IStructEmpty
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
        /// All four strings must be blank; a City alone, for example, makes the address non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetAndNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
