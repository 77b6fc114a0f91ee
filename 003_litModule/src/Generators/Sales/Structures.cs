/*
 * Defines plain value-type records for sales document data. Each struct is a set of public fields
 * with no behaviour, nesting other record types and using arrays for repeated parts. Dates and
 * times are kept as strings, so their format is whatever the code filling them writes. Being
 * structs, they are copied on assignment, and a default instance has null strings and arrays, zero
 * decimals and false flags.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using lit.Module.Generators;

namespace lit.Module.Generators.Sales
{
    /// <summary>
    /// Content is an array, so one clause can hold several text parts under a single ID.
    /// </summary>
    public struct ClauseType
    {
        public string ID;
        public string[] Content;
    }

    /// <summary>
    /// Measure, MinimumMeasure and MaximumMeasure share MeasureType, so a condition can carry a
    /// value and a range together.
    /// </summary>
    public struct ConditionType
    {
        public string AttributeID;
        public MeasureType Measure;
        public string[] Description;
        public MeasureType MinimumMeasure;
        public MeasureType MaximumMeasure;
    }

    /// <summary>
    /// Repeated references, responses, deliveries, terms, charges and tax totals are arrays, while
    /// Item, Price and DeliveryTerms are single values.
    /// </summary>
    public struct CreditNoteLineType
    {
        public string ID;
        public string UUID;
        public string[] Note;
        public QuantityType CreditedQuantity;
        public AmountType LineExtensionAmount;
        /// <summary>
        /// Held as a string like every other date here, so no date parsing or validation happens in
        /// this struct.
        /// </summary>
        public string TaxPointDate;
        public string AccountingCostCode;
        public string AccountingCost;
        public string PaymentPurposeCode;
        public bool FreeOfChargeIndicator;
        public PeriodType InvoicePeriod;
        public string[] OrderLineReference;
        public string[] DespatchLineReference;
        public string[] ReceiptLineReference;
        public string[] BillingReference;
        public string[] DocumentReference;
        public ResponseType[] DiscrepancyResponse;
        public string PricingReference;
        public PartyType OriginatorParty;
        public DeliveryType[] Delivery;
        public PaymentTermsType[] PaymentTerms;
        public AllowanceChargeType[] AllowanceCharge;
        public TaxTotalType[] TaxTotal;
        public ItemType Item;
        public PriceType_ Price;
        public DeliveryTermsType DeliveryTerms;
    }

    public struct CustomerPartyType
    {
        public IdentifierType CustomerAssignedAccountID;
        public IdentifierType SupplierAssignedAccountID;
        public string[] AdditionalAccountID;
        public PartyType Party;
        public ContactType DeliveryContact;
        public ContactType AccountingContact;
        public ContactType BuyerContact;
    }

    /// <summary>
    /// Holds one AllowanceChargeType, whereas CreditNoteLineType holds an array of them.
    /// </summary>
    public struct DeliveryTermsType
    {
        public string ID;
        public string[] SpecialTerms;
        public string LossRiskResponsibilityCode;
        public string[] LossRisk;
        public decimal Amount;
        public LocationType DeliveryLocation;
        public AllowanceChargeType AllowanceCharge;
    }

    /// <summary>
    /// The quantities are decimal, so fractional counts are kept exactly.
    /// </summary>
    public struct DeliveryUnitType
    {
        public decimal BatchQuantity;
        public decimal ConsumerUnitQuantity;
        public bool HazardousRiskIndicator;
    }

    /// <summary>
    /// Each despatch moment is split into separate date and time strings, with PeriodType ranges
    /// for the estimated and requested despatch.
    /// </summary>
    public struct DespatchType
    {
        public string ID;
        public string RequestedDespatchDate;
        public string RequestedDespatchTime;
        public string EstimatedDespatchDate;
        public string EstimatedDespatchTime;
        public string ActualDespatchDate;
        public string ActualDespatchTime;
        public string GuaranteedDespatchDate;
        public string GuaranteedDespatchTime;
        public string ReleaseID;
        public string[] Instructions;
        public AddressType DespatchAddress;
        public LocationType DespatchLocation;
        public PartyType DespatchParty;
        public PartyType CarrierParty;
        public PartyType[] NotifyParty;
        public ContactType Contact;
        public PeriodType EstimatedDespatchPeriod;
        public PeriodType RequestedDespatchPeriod;
    }

    /// <summary>
    /// MathematicOperatorCode is a string, not an operator type, and nothing here applies it to
    /// CalculationRate.
    /// </summary>
    public struct ExchangeRateType
    {
        public string SourceCurrencyCode;
        public decimal SourceCurrencyBaseRate;
        public string TargetCurrencyCode;
        public decimal TargetCurrencyBaseRate;
        public string ExchangeMarketID;
        public decimal CalculationRate;
        public string MathematicOperatorCode;
        public string Date;
        public string ForeignExchangeContract;
    }
}
