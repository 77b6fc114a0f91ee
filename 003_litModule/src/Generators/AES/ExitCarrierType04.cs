/*
 * Describes an exit carrier by identification number, name and AddressType05 address, without a
 * contact person.
 */
namespace lit.Module.Generators.AES
{
    internal struct ExitCarrierType04 : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;

        public ExitCarrierType04(string identificationNumber, string name, AddressType05 address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }
        /// <summary>
        /// Requires both strings to be blank and the address itself to report empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }   //ExitCarrierType04
}       //namespace
