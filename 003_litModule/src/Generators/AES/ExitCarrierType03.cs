/*
 * Identifies an exit carrier by identification number and contact person only.
 */
namespace lit.Module.Generators.AES
{
    internal struct ExitCarrierType03 : IStructEmpty
    {
        public string IdentificationNumber;
        public ContactPersonType01 ContactPerson;

        public ExitCarrierType03(string identificationNumber, ContactPersonType01 contactPerson)
        {
            IdentificationNumber = identificationNumber;
            ContactPerson = contactPerson;
        }
        /// <summary>
        /// True when the number is blank and the contact person's own IsEmpty is true.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && ContactPerson.IsEmpty();
        }
    }   //ExitCarrierType03
}       //namespace
