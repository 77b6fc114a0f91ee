/*
 * Holder of the transit procedure without a contact person: identification number, TIR holder
 * identification number, name and address, set once through the constructor and with no IsEmpty
 * check.
 */
using DevExpress.Xpo;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Holder of the transit procedure.
    /// <para>Securities are required.</para>
    /// </summary>
    struct HolderOfTheTransitProcedureType19
    {
        /// <inheritdoc cref="GenData.I069"/>
        public string IdentificationNumber;
        /// <inheritdoc cref="GenData.I070"/>
        public string TIRHolderIdentificationNumber;
        /// <inheritdoc cref="GenData.I268"/>
        public string Name;
        /// <inheritdoc cref="GenData.AddressType"/>
        public AddressType Address;

        /// <summary>
        /// Each argument goes to the field of the same position, with no validation.
        /// </summary>
        public HolderOfTheTransitProcedureType19(string identificationNumber, string tIRHolderIdentificationNumber, string name, AddressType address)
        {
            IdentificationNumber = identificationNumber;
            TIRHolderIdentificationNumber = tIRHolderIdentificationNumber;
            Name = name;
            Address = address;
        }
    }
}
