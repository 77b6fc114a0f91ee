/*
 * Value-type models for sales invoice and credit note documents, and for the item, delivery,
 * price, total and supplier-party records they nest. A generator fills an InvoiceType or
 * CreditNoteType, whose fields hold party, delivery, payment, tax and total structs along with
 * arrays of lines and references. Constructors that take arguments first zero the whole struct,
 * then set the values passed in. Some of them also swap chosen null arrays for empty ones, so code
 * can read Length on those arrays. Types that implement IStructEmpty report through IsEmpty
 * whether they carry data, each by its own rule about which fields count.
 */
using System;

namespace lit.Module.Generators.Sales {

  public struct InvoiceType {
    public UBLExtensionsType UBLExtensions;
    public string UBLVersionID;
    public string CustomizationID;
    public string ProfileID;
    public string ProfileExecutionID;
    public string ID;
    public string CopyIndicator;
    public string UUID;
    public string IssueDate;
    public string IssueTime;
    public string DueDate;
    public string InvoiceTypeCode;
    public string[] Note;
    /// <summary>
    /// Because this is a DateTime, an unset tax point reads as DateTime.MinValue, not null, so test
    /// for it against that value.
    /// </summary>
    public DateTime TaxPointDate;
    public string DocumentCurrencyCode;
    public string TaxCurrencyCode;
    public string PricingCurrencyCode;
    public string PaymentCurrencyCode;
    public string PaymentAlternativeCurrencyCode;
    public string AccountingCostCode;
    public string AccountingCost;
    /// <summary>
    /// An unset line count is 0, so 0 cannot be told apart from an explicit count of zero lines.
    /// </summary>
    public int LineCountNumeric;
    public string BuyerReference;
    public PeriodType[] InvoicePeriod;
    public OrderReferenceType OrderReference;
    public BillingReferenceType[] BillingReference;
    public DocumentReferenceType[] DespatchDocumentReference;
    public DocumentReferenceType[] ReceiptDocumentReference;
    public DocumentReferenceType[] StatementDocumentReference;
    public DocumentReferenceType[] OriginatorDocumentReference;
    public DocumentReferenceType[] ContractDocumentReference;
    public DocumentReferenceType[] AdditionalDocumentReference;
    public ProjectReferenceType[] ProjectReference;
    public SignatureType[] Signature;

    public SupplierPartyType AccountingSupplierParty;
    public CustomerPartyType AccountingCustomerParty;
    public PartyType PayeeParty;
    public CustomerPartyType BuyerCustomerParty;
    public SupplierPartyType SellerSupplierParty;
    public PartyType TaxRepresentativeParty;
    public DeliveryType[] Delivery;
    public DeliveryTermsType DeliveryTerms;
    public PaymentMeansType[] PaymentMeans;
    public PaymentTermsType[] PaymentTerms;
    public PaymentType[] PrepaidPayment;
    public AllowanceChargeType[] AllowanceCharge;
    public ExchangeRateType TaxExchangeRate;
    public ExchangeRateType PricingExchangeRate;
    public ExchangeRateType PaymentExchangeRate;
    public ExchangeRateType PaymentAlternativeExchangeRate;
    public TaxTotalType[] TaxTotal;
    public TaxTotalType[] WithholdingTaxTotal;
    public MonetaryTotalType LegalMonetaryTotal;
    public InvoiceLineType[] InvoiceLine;

    /// <summary>
    /// This body runs only when at least one argument is passed. new InvoiceType() with no
    /// arguments gives C#'s zeroed struct, with ID, IssueDate and every array null. new
    /// InvoiceType("INV-1") runs it and sets IssueDate to the empty string.
    /// </summary>
    public InvoiceType(string iD = "", string issueDate = "") {
      // Zeroing every field first meets the struct rule that all fields be assigned. It also
      // leaves the members not listed below at null, 0 or false.
      this = default(InvoiceType);
      ID = iD; //required
      IssueDate = issueDate; //required
      // Note and the reference arrays become empty rather than null, so callers can take Length or
      // loop over them. Signature, Delivery, PaymentMeans, PaymentTerms, PrepaidPayment,
      // AllowanceCharge, TaxTotal, WithholdingTaxTotal and InvoiceLine are not touched and stay
      // null until assigned.
      Note = new string[0];
      InvoicePeriod = new PeriodType[0];
      BillingReference = new BillingReferenceType[0];
      DespatchDocumentReference = new DocumentReferenceType[0];
      ReceiptDocumentReference = new DocumentReferenceType[0];
      StatementDocumentReference = new DocumentReferenceType[0];
      OriginatorDocumentReference = new DocumentReferenceType[0];
      ContractDocumentReference = new DocumentReferenceType[0];
      AdditionalDocumentReference = new DocumentReferenceType[0];
      ProjectReference = new ProjectReferenceType[0];
    }

  }

