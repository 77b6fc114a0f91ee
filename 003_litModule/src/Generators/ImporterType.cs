/*
 * Holds an importer's identification number, name, OIB indicator, a flag marking the importer as a
 * person, and an address. It has no IsEmpty and does not implement IStructEmpty.
 */
namespace lit.Module.Generators
{
    internal struct ImporterType
    {
        public ImporterType(string identificationNumber, string name, bool oibIndicator, AddressType address, bool isPerson)
        {
            IdentificationNumber = identificationNumber;
            this.IsPerson = isPerson;
            Name = name;
            OibIndicator = oibIndicator;
            Address = address;
        }
        public string IdentificationNumber;
        public string Name;
        public bool OibIndicator;
        public bool IsPerson;
        public AddressType Address;
    }
}
