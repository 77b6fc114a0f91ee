/*
 * Models periods, order and billing references, allowances and charges, tax categories, totals and
 * schemes, and payment means and financing. Tax data nests inward: TaxTotalType holds
 * TaxSubtotalType entries, each with a TaxCategoryType that holds a TaxSchemeType.
 * AllowanceChargeType carries its own TaxCategory array and TaxTotal. Constructors that take
 * arguments zero the struct first, set only what is passed, and in some types replace selected
 * null arrays with empty ones.
 */
using System;

namespace lit.Module.Generators.Sales {
  public struct PeriodType : IStructEmpty {
    public string StartDate;
    public string StartTime;
    public string EndDate;
    public string EndTime;
    /// <summary>
    /// A plain int where 0 means no duration, which is the value IsEmpty checks for.
    /// </summary>
    public int DurationMeasure;
    public string[] DescriptionCode;
    public string[] Description;


    /// <summary>
    /// Turns null description arrays into empty ones. A first argument of type string selects this
    /// overload, while a single string[] argument selects the one below.
    /// </summary>
    public PeriodType(string startDate = "", string startTime = "", string endDate = "",
                      string endTime = "", int durationMeasure = 0, string[] descriptionCode = null, string[] description = null) {
      StartDate = startDate;
      StartTime = startTime;
      EndDate = endDate;
      EndTime = endTime;
      DurationMeasure = durationMeasure;
      DescriptionCode = descriptionCode ?? new string[0];
      Description = description ?? new string[0];
    }
    /// <summary>
    /// Sets only Description and an empty DescriptionCode; dates, times and DurationMeasure keep
    /// their zeroed values, so the dates are null rather than empty strings.
    /// </summary>
    public PeriodType(string[] description = null) {
      this = default(PeriodType);
      Description = description ?? new string[0];
      DescriptionCode = new string[0];
    }

