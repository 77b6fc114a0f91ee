/*
 * Consignee data (an identification number, a name and an address) that reports through IsEmpty
 * when none of the three carries data.
 */
using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct ConsigneeType05 : IStructEmpty
    {
        /// <inheritdoc cref="lit.Module.Generators.GenData.I145"/>
        public string IdentificationNumber;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I146"/>
        public string Name;
        /// <inheritdoc cref="lit.Module.Generators.GenData.AddressType"/>
        public AddressType Address;

        public ConsigneeType05(string identificationNumber, string name, AddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        public bool IsEmpty()
        {
            // The checks run left to right and stop at the first false, so Address.IsEmpty is
            // called only when both strings are null, empty or whitespace.
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }
}
