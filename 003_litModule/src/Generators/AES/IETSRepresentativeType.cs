/*
 * Identifies a representative by identification number and status.
 */
namespace lit.Module.Generators.AES
{
    internal struct IETSRepresentativeType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;

        /// <summary>
        /// Copies party.EORI as the identification number. The party is dereferenced here with no
        /// null check.
        /// </summary>
        public IETSRepresentativeType(BusinessObjects.Party party, string status)
        {
            IdentificationNumber = party.EORI;
            Status = status;
        }
        public IETSRepresentativeType(string identificationNumber, string status)
        {
            IdentificationNumber = identificationNumber;
            Status = status;
        }
        /// <summary>
        /// Both strings must be blank for true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status);
        }
    }   //IETSRepresentativeType
}       //namespace
