/*
 * Holds an IE015 representative as an identification number and a status, and can be built from a
 * Party or from a raw number.
 */
using DevExpress.Utils.Design;
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.6
    // Representative
    
    struct IETSRepresentativeType : IStructEmpty
    {
        public string IdentificationNumber;
        public string Status;

        /// <summary>
        /// The number is taken from party.EORI with no null check, so party must not be null.
        /// </summary>
        public IETSRepresentativeType(Party party, string status)
        {
            IdentificationNumber = party.EORI;
            Status = status;
        }

        public IETSRepresentativeType(string identificationNumber, string status)
        {
            IdentificationNumber = identificationNumber;
            Status = status;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Status);
        }
    }
}
