/*
 * Holds delivery terms as five strings: an INCOTERM code, a UN/LOCODE, a free location, a country
 * and a text.
 */
namespace lit.Module.Generators.AES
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
        /// All five strings must be blank for true. A code on its own, such as an INCOTERMCode of
        /// "FCA" with everything else null, makes it false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(INCOTERMCode) && string.IsNullOrWhiteSpace(UN_LOCODE) && string.IsNullOrWhiteSpace(Location)
                && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(Text);
        }
    }   //DeliveryTermsType
}       //namespace
