/*
 * Defines the value-type records that the NCTS generators fill in, grouped into shared parts, the
 * en-route house consignment tree and the arrival house consignment tree. Larger records nest
 * smaller ones. HouseConsignmentType10 holds ConsignmentItemType09 items, whose CommodityType06
 * carries a CommodityCodeType02_03 and a GoodsMeasureType02. HouseConsignmentType05 holds
 * ConsignmentItemType05 items, whose CommodityType03 carries a GoodsMeasureType04. Many types
 * expose IsEmpty, and the composite checks call their children's IsEmpty, so a record counts as
 * empty only when every part it checks is blank or zero. Customs office, postcode address, seal
 * and goods reference come from the AES generator namespace through using aliases, so both
 * generators share those definitions.
 */
using System;
using lit.Module.BusinessObjects.NCTS;
using CustomsOfficeType = lit.Module.Generators.AES.CustomsOfficeType;
using PostcodeAddressType02 = lit.Module.Generators.AES.PostcodeAddressType;
using SealType02_05 = lit.Module.Generators.AES.SealType01;
using GoodsReferenceType01_02_04 = lit.Module.Generators.AES.GoodsReferenceType04;

namespace lit.Module.Generators.NCTS {
    #region Common

    #region GoodsMeasure
    /// <summary>
    /// Mass and supplementary-unit figures for a CommodityType06. Because it is a struct, an unset
    /// instance holds 0 in all three fields and so reports itself empty.
    /// </summary>
    internal struct GoodsMeasureType02 : IStructEmpty {
        public double GrossMass;
        public double NetMass;
        public double SupplementaryUnits;

        /// <summary>
        /// Values are stored as given with no range check, so a negative mass passes through
        /// unchanged.
        /// </summary>
        public GoodsMeasureType02(double grossMass, double netMass, double supplementaryUnits) {
            GrossMass = grossMass;
            NetMass = netMass;
            SupplementaryUnits = supplementaryUnits;
        }

        /// <summary>
        /// Empty only when all three figures are exactly zero. For example, (0, 0, 5) is not empty
        /// because SupplementaryUnits is 5. The test uses exact floating-point equality, so a
        /// rounding residue such as 1e-12 also counts as a value.
        /// </summary>
        public bool IsEmpty() => GrossMass == 0 && NetMass == 0 && SupplementaryUnits == 0;
    }
    #endregion GoodsMeasure

    #region GoodsMeasure04_05
    /// <summary>
    /// Mass figures for a CommodityType03, each paired with a DE flag that is stored next to the
    /// value and not interpreted here.
    /// </summary>
    internal struct GoodsMeasureType04 : IStructEmpty {
        public double GrossMass;
        public double NetMass;
        public bool GrossMassDE;
        public bool NetMassDE;

        /// <summary>
        /// The parameters interleave each mass with its flag (gross, flag, net, flag), which is not
        /// the field declaration order, so positional callers must follow this list.
        /// </summary>
        public GoodsMeasureType04(double grossMass, bool grossMassDE, double netMass, bool netMassDE) {
            GrossMass = grossMass;
            GrossMassDE = grossMassDE;
            NetMass = netMass;
            NetMassDE = netMassDE;
        }

        /// <summary>
        /// Shorthand for the four-argument constructor with both DE flags false.
        /// </summary>
        public GoodsMeasureType04(double grossMass, double netMass) {
            GrossMass = grossMass;
            GrossMassDE = false;
            NetMass = netMass;
            NetMassDE = false;
        }

        /// <summary>
        /// Looks only at the two masses and ignores the DE flags, so (0, true, 0, true) still
        /// reports empty.
        /// </summary>
        public bool IsEmpty() => GrossMass == 0 && NetMass == 0;
    }
    #endregion GoodsMeasure04_05

    #region AuthorisationType01
    /// <summary>
    /// A plain type-and-reference pair with no emptiness check. An unset instance holds two null
    /// strings, and callers decide for themselves whether to emit it.
    /// </summary>
    internal struct AuthorisationType01 {
        public string Type;
        public string ReferenceNumber;

        public AuthorisationType01(string type, string referenceNumber) {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
    }
    #endregion AuthorisationType01

    #region AuthorisationType02
    /// <summary>
    /// Same fields as AuthorisationType01, but a distinct type, so one cannot be passed where the
    /// other is expected.
    /// </summary>
    internal struct AuthorisationType02 {
        public string Type;
        public string ReferenceNumber;

        public AuthorisationType02(string type, string referenceNumber) {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
    }
    #endregion AuthorisationType02

