/*
 * Holds an address made of the same eight string fields as IETS13AddressType: street lines,
 * number, PO box, subdivision, postcode, city and country.
 */
namespace lit.Module.Generators.AES
{
    internal struct IETSAddressType : IStructEmpty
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
        /// All eight parameters are strings, given in field order, so a postcode passed in the city
        /// slot compiles without complaint.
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
        /// <summary>
        /// Every field is checked. Whitespace counts as blank, and any one real value, such as a PO
        /// box alone, makes it false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetNameLine1) && string.IsNullOrWhiteSpace(StreetNameLine2) && string.IsNullOrWhiteSpace(Number) 
                && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City) 
                && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
        }
    }   //IETSAddressType
}       //namespace
