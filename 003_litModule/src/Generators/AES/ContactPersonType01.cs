/*
 * Holds a contact person's name, phone number and email address as plain strings.
 */
namespace lit.Module.Generators.AES
{
    internal struct ContactPersonType01 : IStructEmpty
    {
        public string Name;
        public string PhoneNumber;

        public string EmailAddress;

        public ContactPersonType01(string name, string phoneNumber, string emailAddress)
        {
            Name = name;
            PhoneNumber = phoneNumber;
            EmailAddress = emailAddress;
        }
        /// <summary>
        /// All three strings must be null, empty or whitespace for true. A phone number on its own
        /// already makes the contact non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(PhoneNumber);
        }
    }   //ContactPersonType01
}//namespace
