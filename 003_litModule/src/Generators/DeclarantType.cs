/*
 * Holds a declarant's identification number, name, OIB indicator flag, address and contact person.
 * Unlike most structs here it does not implement IStructEmpty and has no IsEmpty check.
 */
namespace lit.Module.Generators
{
    internal struct DeclarantType
    {
        public string IdentificationNumber;
        public string Name;
        public bool OibIndicator;
        public AddressType Address;
        public ContactPersonType ContactPerson;
        public DeclarantType(string identificationNumber, string name, bool oibIndicator, AddressType address, ContactPersonType ContactPerson)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            OibIndicator = oibIndicator;
            Address = address;
            this.ContactPerson = ContactPerson;
        }
    }
}