  /// <summary>
  /// The credit note counterpart of InvoiceType adds CreditNoteTypeCode, DiscrepancyResponse and
  /// CreditNoteLine. It has no TaxPointDate, ProjectReference, PrepaidPayment or
  /// WithholdingTaxTotal.
  /// </summary>
  public struct CreditNoteType {
    public UBLExtensionsType UBLExtensions;
    public string UBLVersionID;
    public string CustomizationID;
    public string ProfileID;
    public string ProfileExecutionID;
    public string ID;
    public string CopyIndicator;
    public string UUID;
    public string IssueDate;
    public string IssueTime;
    public string DueDate;
    public string CreditNoteTypeCode;
    public string[] Note;
    public string DocumentCurrencyCode;
    public string TaxCurrencyCode;
    public string PricingCurrencyCode;
    public string PaymentCurrencyCode;
    public string PaymentAlternativeCurrencyCode;
    public string AccountingCostCode;
    public string AccountingCost;
    public int LineCountNumeric;
    public string BuyerReference;
    public PeriodType[] InvoicePeriod;
    public ResponseType[] DiscrepancyResponse;
    public OrderReferenceType OrderReference;
    public BillingReferenceType[] BillingReference;
    public DocumentReferenceType[] DespatchDocumentReference;
    public DocumentReferenceType[] ReceiptDocumentReference;
    public DocumentReferenceType[] ContractDocumentReference;
    public DocumentReferenceType[] AdditionalDocumentReference;
    public DocumentReferenceType[] StatementDocumentReference;
    public DocumentReferenceType[] OriginatorDocumentReference;
    public SignatureType[] Signature;

    public SupplierPartyType AccountingSupplierParty;
    public CustomerPartyType AccountingCustomerParty;
    public PartyType PayeeParty;
    public CustomerPartyType BuyerCustomerParty;
    public SupplierPartyType SellerSupplierParty;
    public PartyType TaxRepresentativeParty;
    public DeliveryType[] Delivery;
    public DeliveryTermsType DeliveryTerms;
    public PaymentMeansType[] PaymentMeans;
    public PaymentTermsType[] PaymentTerms;
    public ExchangeRateType TaxExchangeRate;
    public ExchangeRateType PricingExchangeRate;
    public ExchangeRateType PaymentExchangeRate;
    public ExchangeRateType PaymentAlternativeExchangeRate;
    public AllowanceChargeType[] AllowanceCharge;
    public TaxTotalType[] TaxTotal;
    public MonetaryTotalType LegalMonetaryTotal;
    public CreditNoteLineType[] CreditNoteLine;

    /// <summary>
    /// As with InvoiceType, a call with no arguments skips this body. Here Note, InvoicePeriod,
    /// BillingReference and the six document-reference arrays start empty. DiscrepancyResponse,
    /// Signature, Delivery, PaymentMeans, PaymentTerms, AllowanceCharge, TaxTotal and
    /// CreditNoteLine stay null.
    /// </summary>
    public CreditNoteType(string iD = "", string issueDate = "") {
      this = default(CreditNoteType);
      ID = iD; //required
      IssueDate = issueDate; //required

      Note = new string[0];

      InvoicePeriod = new PeriodType[0];
      BillingReference = new BillingReferenceType[0];
      DespatchDocumentReference = new DocumentReferenceType[0];
      ReceiptDocumentReference = new DocumentReferenceType[0];
      ContractDocumentReference = new DocumentReferenceType[0];
      AdditionalDocumentReference = new DocumentReferenceType[0];
      StatementDocumentReference = new DocumentReferenceType[0];
      OriginatorDocumentReference = new DocumentReferenceType[0];
    }
  }



  public struct CommodityClassificationType : IStructEmpty {
    public CodeType NatureCode;
    public CodeType CargoTypeCode;
    public CodeType CommodityCode;
    public CodeType ItemClassificationCode;

    public CommodityClassificationType(CodeType natureCode, CodeType cargoTypeCode, CodeType commodityCode, CodeType itemClassificationCode) {
      NatureCode = natureCode;
      CargoTypeCode = cargoTypeCode;
      CommodityCode = commodityCode;
      ItemClassificationCode = itemClassificationCode;
    }

