/*
 * Holds a declarant's identification number, name, AddressType05 address and ContactPersonType01
 * contact; it declares no IsEmpty.
 */
namespace lit.Module.Generators.AES
{
    internal struct DeclarantType09
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;
        public ContactPersonType01 ContactPerson;

        /// <summary>
        /// Arguments start with name and address, not with the identification number, so the order
        /// differs from the field list.
        /// </summary>
        public DeclarantType09(string Name, AddressType05 Address, string identificationNumber, ContactPersonType01 ContactPerson)
        {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }
    }   //DeclarantType09
}       //namespace
