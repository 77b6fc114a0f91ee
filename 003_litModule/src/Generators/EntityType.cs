/*
 * Holds a party's identification number, name and address; IsEmpty is true only when both strings
 * are blank and the nested AddressType reports itself empty.
 */
using System;

namespace lit.Module.Generators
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

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }
}