    /// <summary>
    /// Treats null DescriptionCode and Description arrays as empty, so a default(PeriodType)
    /// reads as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return string.IsNullOrWhiteSpace(StartDate) &&
             string.IsNullOrWhiteSpace(StartTime) &&
             string.IsNullOrWhiteSpace(EndDate) &&
             string.IsNullOrWhiteSpace(EndTime) &&
             DurationMeasure == 0 &&
             (DescriptionCode == null || DescriptionCode.Length == 0) &&
             (Description == null || Description.Length == 0);
    }

  }

  public struct OrderReferenceType : IStructEmpty {
    public string ID;
    public string SalesOrderID;
    public Boolean CopyIndicator;
    public String UUID;
    public String IssueDate;
    public String IssueTime;
    public String CustomerReference;
    public String OrderTypeCode;

    public OrderReferenceType(string iD, string salesOrderID = "",
                                bool copyIndicator = false, string uUID = "",
                                string issueDate = "", string issueTime = "",
                                string customerReference = "",
                                string orderTypeCode = "") {
      ID = iD;
      SalesOrderID = salesOrderID;
      CopyIndicator = copyIndicator;
      UUID = uUID;
      IssueDate = issueDate;
      IssueTime = issueTime;
      CustomerReference = customerReference;
      OrderTypeCode = orderTypeCode;
    }

    /// <summary>
    /// CopyIndicator must also be false, so a reference whose only set field is CopyIndicator =
    /// true counts as non-empty.
    /// </summary>
    public Boolean IsEmpty() {
      return string.IsNullOrWhiteSpace(ID) &&
             string.IsNullOrWhiteSpace(SalesOrderID) &&
             !CopyIndicator &&
             string.IsNullOrWhiteSpace(UUID) &&
             string.IsNullOrWhiteSpace(IssueDate) &&
             string.IsNullOrWhiteSpace(IssueTime) &&
             string.IsNullOrWhiteSpace(CustomerReference) &&
             string.IsNullOrWhiteSpace(OrderTypeCode);
    }

  }

  // This is a required field for all credit notes. It's background is that the
  // credit note references an issued invoice, either the one being corrected or
  // the one being discounted.
  public struct BillingReferenceType : IStructEmpty {
    public DocumentReferenceType InvoiceDocumentReference;
    public DocumentReferenceType SelfBilledInvoiceDocumentReference;
    public DocumentReferenceType CreditNoteDocumentReference;
    public DocumentReferenceType SelfBilledCreditNoteDocumentReference;
    public DocumentReferenceType DebitNoteDocumentReference;
    public DocumentReferenceType ReminderDocumentReference;
    public DocumentReferenceType AdditionalDocumentReference;
    public BillingReferenceLineType[] BillingReferenceLine;
    /// <summary>
    /// Sets only the invoice reference; the other six references are zeroed and
    /// BillingReferenceLine stays null.
    /// </summary>
    public BillingReferenceType(DocumentReferenceType invoiceDocumentReference) {
      this = default(BillingReferenceType);
      InvoiceDocumentReference = invoiceDocumentReference;
    }

    public bool IsEmpty() {
      throw new NotImplementedException();
    }
  }

  public struct BillingReferenceLineType : IStructEmpty {
    public string ID; //InvoiceLine.ID
    public decimal Amount; //sum of invoice lines.
    public AllowanceChargeType[] AllowanceCharge;

    /// <summary>
    /// Judged by ID alone, so a line with an Amount but no ID reads as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(ID);
    }
  }

  /// <summary>
  /// allowance - otpust
  /// charge - doplata
  /// </summary>
  public struct AllowanceChargeType {
    public string ID;
    public bool ChargeIndicator;
    public string AllowanceChargeReasonCode; //cv: must be in "allowance/charge identifier (insko code list)"
    public string[] AllowanceChargeReason; //required
    public decimal MultiplierFactorNumeric;
    public bool PrepaidIndicator;
    public int SequenceNumeric;
    public AmountType Amount; //required
    public AmountType BaseAmount;
    public string AccountingCostCode;
    public string AccountingCost;
    public decimal PerUnitAmount;
    public TaxCategoryType[] TaxCategory; //required
    public TaxTotalType TaxTotal;
    public PaymentMeansType[] PaymentMeans;

    /// <summary>
    /// Stores the reason and tax-category arrays as given, without the null-to-empty swap
    /// TaxCategoryType performs. BaseAmount, MultiplierFactorNumeric, PerUnitAmount and
    /// PaymentMeans stay zeroed.
    /// </summary>
    public AllowanceChargeType(bool chargeIndicator, string[] allowanceChargeReason, AmountType amount, TaxCategoryType[] taxCategory) {
      this = default(AllowanceChargeType);
      ChargeIndicator = chargeIndicator;
      AllowanceChargeReason = allowanceChargeReason;
      Amount = amount;
      TaxCategory = taxCategory;
    }
  }

  public struct TaxCategoryType {
    public string ID; //required

    public string Name;
    public decimal Percent; //містить розрахункову ставку ПДВ з урахуванням усіх надбавок та знижок 
                            //для відповідної категорії ПДВ. Дозволено 0.00.
    public string BaseUnitMeasure;
    public decimal PerUnitAmount;
    public string TaxExemptionReasonCode; //the code specifying the VAT exemption reason.
    public string[] TaxExemptionReason;
    public string TierRange;
    public decimal TierRatePercent;

    public TaxSchemeType TaxScheme; //required
    /// <summary>
    /// Replaces a null exemption-reason array with an empty one. Percent is stored unchanged, so a
    /// zero-rated category is passed as 0m.
    /// </summary>
    public TaxCategoryType(string iD, decimal percent, TaxSchemeType taxScheme, string[] taxExemptionReason = null) {
      this = default(TaxCategoryType);
      ID = iD;
      Percent = percent;
      TaxExemptionReason = taxExemptionReason ?? new string[0];
      TaxScheme = taxScheme;
    }
  }

  public struct TaxTotalType {
    public AmountType TaxAmount;
    public AmountType RoundingAmount;
    public bool TaxEvidenceIndicator;
    public bool TaxIncludedIndicator;
    public TaxSubtotalType[] TaxSubtotal;

    /// <summary>
    /// RoundingAmount gets an AmountType built from 0 and an empty string, and a null subtotal
    /// array becomes empty; both indicators stay false.
    /// </summary>
    public TaxTotalType(AmountType taxAmount, TaxSubtotalType[] taxSubtotal = null) {
      this = default(TaxTotalType);
      TaxAmount = taxAmount;
      RoundingAmount = new AmountType(0, "");
      TaxSubtotal = taxSubtotal ?? new TaxSubtotalType[0];
    }

  }

  public struct TaxSubtotalType {
    public AmountType TaxableAmount; //required
    public AmountType TaxAmount; //required
    public int CalculationSequenceNumeric;
    public AmountType TransactionCurrencyTaxAmount;
    public decimal Percent;
    public string BaseUnitMeasure;
    public decimal PerUnitAmount;
    public string TierRange;
    public decimal TierRatePercent;
    public TaxCategoryType TaxCategory; //required
    /// <summary>
    /// Percent is left at 0 and is not copied from TaxCategory.Percent. A category at 25 therefore
    /// gives a subtotal Percent of 0 unless it is assigned separately.
    /// </summary>
    public TaxSubtotalType(AmountType taxableAmount, AmountType taxAmount, TaxCategoryType taxCategory) {
      this = default(TaxSubtotalType);
      TaxableAmount = taxableAmount;
      TaxAmount = taxAmount;
      TaxCategory = taxCategory;
    }
  }

  public struct TaxSchemeType {
    public string ID; //required
    public string Name;
    public string TaxTypeCode;
    public string CurrencyCode;
    public AddressType JurisdictionRegionAddress;
    /// <summary>
    /// With no argument this body is skipped and ID stays null; new TaxSchemeType("") sets ID to
    /// the empty string and zeroes the other fields.
    /// </summary>
    public TaxSchemeType(string iD = "") {
      this = default(TaxSchemeType);
      ID = iD;
    }
  }


  /// <summary>
  /// SPLIT PAYMENT | FISCAL
  /// </summary>
  public struct PaymentMeansType : IStructEmpty {
    public string ID;
    public string PaymentMeansCode; //in message:codelistvaluetype
    /// <summary>
    /// Because this is a DateTime, an unset due date is DateTime.MinValue rather than null.
    /// </summary>
    public DateTime PaymentDueDate;
    public string PaymentChannelCode;
    public string InstructionID;
    public string[] InstructionNote;
    public string[] PaymentID;
    public CardAccountType CardAccount;
    public FinancialAccountType PayerFinancialAccount;
    public FinancialAccountType PayeeFinancialAccount;
    public CreditAccountType CreditAccount;
    public PaymentMandateType PaymentMandate;
    public TradeFinancingType TradeFinancing;

    /// <summary>
    /// The whole payment means is judged by PaymentMeansCode alone, so accounts, IDs and notes
    /// without a code read as empty.
    /// </summary>
    public Boolean IsEmpty() {
      return String.IsNullOrWhiteSpace(PaymentMeansCode);
    }

  }

  public struct TradeFinancingType : IStructEmpty {
    public string ID;
    public string FinancingInstrumentCode;
    public DocumentReferenceType ContractDocumentReference;
    public DocumentReferenceType[] DocumentReference;
    public PartyType FinancingParty;
    public FinancialAccountType FinancingFinancialAccount;
    public ClauseType[] Clause;

    public bool IsEmpty() {
      throw new NotImplementedException();
    }
  }
}
