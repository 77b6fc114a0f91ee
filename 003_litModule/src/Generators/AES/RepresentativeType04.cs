/*
 * Identifies a representative by identification number, status and a ContactPersonType01 contact,
 * built either from a party or from raw values.
 */
namespace lit.Module.Generators.AES
{
    internal struct RepresentativeType04 : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;
        public ContactPersonType01 ContactPerson;

        /// <summary>
        /// The arguments here run party, contact, status, while the string constructor takes
        /// identification number, status, contact.
        /// </summary>
        public RepresentativeType04(BusinessObjects.Party party, ContactPersonType01 ContactPerson, string status)
        {
            // The cast to object makes this a plain reference null test. A null party gives an
            // empty identification number rather than a dereference of EORI.
            IdentificationNumber = (object)party == null ? "" : party.EORI;
            this.ContactPerson = ContactPerson;
            Status = status;
        }
        public RepresentativeType04(string identificationNumber, string status, ContactPersonType01 contactPerson)
        {
            IdentificationNumber = identificationNumber;
            Status = status;
            ContactPerson = contactPerson;
        }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status) && ContactPerson.IsEmpty();
        }
    }   //RepresentativeType04
}//namespace
