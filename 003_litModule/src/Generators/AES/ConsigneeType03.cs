/*
 * Describes a consignee by identification number, name and AddressType05 address.
 */
namespace lit.Module.Generators.AES
{
    internal struct ConsigneeType03 : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public AddressType05 Address;

        public ConsigneeType03(string identificationNumber, string name, AddressType05 address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }
        /// <summary>
        /// True only if both strings are blank and the nested address's own IsEmpty also reports
        /// true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }   //ConsigneeType03
}       //namespace
