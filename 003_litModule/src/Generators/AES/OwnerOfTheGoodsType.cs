/*
 * Describes the owner of the goods by identification number, name and an
 * OwnerOfTheGoodsAddressType.
 */
namespace lit.Module.Generators.AES
{
    internal struct OwnerOfTheGoodsType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Name;
        public OwnerOfTheGoodsAddressType Address;

        public OwnerOfTheGoodsType(string identificationNumber, string name, OwnerOfTheGoodsAddressType address)
        {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }
        /// <summary>
        /// True when both strings are blank and the nested address reports empty through its own
        /// four-field check.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
        }
    }       //OwnerOfTheGoodsType
}       //namespace
