/*
 * Plain value structs carry party, contact, reference, date, commodity and measurement data for
 * the ICS2 generator. Most of them implement IStructEmpty through an IsEmpty method. IsEmpty
 * returns true only when every field is blank: strings are null or whitespace (or null or empty in
 * a few types), arrays have length zero, nested structs report empty, dates equal
 * DateTime.MinValue and numbers are zero. The party structs nest AddressType and
 * CommunicationType, so their emptiness also depends on those types' own IsEmpty checks.
 * PackagingType02 and WeightType have no emptiness check.
 */
using System;

namespace lit.Module.Generators.ICS2
{
    /// <summary>
    /// Party record with a name, identification number, person type, address and a list of
    /// communication entries.
    /// </summary>
    internal struct BuyerType : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;
        public string TypeOfPerson;

        public AddressType Address;
        public CommunicationType[] Communication;

        /// <summary>
        /// The parameter order puts identificationNumber before name, which is not the order the
        /// fields are declared in, so positional callers must pass the identifier first.
        /// </summary>
        public BuyerType(string identificationNumber, string name, string typeOfPerson, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.TypeOfPerson = typeOfPerson;   
            this.Address = address;
            this.Communication = communication;
        }

        /// <summary>
        /// Communication must be a non-null array before this is called, because Length is read
        /// directly; default(BuyerType) leaves it null. The &amp;&amp; chain stops at the first
        /// non-blank field, so a buyer with Name "Acme" returns false without reading Communication
        /// or Address. With IdentificationNumber "  ", Name null, TypeOfPerson "" and an empty
        /// array, the result is whatever Address.IsEmpty() returns.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && String.IsNullOrWhiteSpace(this.TypeOfPerson) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// SellerType has the same fields, constructor order and emptiness rule as BuyerType.
    /// </summary>
    internal struct SellerType : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;
        public string TypeOfPerson;

        public AddressType Address;
        public CommunicationType[] Communication;

        public SellerType(string identificationNumber, string name, string typeOfPerson, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.TypeOfPerson = typeOfPerson;   
            this.Address = address;
            this.Communication = communication;
        }

        /// <summary>
        /// The same non-null precondition on Communication and the same short-circuit order apply
        /// as in BuyerType.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && String.IsNullOrWhiteSpace(this.TypeOfPerson) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// ConsigneeType has the same field set and emptiness rule as the other four-part party
    /// structs.
    /// </summary>
    internal struct ConsigneeType : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;
        public string TypeOfPerson;

        public AddressType Address;
        public CommunicationType[] Communication;

        public ConsigneeType(string identificationNumber, string name, string typeOfPerson, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.TypeOfPerson = typeOfPerson;
            this.Address = address;
            this.Communication = communication;
        }

        /// <summary>
        /// This is empty only when all three strings are whitespace or null, Communication has no
        /// entries and the address reports empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && String.IsNullOrWhiteSpace(this.TypeOfPerson) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// ConsignorType has the same field set, constructor order and emptiness rule as the other
    /// party structs.
    /// </summary>
    internal struct ConsignorType : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;
        public string TypeOfPerson;

        public AddressType Address;
        public CommunicationType[] Communication;

        public ConsignorType(string identificationNumber, string name, string typeOfPerson, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.TypeOfPerson = typeOfPerson;
            this.Address = address;
            this.Communication = communication;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && String.IsNullOrWhiteSpace(this.TypeOfPerson) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// Carrier party variant that has no TypeOfPerson field, so only name, identifier, address and
    /// communication decide emptiness.
    /// </summary>
    internal struct CarrierType03 : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;

        public AddressType Address;
        public CommunicationType[] Communication;

        public CarrierType03(string identificationNumber, string name, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.Address = address;
            this.Communication = communication;
        }

        /// <summary>
        /// Communication must be non-null here as well, because its Length is read once both
        /// strings are blank.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// Declarant variant with the same shape and emptiness rule as CarrierType03.
    /// </summary>
    internal struct DeclarantType : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;

        public AddressType Address;
        public CommunicationType[] Communication;

        public DeclarantType(string identificationNumber, string name, AddressType address, CommunicationType[] communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.Address = address;
            this.Communication = communication;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && this.Communication.Length == 0 && this.Address.IsEmpty();
        }
    }

    /// <summary>
    /// Declarant variant that holds one CommunicationType instead of an array and uses
    /// Address02Type for its address.
    /// </summary>
    internal struct DeclarantType01 : IStructEmpty
    {
        public string Name;
        public string IdentificationNumber;

