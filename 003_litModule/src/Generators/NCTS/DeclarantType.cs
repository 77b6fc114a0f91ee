/*
 * Groups a declarant's identification number, name, address and contact person; unlike most of
 * these types it has no IsEmpty, so emptiness must be judged from its parts.
 */
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.9
    // Declarant
    struct DeclarantType
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;
        public ContactPersonType ContactPerson;
        public DeclarantType(string Name, AddressType Address, string identificationNumber, ContactPersonType ContactPerson)
        {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }
    }
}
