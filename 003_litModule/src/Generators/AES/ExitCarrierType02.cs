/*
 * Describes an exit carrier with identification number, name, AddressType05 address and
 * ContactPersonType01 contact.
 */
namespace lit.Module.Generators.AES
{
    internal struct ExitCarrierType02 : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;
        public ContactPersonType01 ContactPerson;

        public ExitCarrierType02(string identificationNumber, string name, AddressType05 address, ContactPersonType01 contactPerson)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
            ContactPerson = contactPerson;
        }
        /// <summary>
        /// Empty only when both strings are blank and the nested address and contact person each
        /// report empty. Any one filled part, even a contact phone number, makes it false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty() && ContactPerson.IsEmpty();
        }
    }   //ExitCarrierType02
}       //namespace
