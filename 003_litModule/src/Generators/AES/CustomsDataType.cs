/*
 * Records customs data for one sequence entry: MRN, final or partial shipment flag, package count,
 * gross mass and declaration goods item number.
 */
namespace lit.Module.Generators.AES
{
    internal struct CustomsDataType : IStructEmpty
    {
        public int SequenceNumber;
        public string MRN;
        public bool FinalOrPartialShipmentFlag;
        public int NumberOfPackages;
        public decimal GrossMass;
        public int DeclarationGoodsItemNumber;

        public CustomsDataType(int sequenceNumber, string mRN, bool finalOrPartialShipmentFlag, int numberOfPackages, decimal grossMass, int declarationGoodsItemNumber)
        {
            SequenceNumber = sequenceNumber;
            MRN = mRN;
            FinalOrPartialShipmentFlag = finalOrPartialShipmentFlag;
            NumberOfPackages = numberOfPackages;
            GrossMass = grossMass;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
        }
        /// <summary>
        /// Every field must be at its default for true: zero numbers, a false flag and a blank MRN.
        /// An item with SequenceNumber 1 and nothing else set is therefore not empty, and a
        /// GrossMass of 0.000m still compares equal to 0.
        /// </summary>
        public bool IsEmpty()
        {
            return SequenceNumber == 0 && string.IsNullOrWhiteSpace(MRN) && !FinalOrPartialShipmentFlag && NumberOfPackages == 0 && GrossMass == 0 && DeclarationGoodsItemNumber == 0;
        }
    }       //CustomsDataType
}       //namespace
