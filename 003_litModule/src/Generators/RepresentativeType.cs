/*
 * Holds a representative's identification number, status and contact person, built either from a
 * Party or from plain values.
 */
namespace lit.Module.Generators
{
    internal struct RepresentativeType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;
        public ContactPersonType ContactPerson;
        /// <summary>
        /// A null party gives an empty identification number; otherwise the party's EORI is used as
        /// it is.
        /// </summary>
        public RepresentativeType(BusinessObjects.Party party, ContactPersonType ContactPerson, string status)
        {
            IdentificationNumber = party == null ? "" : (party.EORI);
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
        /// Empty only when both the number and the status are blank and the contact person is
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status) && ContactPerson.IsEmpty();
        }
    }
}
