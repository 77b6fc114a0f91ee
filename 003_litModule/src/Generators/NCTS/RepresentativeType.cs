/*
 * Holds an IE007 representative as an identification number, a status and a contact person, and
 * can be built from a Party or from raw values.
 */
using DevExpress.Utils.Design;
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.10
    // Representative
    struct RepresentativeType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;
        public ContactPersonType ContactPerson;
        public RepresentativeType(Party party, ContactPersonType ContactPerson, string status)
        {
            // A null party yields an empty identification number instead of an exception.
            IdentificationNumber = party == null ? "" : party.EORI;
            this.ContactPerson = ContactPerson;
            Status = status;
        }

        public RepresentativeType(string identificationNumber, string status, ContactPersonType contactPerson)
        {
            IdentificationNumber = identificationNumber;
            Status = status;
            ContactPerson = contactPerson;
        }

        public bool IsEmpty()
        {
            // For example, a null party with a blank status and an all-blank contact person gives
            // true.
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status) && ContactPerson.IsEmpty();
        }
    }
}