    #region CommodityType06
    /// <summary>
    /// Commodity data for an arrival item (ConsignmentItemType09), nesting a commodity code, an
    /// optional list of dangerous goods and an unflagged GoodsMeasureType02.
    /// </summary>
    internal struct CommodityType06 : IStructEmpty {
        public string DescriptionOfGoods;
        public string CUSCode;
        public CommodityCodeType02_03 CommodityCode;
        public DangerousGoodsType01[] DangerousGoods;
        public GoodsMeasureType02 GoodsMeasure;

        public CommodityType06(string descriptionOfGoods, string cUSCode, CommodityCodeType02_03 commodityCode,
            DangerousGoodsType01[] DangerousGoods, GoodsMeasureType02 goodsMeasure) {
            DescriptionOfGoods = descriptionOfGoods;
            CUSCode = cUSCode;
            // The parameter has the same name as the field, so the this. qualifier is required.
            // Without it the statement would assign the parameter to itself and leave the field
            // unassigned.
            this.DangerousGoods = DangerousGoods;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
        }

        /// <summary>
        /// Requires both texts to be blank (null, empty or whitespace) and both nested parts to
        /// report empty. DangerousGoods is never consulted, so an item whose only content is
        /// dangerous-goods entries still reports empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(DescriptionOfGoods) && string.IsNullOrWhiteSpace(CUSCode) && this.CommodityCode.IsEmpty() && this.GoodsMeasure.IsEmpty();
    }
    #endregion CommodityType06

    #region CommodityCodeType02_03
    /// <summary>
    /// A pair of commodity codes shared by CommodityType06 and CommodityType03, with one DE flag
    /// covering the whole code.
    /// </summary>
    internal struct CommodityCodeType02_03 : IStructEmpty {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public bool CommodityCodeDE;

        public CommodityCodeType02_03(string HSSubheadingCode, string CNCode, bool commodityCodeDE) {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            CommodityCodeDE = commodityCodeDE;
        }

        /// <summary>
        /// Convenience overload that leaves CommodityCodeDE false.
        /// </summary>
        public CommodityCodeType02_03(string HSSubheadingCode, string CNCode) {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            CommodityCodeDE = false;
        }

        /// <summary>
        /// Empty when both codes are blank. The DE flag plays no part, so a flagged code with two
        /// blank strings still reports empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
    }
    #endregion CommodityCodeType02_03

    #region CommodityType03
    /// <summary>
    /// Commodity data for an en-route item (ConsignmentItemType05). Each text has its own DE flag,
    /// and the measure is the flagged GoodsMeasureType04 rather than GoodsMeasureType02.
    /// </summary>
    internal struct CommodityType03 : IStructEmpty {
        public string DescriptionOfGoods;
        public string CUSCode;
        public bool DescriptionOfGoodsDE;
        public bool CUSCodeDE;
        public CommodityCodeType02_03 CommodityCode;
        public GoodsMeasureType04 GoodsMeasure;

        public CommodityType03(string descriptionOfGoods, bool descriptionOfGoodsDE, string cUSCode, bool cUSCodeDE, CommodityCodeType02_03 commodityCode, GoodsMeasureType04 goodsMeasure) {
            DescriptionOfGoods = descriptionOfGoods;
            DescriptionOfGoodsDE = descriptionOfGoodsDE;
            CUSCode = cUSCode;
            CUSCodeDE = cUSCodeDE;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
        }

        /// <summary>
        /// Convenience overload that sets both text DE flags to false; the nested commodity code
        /// and measure keep whatever flags they were built with.
        /// </summary>
        public CommodityType03(string descriptionOfGoods, string cUSCode, CommodityCodeType02_03 commodityCode, GoodsMeasureType04 goodsMeasure) {
            DescriptionOfGoods = descriptionOfGoods;
            DescriptionOfGoodsDE = false;
            CUSCode = cUSCode;
            CUSCodeDE = false;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
        }

        /// <summary>
        /// Same rule as CommodityType06.IsEmpty: both texts blank and both nested parts empty, with
        /// every DE flag ignored.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(DescriptionOfGoods) && string.IsNullOrWhiteSpace(CUSCode) && CommodityCode.IsEmpty() && GoodsMeasure.IsEmpty();
    }
    #endregion CommodityType03

    #region DangerousGoodsType01
    /// <summary>
    /// A single-string wrapper. Arrays of it hang off CommodityType06 and take no part in that
    /// type's emptiness test.
    /// </summary>
    internal struct DangerousGoodsType01 {
        public string UNNumber;

        public DangerousGoodsType01(string uNNumber) {
            UNNumber = uNNumber;
        }
    }
    #endregion DangerousGoodsType01

    #region EnquiryType01
    /// <summary>
    /// Enquiry details pairing a date with free text.
    /// </summary>
    internal struct EnquiryType01 : IStructEmpty {
        public DateTime TC11DeliveryDate;
        public string Text;

