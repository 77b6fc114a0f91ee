/*
 * Describes a consignor by identification number, name and AddressType05 address.
 */
namespace lit.Module.Generators.AES
{
    internal struct ConsignorType03 : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;

        public ConsignorType03(string identificationNumber, string name, AddressType05 address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }
        /// <summary>
        /// True only when both strings are blank and the address's own IsEmpty returns true as
        /// well.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }   //ConsignorType03
}       //namespace
