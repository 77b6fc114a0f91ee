/*
 * Packaging information: type, number and shipping marks of packages, each with a DE flag, plus
 * SequenceNumber and DiscrepancyType properties that implement IStructSequenceNumber and
 * IDiscrepancyType. A full constructor sets every flag and the position explicitly; a short one
 * takes only the three package values and fills the rest with defaults.
 */
using lit.Module.BusinessObjects.NCTS;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Informacije o pakovanju (pakovanja višestrukog ambalažnog motiva).
    /// </summary>
    struct PackagingType03_04_07 : IStructSequenceNumber, IDiscrepancyType
    {
        /// <inheritdoc cref="lit.Module.Generators.GenData.I067"/>
        public string TypeOfPackages;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I066"/>
        public string ShippingMarks;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I057"/>
        public int NumberOfPackages;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I067"/>
        public bool TypeOfPackagesDE;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I057"/>
        public bool NumberOfPackagesDE;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I066"/>
        public bool ShippingMarksDE;

        /// <summary>
        /// In a struct, this setter changes only the value it is called on, so setting it on a
        /// copied value leaves the original array element unchanged.
        /// </summary>
        public int SequenceNumber { get; set; }

        public DiscrepancyType DiscrepancyType { get; set; }

        public PackagingType03_04_07(DiscrepancyType discrepancyType, int sequenceNumber, string typeOfPackages, bool typeOfPackagesDE, int numberOfPackages, bool numberOfPackagesDE, string shippingMarks, bool shippingMarksDE)
        { 
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            TypeOfPackages = typeOfPackages;
            TypeOfPackagesDE = typeOfPackagesDE;
            NumberOfPackages = numberOfPackages;
            NumberOfPackagesDE = numberOfPackagesDE;
            ShippingMarks = shippingMarks;
            ShippingMarksDE = shippingMarksDE;
        }

        /// <summary>
        /// Short form: sets DiscrepancyType.None, sequence number 0 and all three DE flags false. A
        /// caller wanting a position other than 0 assigns SequenceNumber afterwards through its
        /// setter.
        /// </summary>
        public PackagingType03_04_07(string typeOfPackages, int numberOfPackages, string shippingMarks)
        {
            DiscrepancyType = DiscrepancyType.None;
            SequenceNumber = 0;
            TypeOfPackages = typeOfPackages;
            TypeOfPackagesDE = false;
            NumberOfPackages = numberOfPackages;
            ShippingMarksDE = false;
            ShippingMarks = shippingMarks;
            NumberOfPackagesDE = false;
        }
    }
}
