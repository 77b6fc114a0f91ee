/*
 * Holds a structured address: two street lines, house number, PO box, subdivision, postcode, city
 * and country. IsEmpty tests all eight strings.
 */
namespace lit.Module.Generators.AES
{
    internal struct IETS13AddressType : IStructEmpty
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
        /// The eight string parameters run street lines, number, PO box, subdivision, postcode,
        /// city, country; since they are all strings, the compiler cannot catch swapped arguments.
        /// </summary>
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
        /// <summary>
        /// Checks every field, though not in declaration order. A lone country code such as "DE"
        /// makes the result false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(StreetNameLine1) && string.IsNullOrWhiteSpace(StreetNameLine2) && string.IsNullOrWhiteSpace(Number)
                && string.IsNullOrWhiteSpace(PoBox) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(City)
                && string.IsNullOrWhiteSpace(SubDivision) && string.IsNullOrWhiteSpace(Country);
        }
    }       //IETS13AddressType
}       //namespace
