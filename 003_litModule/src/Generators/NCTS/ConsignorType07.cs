/*
 * Consignor data (an identification number, a name and an address) that reports through IsEmpty
 * when all three are blank.
 */
using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct ConsignorType07 : IStructEmpty
    {
        /// <inheritdoc cref="GenData.I142"/>
        public string IdentificationNumber;
        /// <inheritdoc cref="GenData.I143"/>
        public string Name;
        /// <inheritdoc cref="GenData.AddressType"/>
        public AddressType Address;

        public ConsignorType07(string identificationNumber, string name, AddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        public bool IsEmpty()
        {
            // Example: a null ID, a name of "  " and an empty address return true; any
            // non-whitespace character in either string returns false.
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }
}