        public Address02Type Address;
        public CommunicationType Communication;

        public DeclarantType01(string identificationNumber, string name, Address02Type address, CommunicationType communication)
        {
            this.Name = name;
            this.IdentificationNumber = identificationNumber;
            this.Address = address;
            this.Communication = communication;
        }

        /// <summary>
        /// Because Communication is a single struct, emptiness is delegated to its own IsEmpty
        /// rather than to an array length, so no null array can arise here.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber) && String.IsNullOrWhiteSpace(this.Name) && this.Communication.IsEmpty() && this.Address.IsEmpty();    
        }
    }

    /// <summary>
    /// Declarant reduced to an identification number. It is empty when that number is null or
    /// whitespace.
    /// </summary>
    internal struct DeclarantType03 : IStructEmpty
    {
        public string IdentificationNumber;

        public DeclarantType03(string identificationNumber)
        {
            this.IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.IdentificationNumber);
        }
    }

    /// <summary>
    /// One contact entry pairing a type with an identifier. It counts as empty only when both parts
    /// are blank, so a type with no identifier is still non-empty.
    /// </summary>
    internal struct CommunicationType : IStructEmpty
    {
        public string Type;
        public string Identifier;

        public CommunicationType(string type, string identifier)
        {
            this.Type = type;
            this.Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.Type) && String.IsNullOrWhiteSpace(this.Identifier);
        }
    }

    /// <summary>
    /// Coded remark with free text. Whitespace-only values count as blank.
    /// </summary>
    internal struct AdditionalInformationType : IStructEmpty
    {
        public string Code;
        public string Text;
        public AdditionalInformationType(string code, string text)
        {
            this.Code = code;
            this.Text = text;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.Code) && String.IsNullOrWhiteSpace(Text);
        }
    }

    /// <summary>
    /// This looks like AdditionalInformationType but uses IsNullOrEmpty, so a Code of " " makes it
    /// non-empty here while the other type would treat it as empty.
    /// </summary>
    internal struct AdditionalInformationType02 : IStructEmpty
    {
            public string Code;
            public string Text;

            public AdditionalInformationType02(
            string code,
            string text)
            {
                this.Code = code;
                this.Text = text;
        }
            public bool IsEmpty()
            {
                return String.IsNullOrEmpty((this.Code)) && String.IsNullOrEmpty(this.Text);
            }
    }

    /// <summary>
    /// Holds a single payment-method value. It is empty when that value is null or whitespace.
    /// </summary>
    internal struct TransportChargesType : IStructEmpty
    {
        public string MethodOfPayment;

        public TransportChargesType(string methodOfPayment)
        {
            MethodOfPayment = methodOfPayment;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.MethodOfPayment);
        }
    }

    /// <summary>
    /// Wraps one reference number string and is empty when it is null or whitespace.
    /// </summary>
    internal struct ReferenceNumberUCRType : IStructEmpty
    {
        public string ReferenceNumberUCR;

        public ReferenceNumberUCRType(string referenceNumberUCR)
        {
            this.ReferenceNumberUCR = referenceNumberUCR;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.ReferenceNumberUCR);
        }
    }

    /// <summary>
    /// Holds one seal identifier. Whitespace-only identifiers count as empty.
    /// </summary>
    internal struct SealType : IStructEmpty
    {
        public string Identifier;

        public SealType(string identifier)
        {
            this.Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.Identifier);
        }
    }

    /// <summary>
    /// This type has no IsEmpty, so callers cannot test it for blankness. A default instance has
    /// null strings and zero packages.
    /// </summary>
    internal struct PackagingType02
    {
        public string TypeOfPackages;
        public string ShippingMarks;
        public int NumberOfPackages;
        public PackagingType02(string typeOfPackages, string shippingMarks, int numberOfPackages)
        {
            this.TypeOfPackages = typeOfPackages;
            this.ShippingMarks = shippingMarks;
            this.NumberOfPackages = numberOfPackages;
        }
    }

    /// <summary>
    /// Gross mass with no emptiness check. Its default is 0.0.
    /// </summary>
    internal struct WeightType
    {
        public double GrossMass;
        public WeightType(double grossMass)
        {
            this.GrossMass = grossMass;
        }
    }

    /// <summary>
    /// Goods description with a code, a nested commodity code and a list of dangerous-goods
    /// entries.
    /// </summary>
    internal struct CommodityType : IStructEmpty
    {
        public string DescriptionOfGoods;
        public string CUSCode;
        public CommodityCodeType CommodityCode;
        public DangerousGoodsType[] DangerousGoods;

        public CommodityType(string descriptionOfGoods, string cUSCode, CommodityCodeType commodityCode, DangerousGoodsType[] dangerousGoods)
        {
            this.DescriptionOfGoods = descriptionOfGoods;
            this.CUSCode = cUSCode;
            this.CommodityCode = commodityCode;
            this.DangerousGoods = dangerousGoods;
        }

        /// <summary>
        /// DangerousGoods must be a non-null array, since its Length is read once the strings are
        /// blank and CommodityCode reports empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrWhiteSpace(this.DescriptionOfGoods) && String.IsNullOrWhiteSpace(this.CUSCode) && this.CommodityCode.IsEmpty() && this.DangerousGoods.Length == 0;
        }
    }

    /// <summary>
    /// Dangerous-goods entry keyed by one number. IsNullOrEmpty is used here, so a value of "  " is
    /// treated as present.
    /// </summary>
    internal struct DangerousGoodsType : IStructEmpty
    {
        public string UNNumber;

        public DangerousGoodsType(string uNNumber)
        {
            this.UNNumber = uNNumber;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(this.UNNumber);
        }
    }

    /// <summary>
    /// The four date structs below mark "no date" with DateTime.MinValue. This value is also
    /// default(DateTime), so a default-constructed instance reports empty.
    /// </summary>
    internal struct DocumentIssueDateType : IStructEmpty
    {
        public DateTime DateTime;

        public DocumentIssueDateType(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        /// <summary>
        /// The comparison is exact: any tick above MinValue, such as MinValue.AddTicks(1), counts
        /// as a real date.
        /// </summary>
        public bool IsEmpty()
        {
            return DateTime == DateTime.MinValue;
        }
    }

    /// <summary>
    /// This uses the same MinValue sentinel as DocumentIssueDateType.
    /// </summary>
    internal struct ActualDateAndTimeOfDepartureType : IStructEmpty
    {
        public DateTime DateTime;

        public ActualDateAndTimeOfDepartureType(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        public bool IsEmpty()
        {
            return DateTime == DateTime.MinValue;
        }
    }

    /// <summary>
    /// An estimated departure uses the same empty rule as the other date wrappers.
    /// </summary>
    internal struct EstimatedDateAndTimeOfDepartureType : IStructEmpty
    {
        public DateTime DateTime;

        public EstimatedDateAndTimeOfDepartureType(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        public bool IsEmpty()
        {
            return DateTime == DateTime.MinValue;
        }
    }

    /// <summary>
    /// An estimated arrival is empty only when it equals DateTime.MinValue.
    /// </summary>
    internal struct EstimatedDateAndTimeOfArrivalType : IStructEmpty
    {
        public DateTime DateTime;

        public EstimatedDateAndTimeOfArrivalType(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }

        public bool IsEmpty()
        {
            return DateTime == DateTime.MinValue;
        }
    }

    /// <summary>
    /// This pairs two classification codes and is empty only when both are null or "".
    /// Whitespace-only codes count as present.
    /// </summary>
    internal struct CommodityCodeType : IStructEmpty
    {
        public string HarmonizedSystemSubHeadingCode;
        public string CombinedNomenclatureCode;

        public CommodityCodeType(string harmonizedSystemSubHeadingCode, string combinedNomenclatureCode)
        {
            this.HarmonizedSystemSubHeadingCode = harmonizedSystemSubHeadingCode;
            this.CombinedNomenclatureCode = combinedNomenclatureCode;
        }

        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(this.HarmonizedSystemSubHeadingCode) && String.IsNullOrEmpty(this.CombinedNomenclatureCode);
        }
    }

    /// <summary>
    /// Three float measures of goods. Zero in all three means no measurement was given.
    /// </summary>
    internal struct GoodsMeasureType : IStructEmpty
    {
        public float GrossMass;
        public float NetMass;
        public float SupplementaryUnits;

        public GoodsMeasureType(float grossMass, float netMass, float supplementaryUnits)
        {
            this.GrossMass = grossMass;
            this.NetMass = netMass;
            this.SupplementaryUnits = supplementaryUnits;
        }

        /// <summary>
        /// Comparison is exact float equality. -0f equals 0 and so counts as empty, while NaN never
        /// equals 0, so a NaN in any field makes the struct non-empty. Values such as 0.0001f are
        /// also non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return GrossMass == 0 && NetMass == 0 && SupplementaryUnits == 0;
        }
    }
}
