/*
 * Holder of the transit procedure with identification number, TIR holder identification number,
 * name, address and contact person, filled once through the constructor. It has no IsEmpty, and it
 * differs from HolderOfTheTransitProcedureType19 only by the ContactPerson field.
 */
using DevExpress.Xpo;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Holder of the transit procedure.
    /// <para>Securities are required.</para>
    /// </summary>
    struct HolderOfTheTransitProcedureType14
    {
        /// <inheritdoc cref="GenData.I069"/>
        public string IdentificationNumber;
        /// <inheritdoc cref="GenData.I070"/>
        public string TIRHolderIdentificationNumber;
        /// <inheritdoc cref="GenData.I268"/>
        public string Name;
        /// <inheritdoc cref="GenData.AddressType"/>
        public AddressType Address;
        /// <inheritdoc cref="GenData.ContactPersonType"/>
        public ContactPersonType ContactPerson;

        /// <summary>
        /// Arguments are copied in field order with no checks; blank IDs or an empty address are
        /// stored as given.
        /// </summary>
        public HolderOfTheTransitProcedureType14(string identificationNumber, string tIRHolderIdentificationNumber, string name, AddressType address, ContactPersonType contactPerson)
        {
            IdentificationNumber = identificationNumber;
            TIRHolderIdentificationNumber = tIRHolderIdentificationNumber;
            Name = name;
            Address = address;
            ContactPerson = contactPerson;
        }
    }
}
