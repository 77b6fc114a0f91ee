/*
 * Describes a party by identification number, name and an AddressType address.
 */
namespace lit.Module.Generators.AES
{
    internal struct EntityType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;

        public EntityType(string identificationNumber, string name, AddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        /// <summary>
        /// Both strings must be blank, and the address's own IsEmpty must return true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }   //EntityType
}       //namespace
