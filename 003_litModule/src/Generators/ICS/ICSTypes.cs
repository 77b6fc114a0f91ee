namespace lit.Module.Generators.ICS
{
    // Message parts that the structs in INT2.cs hold: ICS goods item containers (CONNR2) and packages
    // (PACGS2), and the parts of the location, equipment and consignment structs.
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

    internal struct CustomsOfficeType : IStructEmpty
    {
        public string ReferenceNumber;
        public bool IsEmpty() => string.IsNullOrWhiteSpace(ReferenceNumber);
    }

    internal struct GNSSType : IStructEmpty
    {
        public string Latitude;
        public string Longitude;
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Latitude) && string.IsNullOrWhiteSpace(Longitude);
    }

    internal struct EconomicOperatorType03 : IStructEmpty
    {
        public string IdentificationNumber;
        public bool IsEmpty() => string.IsNullOrWhiteSpace(IdentificationNumber);
    }

    internal struct PostcodeAddressType02 : IStructEmpty
    {
        public string HouseNumber;
        public string Postcode;
        public string Country;
        public bool IsEmpty() => string.IsNullOrWhiteSpace(HouseNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(Country);
    }

    internal struct SEAID529Type
    {
        public string SealsIdentity;
    }

    internal struct GoodsReferenceType01_02_04
    {
        public int DeclarationGoodsItemNumber;
    }

    internal struct PackagingType03_04_07
    {
        public string TypeOfPackages;
        public int NumberOfPackages;
        public string ShippingMarks;
    }

    internal struct CarrierType04
    {
        public string IdentificationNumber;
    }
}
