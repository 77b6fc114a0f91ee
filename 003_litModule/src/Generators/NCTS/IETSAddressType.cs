/*
 * Holds the IE015 address as eight strings covering two street lines, house number, PO box,
 * subdivision, postcode, city and country.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.25
    // Address
    // Ime 'AddressType' bi ovdje značilo 'IE015 tip'
    // pa naziv za adresu je drugačiji od IE007
    
    struct IETSAddressType : IStructEmpty
    {
        public string StreetNameLine1;
        public string StreetNameLine2;
        public string Number;
        public string PoBox;
        public string SubDivision;
        public string Postcode;
        public string City;
        public string Country;

        /// <summary>
        /// Each argument is stored unchanged in the field of the same name; nothing is trimmed, so
        /// whitespace-only values survive and are treated as blank only by IsEmpty.
        /// </summary>
        public IETSAddressType(string streetNameLine1, string streetNameLine2, string number, string poBox, string subDivision, string postcode, string city, string country)
        {
            StreetNameLine1 = streetNameLine1;
            StreetNameLine2 = streetNameLine2;
            Number = number;
            PoBox = poBox;
            SubDivision = subDivision;
            Postcode = postcode;
            City = city;
            Country = country;
        }

        public bool IsEmpty()
        {
            // True only when all eight strings are blank; a value that has just a Country, for
            // example, is not empty.
            return string.IsNullOrWhiteSpace(StreetNameLine1) && string.IsNullOrWhiteSpace(StreetNameLine2) && string.IsNullOrWhiteSpace(Number) && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
