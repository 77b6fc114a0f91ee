/*
 * Identifies a location by house number, postcode and country instead of a full street address.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.3.1.6
    // Postcode address
    struct IETSLocationOfGoodsPostcodeAddressType : IStructEmpty
    {
        public string HouseNumber;
        public string Postcode;
        public string Country;

        public IETSLocationOfGoodsPostcodeAddressType(string houseNumber, string postcode, string country)
        {
            HouseNumber = houseNumber;
            Postcode = postcode;
            Country = country;
        }

        /// <summary>
        /// All three must be blank for it to be empty; a postcode alone makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HouseNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
