/*
 * Holds a contact person's name, phone number and email address.
 */
namespace lit.Module.Generators.AES
{
    internal struct ContactPersonType : IStructEmpty
    {
        public string Name;
        public string PhoneNumber;
        public string EmailAddress;

        public ContactPersonType(string name, string phoneNumber, string emailAddress)
        {
            Name = name;
            PhoneNumber = phoneNumber;
            EmailAddress = emailAddress;
        }
        /// <summary>
        /// Each of the three strings must be null, empty or whitespace for true. One filled field,
        /// such as an email address alone, makes it false.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(PhoneNumber);
        }
    }   //ContactPersonType
}       //namespace
