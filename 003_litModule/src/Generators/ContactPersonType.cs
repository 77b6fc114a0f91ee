/*
 * Holds a contact's name, phone number and email address; IsEmpty is true only when all three are
 * null, empty or whitespace.
 */
namespace lit.Module.Generators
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

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(PhoneNumber);
        }
    }
}