        public EnquiryType01(DateTime tC11DeliveryDate, string text) {
            TC11DeliveryDate = tC11DeliveryDate;
            Text = text;
        }

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so a default-constructed instance (null
        /// text, unset date) reports empty. Any real date makes it non-empty even when Text is
        /// blank.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Text) && TC11DeliveryDate == DateTime.MinValue;
    }
    #endregion EnquiryType01

    #region TraderAtDestinationType01
    /// <summary>
    /// Identification and language pair for a trader at destination.
    /// </summary>
    internal struct TraderAtDestinationType01 : IStructEmpty {
        public string IdentificationNumber;
        public string CommunicationLanguageAtDestination;

        public TraderAtDestinationType01(string identificationNumber, string communicationLanguageAtDestination) {
            IdentificationNumber = identificationNumber;
            CommunicationLanguageAtDestination = communicationLanguageAtDestination;
        }


        /// <summary>
        /// Empty only when both strings are blank; a language code alone is enough to make it
        /// non-empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(CommunicationLanguageAtDestination);
    }
    #endregion TraderAtDestinationType01

    #region EntityType
    /// <summary>
    /// Identification, name and address of a party, used as the Consignee of ConsignmentItemType09.
    /// </summary>
    internal struct EntityType : IStructEmpty {
        public string IdentificationNumber;
        public string Name;
        public AddressType Address;

        public EntityType(string identificationNumber, string name, AddressType address) {
            IdentificationNumber = identificationNumber;
            Name = name;
            Address = address;
        }

        /// <summary>
        /// Delegates the address part to AddressType.IsEmpty, so the entity is empty only if its
        /// address also reports empty, even when the identification number and name are both blank.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Name) && Address.IsEmpty();
    }
    #endregion EntityType

    #region TransportDocumentType03_04_05
    /// <summary>
    /// A transport document entry whose SequenceNumber and DiscrepancyType are properties, which
    /// the IStructSequenceNumber and IDiscrepancyType interfaces can reach. The type and reference
    /// fields are plain fields with their own DE flags.
    /// </summary>
    internal struct TransportDocumentType03_04_05 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {

        public string Type;
        public string ReferenceNumber;
        public bool TypeDE;
        public bool ReferenceNumberDE;
        public DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }

        /// <summary>
        /// The full form takes the discrepancy and sequence first, then each string followed by its
        /// DE flag.
        /// </summary>
        public TransportDocumentType03_04_05(DiscrepancyType discrepancyType, int sequenceNumber, string type, bool typeDE, string referenceNumber, bool referenceNumberDE) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            Type = type;
            TypeDE = typeDE;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = referenceNumberDE;
        }

        /// <summary>
        /// Builds a plain entry with sequence 0, DiscrepancyType.None and both DE flags false; only
        /// the type and reference come from the caller.
        /// </summary>
        public TransportDocumentType03_04_05(string type, string referenceNumber) {
            SequenceNumber = 0;
            DiscrepancyType = DiscrepancyType.None;
            Type = type;
            TypeDE = false;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = false;
        }

        /// <summary>
        /// Only the two strings decide emptiness. Sequence, discrepancy and flags are ignored, so a
        /// numbered entry with blank strings still reports empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
    }
    #endregion TransportDocumentType03_04_05

    #region PlaceOfLoadingType03
    /// <summary>
    /// Loading place described by three optional strings. PlaceOfUnloadingType01 has the same
    /// fields but is a separate type.
    /// </summary>
    internal struct PlaceOfLoadingType03 : IStructEmpty {
        public string UNLocode;
        public string Country;
        public string Location;

        public PlaceOfLoadingType03(string uNLocode, string country, string location) {
            UNLocode = uNLocode;
            Country = country;
            Location = location;
        }

        /// <summary>
        /// Empty only when all three strings are blank, so a Country value alone is enough to make
        /// the place non-empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(UNLocode);
    }
    #endregion PlaceOfLoadingType03

    #region PlaceOfUnloadingType01
    /// <summary>
    /// Same fields and IsEmpty rule as PlaceOfLoadingType03, kept as its own type so loading and
    /// unloading places cannot be swapped by mistake.
    /// </summary>
    internal struct PlaceOfUnloadingType01 : IStructEmpty {
        public string UNLocode;
        public string Country;
        public string Location;

        public PlaceOfUnloadingType01(string uNLocode, string country, string location) {
            UNLocode = uNLocode;
            Country = country;
            Location = location;
        }

        public bool IsEmpty() => string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(Country) && string.IsNullOrWhiteSpace(UNLocode);
    }
    #endregion PlaceOfUnloadingType01

    #region ActiveBorderTransportMeansType02
    /// <summary>
    /// Border transport means made of five independent strings, with no flags or sequence.
    /// </summary>
    internal struct ActiveBorderTransportMeansType02 : IStructEmpty {
        public string CustomsOfficeAtBorderReferenceNumber;
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public string ConveyanceReferenceNumber;

