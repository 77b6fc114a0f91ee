/*
 * Groups an exporter's identification number, name and address; it does not implement
 * IStructEmpty, so no emptiness check exists at this level.
 */
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.7
    // Exporter
    struct ExporterType
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;
        public ExporterType(string Name, AddressType Address, string identificationNumber)
        {
            this.Name = Name;
            this.Address = Address;
            IdentificationNumber = identificationNumber;
        }
    }
}
