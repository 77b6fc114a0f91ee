/*
 * Holds the parts of an HRAIS2 declaration message as value types, filled either from plain values
 * or from XPO business objects such as a goods shipment item and its duty, tax and procedure rows.
 * The main path is CommodityType's item constructor. It splits the goods nomenclature code, turns
 * reference-data objects into code strings, with "" for null, builds the duty and tax lines, and
 * wraps them in CalculationOfTaxesType. Many structs implement IStructEmpty. A composite IsEmpty
 * combines its own fields with the IsEmpty of its nested structs, so a whole subtree counts as
 * empty only when every part is blank or zero. No state is shared: each struct is copied by value,
 * but the array fields inside it still point to the same arrays.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using System.Linq;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;

namespace lit.Module.Generators
{
    /// <summary>
    /// Holds one goods item's tax calculation: a preference code, a total amount, and its duty and
    /// tax lines. It is the only public struct here, because every other struct in this namespace
    /// is declared without a modifier and is internal.
    /// </summary>
    public struct CalculationOfTaxesType : IStructEmpty
    {
        public string Preference;
        public decimal TotalDutiesAndTaxesAmount;
        public DutiesAndTaxesType[] DutiesAndTaxes;

        /// <summary>
        /// Projects each persisted duty row into a DutiesAndTaxesType, and each nested tax-base row
        /// into a TaxBaseType with rate and quantity cast to float. TaxType, MethodOfPayment and
        /// MeasurementUnitAndQualifier are read without null checks, so each row needs them set. A
        /// null collection gives an empty array, so this constructor never leaves DutiesAndTaxes
        /// null.
        /// </summary>
        public CalculationOfTaxesType(string preference, decimal totalDutiesAndTaxesAmount, XPCollection<HRAIS2H1H5DutiesAndTaxes> dutiesAndTaxes)
        {
            Preference = preference;
            TotalDutiesAndTaxesAmount = totalDutiesAndTaxesAmount;
            if (dutiesAndTaxes != null)
                DutiesAndTaxes = dutiesAndTaxes.Select(x => new DutiesAndTaxesType(x.TaxType.Code, x.PayableTaxAmount, x.MethodOfPayment.Code, x.TaxBase.Select(s => new TaxBaseType((float)s.TaxRate, s.MeasurementUnitAndQualifier.Code, (float)s.Quantity, s.Amount, s.TaxAmount)).ToArray())).ToArray();
            else DutiesAndTaxes = new DutiesAndTaxesType[0];
        }

        /// <summary>
        /// Stores the caller's array reference as is, without copying it, so later changes to that
        /// array show through this struct. A null argument is kept as null.
        /// </summary>
        public CalculationOfTaxesType(string preference, decimal totalDutiesAndTaxesAmount, DutiesAndTaxesType[] dutiesAndTaxes)
        {
            Preference = preference;
            TotalDutiesAndTaxesAmount = totalDutiesAndTaxesAmount;
            DutiesAndTaxes = dutiesAndTaxes;
        }

        /// <summary>
        /// True only when Preference is null, empty or whitespace, the total is exactly 0m, and
        /// there are no duty lines. For example, Preference "  ", total 0m and zero lines give
        /// true. One line makes it false, even if that line is blank.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Preference) && TotalDutiesAndTaxesAmount == 0m && DutiesAndTaxes.Count() == 0;
        }
    }

    /// <summary>
    /// Holds the masses of one goods item as floats and its supplementary units as a double.
    /// </summary>
    struct GoodsMeasureType : IStructEmpty
    {
        public float GrossMass;
        public float NetMass;
        public double SupplementaryUnits;

        public GoodsMeasureType(float grossMass, float netMass, double supplementaryUnits)
        {
            GrossMass = grossMass;
            NetMass = netMass;
            SupplementaryUnits = supplementaryUnits;
        }

        /// <summary>
        /// Uses exact comparison, so -0f counts as zero but 0.001f makes the measure non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return GrossMass == 0 && NetMass == 0 && SupplementaryUnits == 0;
        }
    }

    /// <summary>
    /// Has no IsEmpty. The constructor takes the package count before the shipping marks, which is
    /// not the order of the fields.
    /// </summary>
    struct PackagingType
    {
        public string TypeOfPackages;
        public string ShippingMarks;
        public int NumberOfPackages;

        public PackagingType(string typeOfPackages, int numberOfPackages, string shippingMarks)
        {
            TypeOfPackages = typeOfPackages;
            NumberOfPackages = numberOfPackages;
            ShippingMarks = shippingMarks;
        }
    }

    /// <summary>
    /// Wraps the invoiced amount of one goods item. It counts as empty when that amount is exactly
    /// 0m.
    /// </summary>
    struct InvoiceLineType : IStructEmpty
    {
        public decimal ItemAmountInvoiced;

        public InvoiceLineType(decimal itemAmountInvoiced)
        {
            ItemAmountInvoiced = itemAmountInvoiced;
        }

        public bool IsEmpty()
        {
            return ItemAmountInvoiced == 0m;
        }
    }

    /// <summary>
    /// Holds the goods classification: the nomenclature code split into three parts, plus lists of
    /// additional codes.
    /// </summary>
    struct CommodityCodeType : IStructEmpty
    {
        public string HarmonizedSystemSubheadingCode;
        public string CombinedNomenclatureCode;
        public string TARICCode;
        public string[] TARICAdditionalCode;
        public string[] NationalAdditionalCode;

        /// <summary>
        /// The TARIC and national parameters share their names with fields, so those assignments
        /// need this; the HS and CN parameters do not.
        /// </summary>
        public CommodityCodeType(string HSSubheadingCode, string CNCode, string TARICCode, string[] TARICAdditionalCode, string[] NationalAdditionalCode)
        {
            HarmonizedSystemSubheadingCode = HSSubheadingCode;
            CombinedNomenclatureCode = CNCode;
            this.TARICCode = TARICCode;
            this.TARICAdditionalCode = TARICAdditionalCode;
            this.NationalAdditionalCode = NationalAdditionalCode;
        }

        /// <summary>
        /// Checks only the HS subheading and CN parts. A value with just a TARIC code or additional
        /// codes still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HarmonizedSystemSubheadingCode) && string.IsNullOrWhiteSpace(CombinedNomenclatureCode);
        }
    }

    /// <summary>
    /// Holds one declared goods item: its description, classification, measures, invoice line and
    /// tax calculation, each as a nested struct.
    /// </summary>
    struct CommodityType : IStructEmpty
    {
        public string DescriptionOfGoods;
        public string CUSCode;
        public string QuotaOrderNumber;
        public CommodityCodeType CommodityCode;
        public GoodsMeasureType GoodsMeasure;
        public InvoiceLineType InvoiceLine;
        public CalculationOfTaxesType CalculationOfTaxes;

        /// <summary>
        /// Builds the item in order: text fields, commodity code, measures, invoice amount, then
        /// the duty lines with the customs value entry added, and finally the tax calculation that
        /// wraps them.
        /// </summary>
        public CommodityType(HRAIS2H1H5GoodsShipmentItem item)
        {
            DescriptionOfGoods = item.DescriptionOfGoods;
            CUSCode = item.CUSCode;
            QuotaOrderNumber = item.QuotaOrderNumber;
            // With no commodity code, blank strings and empty arrays keep CommodityCode empty and
            // its arrays non-null. Otherwise goodsNomenclatureCode must have at least 10
            // characters, or Substring throws ArgumentOutOfRangeException: "0123456789" splits
            // into "012345", "67" and "89". Additional-code entries whose Code is null become "",
            // so each array keeps one slot per row.
            if (item.CommodityCode == null) CommodityCode = new CommodityCodeType("", "", "", new string[0], new string[0]);
            else CommodityCode = new CommodityCodeType(item.CommodityCode.goodsNomenclatureCode.Substring(0, 6), item.CommodityCode.goodsNomenclatureCode.Substring(6, 2),
                           item.CommodityCode.goodsNomenclatureCode.Substring(8, 2), item.TARICAdditionalCode.Select(x => x.Code == null ? "" : x.Code.Code).ToArray(), item.NationalAdditionalCode.Select(x => x.Code == null ? "" : x.Code.Code).ToArray());
            GoodsMeasure = new GoodsMeasureType(item.GrossMass, item.NetMass, item.SupplementaryUnits);
            InvoiceLine = new InvoiceLineType(item.ItemAmountInvoiced);
            // A one-element tax-base array with rate 0, unit "EUR", quantity 0, the item's
            // CustomsValue as amount and 0m tax. It is added to the first duty line further down.
            var renameWhenTooMuch = new TaxBaseType[] { new TaxBaseType(0, "EUR", 0f, item.CustomsValue, 0m) };
            DutiesAndTaxesType[] dat;
            // The single DutyAndTax object is checked first. When it is set, the DutiesAndTaxes
            // collection is ignored even if it has rows.
            if (item.DutyAndTax != null)
            {
                var ht = item.DutyAndTax;
                var htTB = ht.TaxBase.Count;
                // Wraps the single duty in a one-element array. Missing tax type, payment method
                // or unit becomes "" instead of throwing.
                dat = new DutiesAndTaxesType[] { new DutiesAndTaxesType(ht.TaxType == null ? "" : ht.TaxType.Code, ht.PayableTaxAmount, ht.MethodOfPayment == null ? "" : ht.MethodOfPayment.Code,
                         ht.TaxBase.Select(s => new TaxBaseType((float)s.TaxRate, s.MeasurementUnitAndQualifier == null ? "" : s.MeasurementUnitAndQualifier.Code, (float)s.Quantity, s.Amount, s.TaxAmount)).ToArray()) };
            }
            else if (item.DutiesAndTaxes != null)
            {
                // Maps every row of the collection with the same null-to-"" rules as the
                // single-duty path.
                dat = item.DutiesAndTaxes.Select(x => new DutiesAndTaxesType(x.TaxType == null ? "" : x.TaxType.Code, x.PayableTaxAmount, x.MethodOfPayment == null ? "" : x.MethodOfPayment.Code,
                         x.TaxBase.Select(s => new TaxBaseType((float)s.TaxRate, s.MeasurementUnitAndQualifier == null ? "" : s.MeasurementUnitAndQualifier.Code, (float)s.Quantity, s.Amount, s.TaxAmount)).ToArray())).ToArray();
            }
            else dat = new DutiesAndTaxesType[0];
            // Puts the customs value entry first in the first duty line's tax bases only. For
            // example, CustomsValue 1200m with tax bases [A, B] gives [1200 entry, A, B], and
            // later lines stay as they are. A zero customs value, or no duty lines at all, adds
            // nothing, so in those cases the customs value does not appear anywhere.
            if (renameWhenTooMuch[0].Amount != 0m && dat.Length > 0) dat[0].TaxBase = renameWhenTooMuch.Concat(dat[0].TaxBase).ToArray();
            // A null Preference becomes "". The array built above is passed on without copying.
            CalculationOfTaxes = new CalculationOfTaxesType(item.Preference == null ? "" : item.Preference.Code, item.TotalDutiesAndTaxesAmount, dat);
        }
        /// <summary>
        /// Field-by-field constructor. The nested structs passed in are copied, but the arrays
        /// inside them are still shared with the caller.
        /// </summary>
        public CommodityType(string descriptionOfGoods, string cUSCode,
            string quotaOrderNumber, CommodityCodeType commodityCode, GoodsMeasureType goodsMeasure, InvoiceLineType invoiceLine,
            CalculationOfTaxesType calculationOfTaxes)
        {
            DescriptionOfGoods = descriptionOfGoods;
            CUSCode = cUSCode;
            QuotaOrderNumber = quotaOrderNumber;
            CommodityCode = commodityCode;
            GoodsMeasure = goodsMeasure;
            InvoiceLine = invoiceLine;
            CalculationOfTaxes = calculationOfTaxes;
        }

        /// <summary>
        /// True only if every text field is blank and each nested part reports empty; one filled
        /// field anywhere makes the item non-empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(DescriptionOfGoods)
                && string.IsNullOrWhiteSpace(CUSCode)
                && string.IsNullOrWhiteSpace(QuotaOrderNumber)
                && CommodityCode.IsEmpty()
                && GoodsMeasure.IsEmpty()
                && InvoiceLine.IsEmpty()
                && CalculationOfTaxes.IsEmpty();
        }
    }

    /// <summary>
    /// Holds the requested and previous procedure codes and any additional procedures.
    /// </summary>
    struct ProcedureType : IStructEmpty
    {
        public string RequestedProcedureCode;
        public string PreviousProcedureCode;
        public AdditionalProcedureType[] AdditionalProcedure;

        public ProcedureType(string requestedProcedureCode, string previousProcedureCode, AdditionalProcedureType[] additionalProcedure)
        {
            RequestedProcedureCode = requestedProcedureCode;
            PreviousProcedureCode = previousProcedureCode;
            AdditionalProcedure = additionalProcedure;
        }

        /// <summary>
        /// Null reference objects for the requested or previous procedure become "". The
        /// additional-procedure collection and each row's Procedure are dereferenced, so they must
        /// be non-null. Every mapped entry gets CCQualifier "".
        /// </summary>
        public ProcedureType(RDProcedureRequested requestedProcedure, RDPreviousProcedure previousProcedure, XPCollection <HRAIS2H1H5AdditionalProcedure> additionalProcedure)
        {
            RequestedProcedureCode = requestedProcedure == null ? "" : requestedProcedure.Code;
            PreviousProcedureCode = previousProcedure == null ? "" : previousProcedure.Code;
            AdditionalProcedure = additionalProcedure.Select(x => new AdditionalProcedureType(x.Procedure.Code, "")).ToArray();
        }

        public bool IsEmpty()
        {
            if (string.IsNullOrWhiteSpace(RequestedProcedureCode) && string.IsNullOrWhiteSpace(PreviousProcedureCode))
                return AdditionalProcedure.Count(x => x.IsEmpty()) != 0;
            return false;
        }
    }

    /// <summary>
    /// Holds one additional procedure code with its qualifier. It is empty when both are blank.
    /// </summary>
    struct AdditionalProcedureType : IStructEmpty
    {
        public string Code;
        public string CCQualifier;

        public AdditionalProcedureType(string code, string cCQualifier)
        {
            Code = code;
            CCQualifier = cCQualifier;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Code) && string.IsNullOrWhiteSpace(CCQualifier);
        }
    }

    /// <summary>
    /// Holds a transport document's type and reference number. It is empty when both are blank.
    /// </summary>
    struct TransportDocumentType : IStructEmpty
    {
        public string Type;
        public string ReferenceNumber;

        public TransportDocumentType(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(ReferenceNumber);
        }
    }

    /// <summary>
    /// Holds the identification type code and number of the means of transport on arrival.
    /// </summary>
    struct ArrivalTransportMeansType : IStructEmpty
    {
        public string Code;
        public string IdentificationNumber;

        public ArrivalTransportMeansType(string code, string identificationNumber)
        {
            Code = code;
            IdentificationNumber = identificationNumber;
        }

        /// <summary>
        /// Copies Code from the reference object without a null check, so the caller must supply
        /// one. ProcedureType instead maps null to "".
        /// </summary>
        public ArrivalTransportMeansType(RDTypeOfIdentificationOfMeansOfTransport typeOfIdentification, string identificationNumber)
        {
            Code = typeOfIdentification.Code;
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Code) && string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }

    /// <summary>
    /// Holds a VAT number with its role. It has no IsEmpty.
    /// </summary>
    struct AdditionalFiscalReferenceType
    {
        public string Role;
        public string VATIdentificationNumber;

        public AdditionalFiscalReferenceType(string role, string vatIdentificationNumber)
        {
            Role = role;
            VATIdentificationNumber = vatIdentificationNumber;
        }
    }

    /// <summary>
    /// Holds an additional reference's type and number. It has no IsEmpty.
    /// </summary>
    struct AdditionalReferenceType
    {
        public string Type;
        public string ReferenceNumber;

        public AdditionalReferenceType(string type, string referenceNumber)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
        }
    }

    /// <summary>
    /// Holds the internal currency unit and its exchange rate.
    /// </summary>
    struct CurrencyExchangeType : IStructEmpty
    {
        public string InternalCurrencyUnit;
        public decimal ExchangeRate;

        public CurrencyExchangeType(string internalCurrencyUnit, decimal exchangeRate)
        {
            InternalCurrencyUnit = internalCurrencyUnit;
            ExchangeRate = exchangeRate;
        }

        public bool IsEmpty()
        {
            // Decimal Equals ignores scale, so an ExchangeRate of 0.000m still counts as zero.
            return string.IsNullOrWhiteSpace(InternalCurrencyUnit) && ExchangeRate.Equals(0m);
        }
    }

    /// <summary>
    /// Holds the header fields of an import operation: LRN, declaration type, additional
    /// declaration type and language.
    /// </summary>
    struct ExtendedImportOperationType
    {
        public string LRN;
        public string DeclarationType;
        public string AdditionalDeclarationType;
        public string LanguageCode;

        /// <summary>
        /// The parameter names match the field names, so every assignment needs this to reach the
        /// field.
        /// </summary>
        public ExtendedImportOperationType(string LRN, string DeclarationType, string AdditionalDeclarationType, string LanguageCode)
        {
            this.LRN = LRN;
            this.DeclarationType = DeclarationType;
            this.AdditionalDeclarationType = AdditionalDeclarationType;
            this.LanguageCode = LanguageCode;
        }

        /// <summary>
        /// Takes reference-data objects and keeps only their Code. Both must be non-null.
        /// </summary>
        public ExtendedImportOperationType(string LRN, RDDeclarationType DeclarationType, RDAdditionalDeclarationType AdditionalDeclarationType, string LanguageCode)
        {
            this.LRN = LRN;
            this.DeclarationType = DeclarationType.Code;
            this.AdditionalDeclarationType = AdditionalDeclarationType.Code;
            this.LanguageCode = LanguageCode;
        }
    }

    /// <summary>
    /// Holds the operation header with the customs registration number, MRN, amendment code and
    /// remarks added. Like the type above, it has a string constructor and a reference-data
    /// constructor.
    /// </summary>
    struct ImportOperationType_413
    {
        public string LRN;
        public string CustomsRegistrationNumber;
        public string MRN;
        public string DeclarationType;
        public string AdditionalDeclarationType;
        public string LanguageCode;
        public string AmendmentCode;
        public string Remarks;

        public ImportOperationType_413(string LRN, string CustomsRegistrationNumber, string MRN, string DeclarationType, string AdditionalDeclarationType, string LanguageCode, string AmendmentCode, string Remarks)
        {
            this.LRN = LRN;
            this.CustomsRegistrationNumber = CustomsRegistrationNumber;
            this.MRN = MRN;
            this.DeclarationType = DeclarationType;
            this.AdditionalDeclarationType = AdditionalDeclarationType;
            this.LanguageCode = LanguageCode;
            this.AmendmentCode = AmendmentCode;
            this.Remarks = Remarks;
        }

        /// <summary>
        /// Same as the string constructor, except that both declaration types come from reference
        /// objects, which must be non-null.
        /// </summary>
        public ImportOperationType_413(string LRN, string CustomsRegistrationNumber, string MRN, RDDeclarationType DeclarationType, RDAdditionalDeclarationType AdditionalDeclarationType, string LanguageCode, string AmendmentCode, string Remarks)
        {
            this.LRN = LRN;
            this.CustomsRegistrationNumber = CustomsRegistrationNumber;
            this.MRN = MRN;
            this.DeclarationType = DeclarationType.Code;
            this.AdditionalDeclarationType = AdditionalDeclarationType.Code;
            this.LanguageCode = LanguageCode;
            this.AmendmentCode = AmendmentCode;
            this.Remarks = Remarks;
        }
    }

    /// <summary>
    /// Holds an invalidation request: the identifying numbers, the reason, the request time, and
    /// whether the declarant started it.
    /// </summary>
    struct ImportOperationType_414
    {
        public string LRN;
        public string CustomsRegistrationNumber;
        public string MRN;
        public string InvalidationReason;
        public System.DateTime InvalidationRequestDateAndTime;
        public bool InvalidationInitiatedByDeclarant;

        /// <summary>
        /// Takes the request time before the reason. Passing them in the field order would not
        /// compile, because string and DateTime differ.
        /// </summary>
        public ImportOperationType_414(string LRN, string customsRegistrationNumber, string MRN, System.DateTime invalidationRequestDateAndTime, string invalidationReason, bool invalidationInitiatedByDeclarant)
        {
            this.LRN = LRN;
            CustomsRegistrationNumber = customsRegistrationNumber;
            this.MRN = MRN;
            InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            InvalidationReason = invalidationReason;
            InvalidationInitiatedByDeclarant = invalidationInitiatedByDeclarant;
        }
    }

    /// <summary>
    /// Pairs an MRN with a method-of-payment code.
    /// </summary>
    struct ImportOperationType_423
    {
        public string MRN;
        public string MethodOfPayment;

        public ImportOperationType_423(string MRN, string methodOfPayment)
        {
            this.MRN = MRN;
            MethodOfPayment = methodOfPayment;
        }
    }


    /// <summary>
    /// Carries only an LRN.
    /// </summary>
    struct ImportOperationType_432
    {
        public string LRN;

        public ImportOperationType_432(string LRN)
        {
            this.LRN = LRN;
        }
    }

    /// <summary>
    /// Holds an LRN and MRN with a flag for whether documents are available.
    /// </summary>
    struct ImportOperationType_446
    {
        public string LRN;
        public string MRN;
        public bool DocumentsAvailable;

        public ImportOperationType_446(string LRN, string MRN, bool documentsAvailable)
        {
            this.LRN = LRN;
            this.MRN = MRN;
            DocumentsAvailable = documentsAvailable;
        }
    }

    /// <summary>
    /// Holds an authorisation's type, reference number and holder. It has no IsEmpty.
    /// </summary>
    struct AuthorisationType
    {
        public string Type;
        public string ReferenceNumber;
        public string HolderOfTheAuthorisation;

        public AuthorisationType(string type, string referenceNumber, string holderOfTheAuthorisation)
        {
            Type = type;
            ReferenceNumber = referenceNumber;
            HolderOfTheAuthorisation = holderOfTheAuthorisation;
        }
    }

    /// <summary>
    /// Holds a coded additional statement with free text. It is empty only when the code, qualifier
    /// and text are all blank.
    /// </summary>
    struct AdditionalInformationType : IStructEmpty
    {
        public string Code;
        public string CCQualifier;
        public string Text;

        public AdditionalInformationType(string code, string cCQualifier, string text)
        {
            Code = code;
            CCQualifier = cCQualifier;
            Text = text;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Code) && string.IsNullOrWhiteSpace(CCQualifier) && string.IsNullOrWhiteSpace(Text);
        }
    }

    /// <summary>
    /// Gathers the shipment-level transport data: modes, UCR, container flag, gross mass,
    /// equipment, location, arrival and border means, and documents. It has no IsEmpty, and its
    /// arrays are stored exactly as passed in, including null.
    /// </summary>
    struct ConsignmentType
    {
        public string InlandModeOfTransport;
        public string ModeOfTransportAtTheBorder;
        public string ReferenceNumberUCR;
        public bool ContainerIndicator;
        public float GrossMass;
        public TransportEquipmentType[] TransportEquipment;
        public LocationOfGoodsType LocationOfGoods;
        public ArrivalTransportMeansType ArrivalTransportMeans;
        public ActiveBorderTransportMeansType ActiveBorderTransportMeans;
        public TransportDocumentType[] TransportDocument;

        public ConsignmentType(string inlandModeOfTransport, string modeOfTransportAtTheBorder, string referenceNumberUCR, bool containerIndicator, float grossMass, TransportEquipmentType[] transportEquipment, LocationOfGoodsType locationOfGoods, ArrivalTransportMeansType arrivalTransportMeans, ActiveBorderTransportMeansType activeBorderTransportMeans, TransportDocumentType[] transportDocument)
        {
            InlandModeOfTransport = inlandModeOfTransport;
            ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            ReferenceNumberUCR = referenceNumberUCR;
            ContainerIndicator = containerIndicator;
            GrossMass = grossMass;
            TransportEquipment = transportEquipment;
            LocationOfGoods = locationOfGoods;
            ArrivalTransportMeans = arrivalTransportMeans;
            ActiveBorderTransportMeans = activeBorderTransportMeans;
            TransportDocument = transportDocument;
        }
    }

    /// <summary>
    /// Holds the nationality of the means of transport crossing the border. It is empty when that
    /// is blank.
    /// </summary>
    struct ActiveBorderTransportMeansType : IStructEmpty
    {
        public string Nationality;

        public ActiveBorderTransportMeansType(string nationality)
        {
            Nationality = nationality;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Nationality);
        }
    }

    /// <summary>
    /// Links a container number to the numbers of the goods items it carries, through
    /// GoodsReference.
    /// </summary>
    struct TransportEquipmentType
    {
        public string ContainerIdentificationNumber;
        public GoodsReferenceType[] GoodsReference;

        public TransportEquipmentType(string containerIdentificationNumber, GoodsReferenceType[] goodsReferenceType)
        {
            ContainerIdentificationNumber = containerIdentificationNumber;
            GoodsReference = goodsReferenceType;
        }
    }

    /// <summary>
    /// Refers to a goods item by its number in the declaration.
    /// </summary>
    struct GoodsReferenceType
    {
        public int DeclarationGoodsItemNumber;

        public GoodsReferenceType(int declarationGoodsItemNumber)
        {
            DeclarationGoodsItemNumber = declarationGoodsItemNumber;
        }
    }

    /// <summary>
    /// Describes where the goods can be found, using codes, identifiers and five nested address or
    /// operator parts.
    /// </summary>
    struct LocationOfGoodsType : IStructEmpty
    {
        public string TypeOfLocation;
        public string QualifierOfIdentification;
        public string AuthorisationNumber;
        public string AdditionalIdentifier;
        public string UN_LOCODE;
        public CustomsOfficeType CustomsOffice;
        public GNSSType GNSS;
        public EconomicOperatorType EconomicOperator;
        public AddressType Address;
        public PostcodeAddressType PostcodeAddress;

        public LocationOfGoodsType(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE, CustomsOfficeType customsOffice, GNSSType gNSS, EconomicOperatorType economicOperator, AddressType address, PostcodeAddressType postcodeAddress)
        {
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
        }

        /// <summary>
        /// Empty only when all five strings are blank and each of the five nested parts reports
        /// empty through its own IsEmpty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(TypeOfLocation)
                && string.IsNullOrWhiteSpace(QualifierOfIdentification)
                && string.IsNullOrWhiteSpace(AuthorisationNumber)
                && string.IsNullOrWhiteSpace(AdditionalIdentifier)
                && string.IsNullOrWhiteSpace(UN_LOCODE)
                && CustomsOffice.IsEmpty()
                && GNSS.IsEmpty()
                && EconomicOperator.IsEmpty()
                && Address.IsEmpty()
                && PostcodeAddress.IsEmpty();
        }
    }

    /// <summary>
    /// Keeps latitude and longitude as strings without parsing them, so "0" counts as filled, not
    /// as empty.
    /// </summary>
    struct GNSSType : IStructEmpty
    {
        public string Latitude;
        public string Longitude;

        public GNSSType(string latitude, string longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Latitude) && string.IsNullOrWhiteSpace(Longitude);
        }
    }

    /// <summary>
    /// Holds one operator identification number. It is empty when that is blank.
    /// </summary>
    struct EconomicOperatorType : IStructEmpty
    {
        public string IdentificationNumber;

        public EconomicOperatorType(string identificationNumber)
        {
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }

    /// <summary>
    /// Holds a postcode-style address. It counts as empty only when the house number, postcode and
    /// country are all blank.
    /// </summary>
    struct PostcodeAddressType : IStructEmpty
    {
        public string HouseNumber;
        public string Postcode;
        public string Country;

        public PostcodeAddressType(string houseNumber, string postcode, string country)
        {
            HouseNumber = houseNumber;
            Postcode = postcode;
            Country = country;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(HouseNumber) && string.IsNullOrWhiteSpace(Postcode) && string.IsNullOrWhiteSpace(Country);
        }
    }

}
