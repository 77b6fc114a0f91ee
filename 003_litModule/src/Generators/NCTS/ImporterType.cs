/*
 * Groups an importer's identification number, name, address and two flags, OibIndicator and
 * IsPerson; it has no emptiness check.
 */
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.6
    // Importer
    struct ImporterType
    {
        public string IdentificationNumber;
        public string Name;
        public bool OibIndicator;
        public bool IsPerson;
        public IETSAddressType Address;
        
        /// <summary>
        /// isPerson comes last in the argument list, after the address, rather than beside the
        /// other flag.
        /// </summary>
        public ImporterType(string identificationNumber, string name, bool oibIndicator, IETSAddressType address, bool isPerson)
        {
            IdentificationNumber = identificationNumber;
            IsPerson = isPerson;
            Name = name;
            OibIndicator = oibIndicator;
            Address = address;
        }
    }
}