        public ActiveBorderTransportMeansType02(string customsOfficeAtBorderReferenceNumber, string typeOfIdentification, string identificationNumber, string nationality, string conveyanceReferenceNumber) {
            CustomsOfficeAtBorderReferenceNumber = customsOfficeAtBorderReferenceNumber;
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
            ConveyanceReferenceNumber = conveyanceReferenceNumber;
        }

        /// <summary>
        /// All five strings must be blank for the record to count as empty; any single filled
        /// field, such as Nationality, makes it non-empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(CustomsOfficeAtBorderReferenceNumber) && string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(Nationality) && string.IsNullOrWhiteSpace(ConveyanceReferenceNumber) && string.IsNullOrWhiteSpace(IdentificationNumber);
    }
    #endregion ActiveBorderTransportMeansType02

    #region DepartureTransportMeansType03_04_05
    /// <summary>
    /// Departure transport means with a DE flag per field plus sequence and discrepancy properties;
    /// the flagged counterpart of DepartureTransportMeansType03_05.
    /// </summary>
    internal struct DepartureTransportMeansType03_04_05 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public bool TypeOfIdentificationDE;
        public bool IdentificationNumberDE;
        public bool NationalityDE;
        public int SequenceNumber { get; set; }
        public DiscrepancyType DiscrepancyType { get; set; }

        public DepartureTransportMeansType03_04_05(DiscrepancyType discrepancyType, int sequenceNumber, string typeOfIdentification, bool typeOfIdentificationDE, string identificationNumber, bool identificationNumberDE, string nationality, bool nationalityDE) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            TypeOfIdentification = typeOfIdentification;
            TypeOfIdentificationDE = typeOfIdentificationDE;
            IdentificationNumber = identificationNumber;
            IdentificationNumberDE = identificationNumberDE;
            Nationality = nationality;
            NationalityDE = nationalityDE;
        }

        /// <summary>
        /// Shorthand that sets sequence 0, DiscrepancyType.None and all three DE flags to false.
        /// </summary>
        public DepartureTransportMeansType03_04_05(string typeOfIdentification, string identificationNumber, string nationality) {
            SequenceNumber = 0;
            DiscrepancyType = DiscrepancyType.None;
            TypeOfIdentification = typeOfIdentification;
            TypeOfIdentificationDE = false;
            IdentificationNumber = identificationNumber;
            IdentificationNumberDE = false;
            Nationality = nationality;
            NationalityDE = false;
        }

