/*
 * Holds a declarant's identification number, name, address and contact person, and is empty only
 * when both strings are blank and both nested parts are empty.
 */
namespace lit.Module.Generators
{
    internal struct BasicDeclarantType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;
        public ContactPersonType ContactPerson;
        /// <summary>
        /// The identification number is the third parameter even though it is the first field.
        /// </summary>
        public BasicDeclarantType(string Name, AddressType Address, string identificationNumber, ContactPersonType ContactPerson)
        {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty() && ContactPerson.IsEmpty();
        }
    }
}
