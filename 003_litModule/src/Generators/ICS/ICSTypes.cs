namespace lit.Module.Generators.ICS
{
    // Message parts that the structs in ICSDeclarationStructs.cs hold: ICS goods item containers (CONNR2) and packages
    // (PACGS2), and the seals and goods references of the transport equipment.
    internal struct CONNR2Type : IStructEmpty
    {
        public string ContainerNumber;
        public CONNR2Type(string containerNumber) { ContainerNumber = containerNumber; }
        public bool IsEmpty() => string.IsNullOrWhiteSpace(ContainerNumber);
    }

    internal struct PACGS2Type : IStructEmpty
    {
        public string MarksNumbersOfPackages;
        public string KindOfPackages;
        public int NumberOfPackages;
        public PACGS2Type(string marksNumbersOfPackages, string kindOfPackages, int numberOfPackages)
        {
            MarksNumbersOfPackages = marksNumbersOfPackages;
            KindOfPackages = kindOfPackages;
            NumberOfPackages = numberOfPackages;
        }
        public bool IsEmpty() => string.IsNullOrWhiteSpace(KindOfPackages) && string.IsNullOrWhiteSpace(MarksNumbersOfPackages) && NumberOfPackages == 0;
    }

    internal struct SEAID529Type
    {
        public string SealsIdentity;
    }

    internal struct GoodsReferenceType01_02_04
    {
        public int DeclarationGoodsItemNumber;
    }
}