        /// <summary>
        /// Only the three strings decide emptiness; flags, sequence and discrepancy are ignored.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Nationality);
    }
    #endregion DepartureTransportMeansType03_04_05

    #region DepartureTransportMeansType03_05
    /// <summary>
    /// Unflagged departure transport means carrying a Seq number, used in HouseConsignmentType10.
    /// </summary>
    internal struct DepartureTransportMeansType03_05 : IStructEmpty, IStructSeq {
        /// <summary>
        /// Backing store for Seq and the only place the sequence value is kept.
        /// </summary>
        private int lg;
        /// <summary>
        /// Get and set go straight to lg with no checks, so any int, including a negative one, is
        /// accepted.
        /// </summary>
        public int Seq { get { return lg; } set { lg = value; } }
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;

        /// <summary>
        /// Three-string overload that starts Seq at 0.
        /// </summary>
        public DepartureTransportMeansType03_05(string typeOfIdentification, string identificationNumber, string nationality) {
            Seq = 0;
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
        }

        /// <summary>
        /// Overload that takes Seq from the caller ahead of the three strings.
        /// </summary>
        public DepartureTransportMeansType03_05(int seq, string typeOfIdentification, string identificationNumber, string nationality) {
            Seq = seq;
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
        }

        /// <summary>
        /// Seq is not part of the test, so a numbered but otherwise blank entry still reports
        /// empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Nationality);
    }
    #endregion DepartureTransportMeansType03_05

    #region DepartureTransportMeansType04
    /// <summary>
    /// Same fields and IsEmpty rule as DepartureTransportMeansType03_04_05, but a separate type
    /// used by HouseConsignmentType05. It has only the full constructor, so callers must supply the
    /// discrepancy, sequence and every flag.
    /// </summary>
    internal struct DepartureTransportMeansType04 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {
        public string TypeOfIdentification;
        public string IdentificationNumber;
        public string Nationality;
        public bool TypeOfIdentificationDE;
        public bool IdentificationNumberDE;
        public bool NationalityDE;
        public int SequenceNumber { get; set; }
        public DiscrepancyType DiscrepancyType { get; set; }

        public DepartureTransportMeansType04(DiscrepancyType discrepancyType, int sequenceNumber, string typeOfIdentification, bool typeOfIdentificationDE, string identificationNumber, bool identificationNumberDE, string nationality, bool nationalityDE) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            TypeOfIdentification = typeOfIdentification;
            TypeOfIdentificationDE = typeOfIdentificationDE;
            IdentificationNumber = identificationNumber;
            IdentificationNumberDE = identificationNumberDE;
            Nationality = nationality;
            NationalityDE = nationalityDE;
        }

        public bool IsEmpty() => string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Nationality);
    }
    #endregion DepartureTransportMeansType04

    #region AdditionalSupplyChainActorType
    /// <summary>
    /// A supply-chain party given by identification number and role.
    /// </summary>
    internal struct AdditionalSupplyChainActorType : IStructEmpty {
        public string IdentificationNumber;
        public string Role;

        public AdditionalSupplyChainActorType(string identificationNumber, string role) {
            IdentificationNumber = identificationNumber;
            Role = role;
        }

        /// <summary>
        /// Empty only when both identification number and role are blank.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(IdentificationNumber) && string.IsNullOrWhiteSpace(Role);
    }
    #endregion AdditionalSupplyChainActorType

    #region PreviousDocumentType09_10
    /// <summary>
    /// Previous document reference with a free-text complement, used in HouseConsignmentType10.
    /// </summary>
    internal struct PreviousDocumentType09_10 : IStructEmpty {
        public string Type;
        public string ReferenceNumber;
        public string ComplementOfInformation;

        public PreviousDocumentType09_10(string type, string referenceNumber, string complementOfInformation) {
            Type = type;
            ReferenceNumber = referenceNumber;
            ComplementOfInformation = complementOfInformation;
        }

        /// <summary>
        /// Uses IsNullOrEmpty rather than the IsNullOrWhiteSpace used by the other checks, so a
        /// field holding only spaces makes the document non-empty. For example, Type = " " with the
        /// other two null gives false.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrEmpty(ComplementOfInformation);
    }
    #endregion PreviousDocumentType09_10

    #region PreviousDocumentType08
    /// <summary>
    /// Goods-item-level previous document with package and quantity details. It has no IsEmpty; an
    /// unset instance holds null strings, zero counts and Quantity 0m.
    /// </summary>
    internal struct PreviousDocumentType08 {
        public string Type;
        public string ReferenceNumber;
        public string TypeOfPackages;
        public string MeasurementUnitAndQualifier;
        public int NumberOfPackages;
        public int GoodsItemNumber;
        public decimal Quantity;
        public string ComplementOfInformation;

        /// <summary>
        /// The parameter order differs from the field order (goodsItemNumber is third, quantity
        /// seventh), so positional calls must follow this list and not the field declarations.
        /// </summary>
        public PreviousDocumentType08(string type, string referenceNumber, int goodsItemNumber, string typeOfPackages, int numberOfPackages, string measurementUnitAndQualifier, decimal quantity, string complementOfInformation) {
            Type = type;
            ReferenceNumber = referenceNumber;
            TypeOfPackages = typeOfPackages;
            NumberOfPackages = numberOfPackages;
            MeasurementUnitAndQualifier = measurementUnitAndQualifier;
            Quantity = quantity;
            GoodsItemNumber = goodsItemNumber;
            ComplementOfInformation = complementOfInformation;
        }
    }
    #endregion PreviousDocumentType08

    #region SupportingDocumentType03
    /// <summary>
    /// Flagged supporting document with sequence and discrepancy properties, used by the en-route
    /// house consignment and its items.
    /// </summary>
    internal struct SupportingDocumentType03 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {
        public string Type;
        public string ReferenceNumber;
        public string ComplementOfInformation;
        public bool TypeDE;
        public bool ReferenceNumberDE;
        public int SequenceNumber { get; set; }
        public DiscrepancyType DiscrepancyType { get; set; }

        public SupportingDocumentType03(DiscrepancyType discrepancyType, int sequenceNumber, string type, bool typeDE, string referenceNumber, bool referenceNumberDE, string complementOfInformation) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            Type = type;
            TypeDE = typeDE;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = referenceNumberDE;
            ComplementOfInformation = complementOfInformation;
        }

        /// <summary>
        /// Shorthand that sets sequence 0, DiscrepancyType.None and both DE flags to false.
        /// </summary>
        public SupportingDocumentType03(string type, string referenceNumber, string complementOfInformation) {
            SequenceNumber = 0;
            DiscrepancyType = DiscrepancyType.None;
            Type = type;
            TypeDE = false;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = false;
            ComplementOfInformation = complementOfInformation;
        }

        /// <summary>
        /// Checks all three strings, including ComplementOfInformation, which has no DE flag of its
        /// own.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber) && string.IsNullOrWhiteSpace(ComplementOfInformation);
    }
    #endregion SupportingDocumentType03

    #region SupportingDocumentType05
    /// <summary>
    /// Unflagged supporting document with a line-item number, used at arrival. It has no IsEmpty,
    /// so nothing in this type separates blank instances from filled ones.
    /// </summary>
    internal struct SupportingDocumentType05 {
        public string Type;
        public string ReferenceNumber;
        public int DocumentLineItemNumber;
        public string ComplementOfInformation;

        public SupportingDocumentType05(string type, string referenceNumber, int documentLineItemNumber, string complementOfInformation) {
            Type = type;
            ReferenceNumber = referenceNumber;
            DocumentLineItemNumber = documentLineItemNumber;
            ComplementOfInformation = complementOfInformation;
        }
    }
    #endregion SupportingDocumentType05

    #region AdditionalReferenceType05_06_07_08
    /// <summary>
    /// Additional reference shared by the en-route and arrival records. The flagged constructor
    /// carries discrepancy data, while the two-string constructor gives a plain entry.
    /// </summary>
    internal struct AdditionalReferenceType05_06_07_08 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {

        public string Type;
        public string ReferenceNumber;
        public bool TypeDE;
        public bool ReferenceNumberDE;
        public DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }

        /// <summary>
        /// The full form takes the discrepancy and sequence first, then each string followed by its
        /// DE flag.
        /// </summary>
        public AdditionalReferenceType05_06_07_08(DiscrepancyType discrepancyType, int sequenceNumber, string type, bool typeDE, string referenceNumber, bool referenceNumberDE) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            Type = type;
            TypeDE = typeDE;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = referenceNumberDE;
        }

        /// <summary>
        /// Shorthand that sets sequence 0, DiscrepancyType.None and both DE flags to false.
        /// </summary>
        public AdditionalReferenceType05_06_07_08(string type, string referenceNumber) {
            SequenceNumber = 0;
            DiscrepancyType = DiscrepancyType.None;
            Type = type;
            TypeDE = false;
            ReferenceNumber = referenceNumber;
            ReferenceNumberDE = false;
        }

        /// <summary>
        /// Only the type and reference decide emptiness; flags, sequence and discrepancy are
        /// ignored.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
    }
    #endregion AdditionalReferenceType05_06_07_08

    #region AdditionalInformationType03
    internal struct AdditionalInformationType03 : IStructEmpty {
        public string Code;
        public string Text;

        public AdditionalInformationType03(string code, string text) {
            Code = code;
            Text = text;
        }

        /// <summary>
        /// Empty only when both code and text are blank; either one alone keeps the entry.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(Code) && string.IsNullOrWhiteSpace(Text);
    }
    #endregion AdditionalInformationType03

    #region TransportChargesType
    internal struct TransportChargesType : IStructEmpty {
        public string MethodOfPayment;

        public TransportChargesType(string methodOfPayment) {
            MethodOfPayment = methodOfPayment;
        }
        /// <summary>
        /// A single blank method of payment makes the whole charges record empty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(MethodOfPayment);
    }
    #endregion TransportChargesType

    #region TransportEquipmentType01_03_06
    /// <summary>
    /// Container entry with a seal count, a seal list and goods references, where the seal and
    /// goods-reference element types are the AES types brought in by the aliases.
    /// </summary>
    internal struct TransportEquipmentType01_03_06 : IStructEmpty, IStructSequenceNumber, IDiscrepancyType {
        public string ContainerIdentificationNumber;
        public bool ContainerIdentificationNumberDE;
        public int NumberOfSeals;
        public bool NumberOfSealsDE;
        /// <summary>
        /// Both arrays are stored by reference, so later changes to the caller's arrays show
        /// through this struct.
        /// </summary>
        public SealType02_05[] Seal;
        public GoodsReferenceType01_02_04[] GoodsReference;
        public DiscrepancyType DiscrepancyType { get; set; }
        public int SequenceNumber { get; set; }

        public TransportEquipmentType01_03_06(DiscrepancyType discrepancyType, int sequenceNumber, string containerIdentificationNumber, bool containerIdentificationNumberDE, int numberOfSeals, bool numberOfSealsDE, SealType02_05[] seal, GoodsReferenceType01_02_04[] goodsReference) {
            DiscrepancyType = discrepancyType;
            SequenceNumber = sequenceNumber;
            ContainerIdentificationNumber = containerIdentificationNumber;
            ContainerIdentificationNumberDE = containerIdentificationNumberDE;
            NumberOfSeals = numberOfSeals;
            NumberOfSealsDE = numberOfSealsDE;
            Seal = seal;
            GoodsReference = goodsReference;
        }

        /// <summary>
        /// Shorthand that sets sequence 0, DiscrepancyType.None and both DE flags to false.
        /// </summary>
        public TransportEquipmentType01_03_06(string containerIdentificationNumber, int numberOfSeals, SealType02_05[] seal, GoodsReferenceType01_02_04[] goodsReference) {
            SequenceNumber = 0;
            DiscrepancyType = DiscrepancyType.None;
            ContainerIdentificationNumber = containerIdentificationNumber;
            ContainerIdentificationNumberDE = false;
            NumberOfSeals = numberOfSeals;
            NumberOfSealsDE = false;
            Seal = seal;
            GoodsReference = goodsReference;
        }

        /// <summary>
        /// Reads Seal.Length and GoodsReference.Length directly, so both arrays must be non-null
        /// (zero-length is fine) before this is called. A default instance holds null arrays.
        /// Example: a blank container id, NumberOfSeals 0 and two empty arrays give true, while
        /// NumberOfSeals 2 gives false.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(ContainerIdentificationNumber) && NumberOfSeals == 0 && Seal.Length == 0 && GoodsReference.Length == 0;
    }
    #endregion TransportEquipmentType01_03_06

    #region LocationOfGoodsType05
    /// <summary>
    /// Location of goods that mixes plain identifying strings with nested office, GNSS, economic
    /// operator, address, postcode address and contact person parts.
    /// </summary>
    internal struct LocationOfGoodsType05 : IStructEmpty {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public CustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public EconomicOperatorType03 EconomicOperator;
        public AddressType Address;
        public PostcodeAddressType02 PostcodeAddress;
        public ContactPersonType ContactPerson;

        public LocationOfGoodsType05(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE, CustomsOfficeType customsOffice, GNSSType gNSS, EconomicOperatorType03 economicOperator, AddressType address, PostcodeAddressType02 postcodeAddress, ContactPersonType contactPerson) {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
            ContactPerson = contactPerson;
        }

        /// <summary>
        /// ContactPerson is the only member left out of the check, so a location holding nothing
        /// but a contact person still reports empty. Every other nested part must report empty
        /// through its own IsEmpty.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(TypeOfLocation) && string.IsNullOrWhiteSpace(QualifierOfIdentification)
            && string.IsNullOrWhiteSpace(AuthorisationNumber) && string.IsNullOrWhiteSpace(AdditionalIdentifier)
            && string.IsNullOrWhiteSpace(UN_LOCODE) && CustomsOffice.IsEmpty() && GNSS.IsEmpty() && EconomicOperator.IsEmpty()
            && Address.IsEmpty() && PostcodeAddress.IsEmpty();
    }
    #endregion LocationOfGoodsType05

    #region ConsignmentItemType09
    /// <summary>
    /// Arrival consignment item with no IsEmpty. Every array is kept exactly as passed, null or
    /// shared.
    /// </summary>
    internal struct ConsignmentItemType09 {
        public int GoodsItemNumber;
        public int DeclarationGoodsItemNumber;
        public string DeclarationType;
        public string CountryOfDispatch;
        public string CountryOfDestination;
        public string ReferenceNumberUCR;
        public EntityType Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public CommodityType06 Commodity;
        public PackagingType03_04_07[] Packaging;
        public PreviousDocumentType08[] PreviousDocument;
        public SupportingDocumentType05[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public AdditionalInformationType03[] AdditionalInformation;
        public TransportChargesType TransportCharges;

        /// <summary>
        /// Takes one argument per field in declaration order and assigns each unchanged, including
        /// the array references.
        /// </summary>
        public ConsignmentItemType09(int goodsItemNumber, int declarationGoodsItemNumber, string declarationType,
    string countryOfDispatch, string countryOfDestination, string referenceNumberUCR,
    EntityType consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor,
    CommodityType06 commodity, PackagingType03_04_07[] packaging,
    PreviousDocumentType08[] previousDocument, SupportingDocumentType05[] supportingDocument,
    TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference,
    AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges) {
            GoodsItemNumber = goodsItemNumber;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            DeclarationType = declarationType;
            CountryOfDispatch = countryOfDispatch;
            CountryOfDestination = countryOfDestination;
            ReferenceNumberUCR = referenceNumberUCR;
            Consignee = consignee;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            Commodity = commodity;
            Packaging = packaging;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            TransportCharges = transportCharges;
        }
    }
    #endregion ConsignmentItemType09

    #endregion Common

    #region InitialEnRoute
    #region HouseConsignmentType05
    /// <summary>
    /// En-route house consignment with a flagged gross mass, a discrepancy marker, and lists of
    /// transport means, documents, references and ConsignmentItemType05 items.
    /// </summary>
    internal struct HouseConsignmentType05 {
        public int HouseConsignmentNumber;
        /// <summary>
        /// GrossMass is decimal, while item-level masses in GoodsMeasureType04 are double, so
        /// summing items into this total needs an explicit conversion.
        /// </summary>
        public decimal GrossMass;
        public bool GrossMassDE;
        public DepartureTransportMeansType04[] DepartureTransportMeans;
        public SupportingDocumentType03[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public ConsignmentItemType05[] ConsignmentItem;
        /// <summary>
        /// A plain field, not the property exposed by the structs that declare IDiscrepancyType;
        /// this struct does not declare that interface.
        /// </summary>
        public DiscrepancyType DiscrepancyType;


        /// <summary>
        /// The discrepancy comes first, then the number, mass and flag, then the arrays, which are
        /// stored as given.
        /// </summary>
        public HouseConsignmentType05(DiscrepancyType discrepancyType,
            int houseConsignmentNumber, decimal grossMass, bool grossMassDE,
            DepartureTransportMeansType04[] departureTransportMeans, SupportingDocumentType03[] supportingDocument,
            TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference,
            ConsignmentItemType05[] consignmentItem) {

            DiscrepancyType = discrepancyType;
            HouseConsignmentNumber = houseConsignmentNumber;
            GrossMass = grossMass;
            GrossMassDE = grossMassDE;
            DepartureTransportMeans = departureTransportMeans;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            ConsignmentItem = consignmentItem;
        }
    }
    #endregion HouseConsignmentType05

    #region ConsignmentItemType05
    /// <summary>
    /// Item inside HouseConsignmentType05, with a flagged CommodityType03 and a discrepancy marker.
    /// No IsEmpty is defined, so emptiness can only be judged through its parts.
    /// </summary>
    internal struct ConsignmentItemType05 {
        public int GoodsItemNumber;
        public int DeclarationGoodsItemNumber;
        public CommodityType03 Commodity;
        public PackagingType03_04_07[] Packaging;
        public SupportingDocumentType03[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public DiscrepancyType DiscrepancyType;

        public ConsignmentItemType05(DiscrepancyType discrepancyType,
            int goodsItemNumber, int declarationGoodsItemNumber, CommodityType03 commodity,
            PackagingType03_04_07[] packaging, SupportingDocumentType03[] supportingDocument,
            TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference) {

            DiscrepancyType = discrepancyType;
            GoodsItemNumber = goodsItemNumber;
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
            Commodity = commodity;
            Packaging = packaging;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
        }
    }
    #endregion ConsignmentItemType05
    #endregion InitialEnRoute

    #region Arrival
    #region HouseConsignmentType10
    /// <summary>
    /// Arrival house consignment. Unlike HouseConsignmentType05, it has no DE flags or discrepancy
    /// marker, and it nests ConsignmentItemType09 items together with consignor, consignee and
    /// transport charges.
    /// </summary>
    internal struct HouseConsignmentType10 {
        public int HouseConsignmentNumber;
        public string CountryOfDispatch;
        public string CountryOfDestination;
        /// <summary>
        /// Decimal like the en-route GrossMass, while the item masses in GoodsMeasureType02 are
        /// double.
        /// </summary>
        public decimal GrossMass;
        public string ReferenceNumberUCR;
        public ConsignorType07 Consignor;
        public ConsigneeType05 Consignee;
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        public DepartureTransportMeansType03_05[] DepartureTransportMeans;
        public PreviousDocumentType09_10[] PreviousDocument;
        public SupportingDocumentType05[] SupportingDocument;
        public TransportDocumentType03_04_05[] TransportDocument;
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        public AdditionalInformationType03[] AdditionalInformation;
        public TransportChargesType TransportCharges;
        public ConsignmentItemType09[] ConsignmentItem;

        /// <summary>
        /// Takes one argument per field in declaration order and assigns each unchanged; arrays are
        /// kept by reference, so later edits to them show through.
        /// </summary>
        public HouseConsignmentType10(int houseConsignmentNumber, string countryOfDispatch, string countryOfDestination, decimal grossMass, string referenceNumberUCR, ConsignorType07 consignor, ConsigneeType05 consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor, DepartureTransportMeansType03_05[] departureTransportMeans, PreviousDocumentType09_10[] previousDocument, SupportingDocumentType05[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges, ConsignmentItemType09[] consignmentItem) {
            HouseConsignmentNumber = houseConsignmentNumber;
            CountryOfDispatch = countryOfDispatch;
            CountryOfDestination = countryOfDestination;
            GrossMass = grossMass;
            ReferenceNumberUCR = referenceNumberUCR;
            Consignor = consignor;
            Consignee = consignee;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            DepartureTransportMeans = departureTransportMeans;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            TransportCharges = transportCharges;
            ConsignmentItem = consignmentItem;
        }
    }
    #endregion HouseConsignmentType10
    #endregion Arrival
}
