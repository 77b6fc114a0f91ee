/*
 * Holds a structured address of eight strings, from two street lines, number and PO box through
 * subdivision, postcode, city and country, with an all-blank emptiness rule.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Its fields, constructor and IsEmpty match IETSAddressType field for field.
    /// </summary>
    struct IETS13AddressType : IStructEmpty
    {
        public string StreetNameLine1;
        public string StreetNameLine2;
        public string Number;
        public string PoBox;
        public string SubDivision;
        public string Postcode;
        public string City;
        public string Country;

        public IETS13AddressType(string streetNameLine1, string streetNameLine2, string number, string poBox, string subDivision, string postcode, string city, string country)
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
            // All eight fields are tested, though not in declaration order; a single non-blank
            // PoBox is enough for a non-empty result.
            return string.IsNullOrWhiteSpace(StreetNameLine1) && string.IsNullOrWhiteSpace(StreetNameLine2) && string.IsNullOrWhiteSpace(Number) && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
        }
    }
}