    /// <summary>
    /// The classification is empty only when all four codes report empty through CodeType's own
    /// IsEmpty. One filled code, such as ItemClassificationCode alone, makes the whole
    /// classification non-empty.
    /// </summary>
    public Boolean IsEmpty() {
      return NatureCode.IsEmpty() && CargoTypeCode.IsEmpty() && CommodityCode.IsEmpty() && ItemClassificationCode.IsEmpty();
    }
  }
  public struct DeliveryType : IStructEmpty {
    public string ID;
    public decimal Quantity;
    public decimal MinimumQuantity;
    public decimal MaximumQuantity;
    public string ActualDeliveryDate; //required taxpoint date if none.
    public string ActualDeliveryTime;
    public string LatestDeliveryDate;
    public string LatestDeliveryTime;
    public string ReleaseID;
    public string TrackingID;
    public AddressType DeliveryAddress;
    public LocationType DeliveryLocation;
    public LocationType AlternativeDeliveryLocation;
    public PeriodType RequestedDeliveryPeriod;
    public PeriodType PromisedDeliveryPeriod;
    public PeriodType EstimatedDeliveryPeriod;
    public PartyType CarrierParty;
    public PartyType DeliveryParty;
    public PartyType[] NotifyParty;
    public DespatchType Despatch;
    public DeliveryTermsType[] DeliveryTerms;
    public DeliveryUnitType MinimumDeliveryUnit;
    public DeliveryUnitType MaximumDeliveryUnit;
    public ShipmentType Shipment;

    /// <summary>
    /// Sets only ID and ActualDeliveryDate; every other member, including the NotifyParty and
    /// DeliveryTerms arrays, keeps its zeroed default.
    /// </summary>
    public DeliveryType(string iD = "", string actualDeliveryDate = "") {
      this = default(DeliveryType);
      ID = iD;
      ActualDeliveryDate = actualDeliveryDate;
    }

    /// <summary>
    /// Looks only at ID and ActualDeliveryDate, and uses IsNullOrEmpty rather than
    /// IsNullOrWhiteSpace. So an ID of a single space already makes the delivery non-empty, while a
    /// filled address, party or shipment alone does not.
    /// </summary>
    public bool IsEmpty() {
      return String.IsNullOrEmpty(ID)
          && String.IsNullOrEmpty(ActualDeliveryDate);
    }
  }

  public struct ItemType {
    public string[] Description;
    public int PackQuantity;
    public decimal PackSizeNumeric;
    public bool CatalogueIndicator;
    public string Name;
    public bool HazardousRiskIndicator;
    public string[] AdditionalInformation;
    public string[] Keyword;
    public string[] BrandName;
    public string[] ModelName;
    public ItemIdentificationType BuyersItemIdentification;
    public ItemIdentificationType SellersItemIdentification;
    public ItemIdentificationType[] ManufacturersItemIdentification;
    public ItemIdentificationType StandardItemIdentification;
    public ItemIdentificationType CatalogueItemIdentification;
    public ItemIdentificationType[] AdditionalItemIdentification;
    public DocumentReferenceType CatalogueDocumentReference;
    public DocumentReferenceType[] ItemSpecificationDocumentReference;
    public CountryType OriginCountry;
    public CommodityClassificationType[] CommodityClassification;
    public TaxCategoryType[] ClassifiedTaxCategory; // required
    public PartyType[] ManufacturerParty;
    public PartyType InformationContentProviderParty;
    public AddressType[] OriginAddress;

    /// <summary>
    /// The Description parameter is stored as given, so Description stays null when none is passed in.
    /// Arrays other than CommodityClassification and ClassifiedTaxCategory also stay null.
    /// </summary>
    public ItemType(string name, string[] Description = null) {
      this = default(ItemType);
      Name = name;
      this.Description = Description;
      // new CountryType() with no arguments gives the zeroed struct, so IdentificationCode and
      // Name are null rather than empty strings; CountryType.IsEmpty still reports it as empty.
      OriginCountry = new CountryType();
      CommodityClassification = new CommodityClassificationType[0];
      ClassifiedTaxCategory = new TaxCategoryType[0];
    }

  }

  public struct ItemIdentificationType : IStructEmpty {
    public string ID;
    public string ExtendedID;
    public string BarcodeSymbologyID;

    public ItemIdentificationType(string iD, string extendedID = "", string barcodeSymbologyID = "") {
      ID = iD;
      ExtendedID = extendedID;
      BarcodeSymbologyID = barcodeSymbologyID;
    }
    /// <summary>
    /// Emptiness depends on ID alone, so an ExtendedID or BarcodeSymbologyID with a blank ID still
    /// counts as empty.
    /// </summary>
    public bool IsEmpty() {
      return String.IsNullOrWhiteSpace(ID);
    }
  }


