/*
 * Identifies a representative by identification number, status and a ContactPersonType contact. It
 * can be built either from a party or from raw values.
 */
namespace lit.Module.Generators.AES
{
    internal struct RepresentativeType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;
        public ContactPersonType ContactPerson;

        public RepresentativeType(BusinessObjects.Party party, ContactPersonType ContactPerson, string status)
        {
            // The cast to object forces a reference null test that bypasses any == overload on
            // Party. A null party yields "" instead of reading EORI.
            IdentificationNumber = (object)party == null ? "" : party.EORI;
            this.ContactPerson = ContactPerson;
            Status = status;
        }
        public RepresentativeType(string identificationNumber, string status, ContactPersonType contactPerson)
        {
            IdentificationNumber = identificationNumber;
            Status = status;
            ContactPerson = contactPerson;
        }
        /// <summary>
        /// Needs both strings blank and an empty contact person.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status) && ContactPerson.IsEmpty();
        }
    }   //RepresentativeType
}//namespace
