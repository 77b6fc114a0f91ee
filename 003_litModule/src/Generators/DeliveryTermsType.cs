/*
 * Holds delivery terms as an INCOTERM code, a UN/LOCODE, a location, a country and free text.
 */
namespace lit.Module.Generators
{
    internal struct DeliveryTermsType : IStructEmpty
    {
        public string INCOTERMCode;
        public string UN_LOCODE;
        public string Location;
        public string Country;
        public string Text;

        public DeliveryTermsType(string incotermCode, string un_LOCODE, string location, string country, string text)
        {
            INCOTERMCode = incotermCode;
            UN_LOCODE = un_LOCODE;
            Location = location;
            Country = country;
            Text = text;
        }

        /// <summary>
        /// True only when all five strings are null, empty or whitespace, so a location or text
        /// alone, with no code, keeps the terms non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(INCOTERMCode) && string.IsNullOrWhiteSpace(UN_LOCODE) && string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(Text);
        }
    }
}
