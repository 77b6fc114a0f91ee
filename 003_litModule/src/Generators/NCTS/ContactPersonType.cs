/*
 * Holds a contact person's name, phone number and email address as plain strings, with no format
 * checks.
 */
using DevExpress.Utils.Design;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.10.1
    // Contact Person
    struct ContactPersonType : IStructEmpty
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
        /// Empty only when all three strings are null, empty or whitespace; any one filled field
        /// makes it non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(PhoneNumber);
        }
    }
}