  public struct MonetaryTotalType {
    public AmountType LineExtensionAmount;
    public AmountType TaxExclusiveAmount;
    public AmountType TaxInclusiveAmount;
    public AmountType AllowanceTotalAmount;
    public AmountType ChargeTotalAmount;
    public AmountType PrepaidAmount;
    public AmountType PayableRoundingAmount;
    public AmountType PayableAmount;
    public AmountType PayableAlternativeAmount;
    /// <summary>
    /// The parameters come in a different order from the fields: charge total comes before
    /// allowance total, then tax-exclusive, tax-inclusive and payable. A call passing (100, 5, 10,
    /// ...) stores ChargeTotalAmount as 5 and AllowanceTotalAmount as 10.
    /// </summary>
    public MonetaryTotalType(AmountType lineExtensionAmount, AmountType chargeTotalAmount, AmountType allowanceTotalAmount, AmountType taxExclusiveAmount, AmountType taxInclusiveAmount, AmountType payableAmount) {
      LineExtensionAmount = lineExtensionAmount;
      TaxExclusiveAmount = taxExclusiveAmount;
      TaxInclusiveAmount = taxInclusiveAmount;
      PayableAmount = payableAmount;
      AllowanceTotalAmount = allowanceTotalAmount;
      ChargeTotalAmount = chargeTotalAmount;
      // The three optional totals get an AmountType built from 0 and an empty string instead of a
      // zeroed default, so every total field is assigned through the AmountType constructor.
      PrepaidAmount = new AmountType(0, "");
      PayableRoundingAmount = new AmountType(0, "");
      PayableAlternativeAmount = new AmountType(0, "");
    }
  }

  public struct PriceList : IStructEmpty {
    public string ID;
    public string StatusCode;
    public PeriodType ValidityPeriod;
    public PriceList(string iD, string statusCode, PeriodType validityPeriod) {
      ID = iD;
      StatusCode = statusCode;
      ValidityPeriod = validityPeriod;
    }

    /// <summary>
    /// ValidityPeriod.IsEmpty treats null arrays as empty, so a default-constructed PriceList
    /// reads as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(ID) &&
             String.IsNullOrWhiteSpace(StatusCode) &&
             ValidityPeriod.IsEmpty();
    }
  }

  public struct PriceType_ : IStructEmpty {
    public AmountType PriceAmount;
    public QuantityType BaseQuantity;
    public string[] PriceChangeReason;
    public string PriceTypeCode;
    public string PriceType;
    public decimal OrderableUnitFactorRate;
    public PeriodType[] ValidityPeriod;
    public PriceList PriceList;
    public AllowanceChargeType[] AllowanceCharge;
    public decimal PricingExchangeRate;
    /// <summary>
    /// Sets only the amount and base quantity; the PriceChangeReason, ValidityPeriod and
    /// AllowanceCharge arrays stay null and PriceList is zeroed.
    /// </summary>
    public PriceType_(AmountType priceAmount, QuantityType baseQuantity) {
      this = default(PriceType_);
      PriceAmount = priceAmount;
      BaseQuantity = baseQuantity;
    }

    /// <summary>
    /// Emptiness depends only on PriceAmount, as judged by AmountType.IsEmpty, so a price with a
    /// base quantity or price list but no amount reads as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return PriceAmount.IsEmpty();
    }
  }

  public struct ShipmentType : IStructEmpty {
    public string ID;
    /// <summary>
    /// With no constructor, ID holds whatever the caller assigned; null and whitespace both count
    /// as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(ID);
    }
  }


  public struct SupplierPartyType : IStructEmpty {
    public string CustomerAssignedAccountID;
    public string AdditionalAccountID;
    public string DataSendingCapability;
    public PartyType Party;
    public ContactType DespatchContact;
    public ContactType AccountingContact;
    public ContactType SellerContact;

    /// <summary>
    /// Every account string must be blank, and the nested Party and all three contacts must report
    /// empty. Any single filled field, such as an e-mail in AccountingContact, makes the supplier
    /// non-empty.
    /// </summary>
    public bool IsEmpty() {
      return string.IsNullOrWhiteSpace(CustomerAssignedAccountID) &&
      string.IsNullOrWhiteSpace(AdditionalAccountID) &&
      string.IsNullOrWhiteSpace(DataSendingCapability) &&
      Party.IsEmpty() &&
      DespatchContact.IsEmpty() &&
      AccountingContact.IsEmpty() &&
      SellerContact.IsEmpty()
      ;
    }
  }
}
