/*
 * Pairs an identification number with a role for an additional supply chain actor; IsEmpty is true
 * only when both strings are null, empty or whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct AdditionalSupplyChainActorType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Role;

        public AdditionalSupplyChainActorType(string identificationNumber, string role)
        {
            IdentificationNumber = identificationNumber;
            Role = role;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Role);
        }
    }   //AdditionalSupplyChainActorType
}       //namespace
