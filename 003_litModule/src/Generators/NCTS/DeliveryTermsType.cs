/*
 * Holds delivery terms as five strings: an INCOTERM code, a UN/LOCODE, a location, a country and
 * free text.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.21
    // Delivery terms
    
    struct DeliveryTermsType : IStructEmpty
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
        /// Empty only if every one of the five strings is blank; a lone free-text value is enough
        /// to make it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(INCOTERMCode) && string.IsNullOrWhiteSpace(UN_LOCODE) && string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(Text);
        }
    }
}
