/*
 * Identifies a declarant by identification number and a ContactPersonType01.
 */
namespace lit.Module.Generators.AES
{
    internal struct DeclarantType08 : IStructEmpty
    {
        public string IdentificationNumber;
        public ContactPersonType01 ContactPerson;

        public DeclarantType08(string identificationNumber, ContactPersonType01 ContactPerson)
        {
            IdentificationNumber = identificationNumber;
            this.ContactPerson = ContactPerson;
        }
        /// <summary>
        /// Needs a blank identification number and a contact person whose own IsEmpty returns true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && ContactPerson.IsEmpty();
        }
    }   //DeclarantType08
}       //namespace
