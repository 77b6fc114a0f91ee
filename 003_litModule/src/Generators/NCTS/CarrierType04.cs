/*
 * Holds a carrier's identification number and contact person, and reports through IsEmpty whether
 * both are blank.
 */
using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct CarrierType04 : IStructEmpty
    {
        public string IdentificationNumber;
        public ContactPersonType ContactPerson;

        public CarrierType04(string identificationNumber, ContactPersonType contactPerson)
        {
            IdentificationNumber = identificationNumber;
            ContactPerson = contactPerson;
        }

        public bool IsEmpty()
        {
            // Whitespace-only IDs count as blank; the contact person decides the rest.
            return string.IsNullOrWhiteSpace(IdentificationNumber) && ContactPerson.IsEmpty();
        }
    }
}
