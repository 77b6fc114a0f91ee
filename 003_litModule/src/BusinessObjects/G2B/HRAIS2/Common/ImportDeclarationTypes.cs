/*
 * Plain XmlSerializer data types for one customs complex-type namespace, each with only the
 * members the reply readers and the message generators use. Each type has a public parameterless
 * constructor for the serializer. A few types also have constructors that fill a whole tax line in
 * one call. Optional decimals are written only when their Specified flag is true, and arrays
 * become repeated elements. A partial CustomsOfficeType adds construction from a reference number
 * and an emptiness test.
 */
namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;

    // Message types of the H1-H5 complex-type namespace that the replies (IE429, IE493) and the
    // generators name, with the members they read or set.
    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class PersonIdentificationType {
        /// <summary>
        /// token is the schema type the serializer writes for this string.
        /// </summary>
        [XmlElement(DataType = "token")] public string IdentificationNumber { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ImporterType {
        [XmlElement(DataType = "token")] public string IdentificationNumber { get; set; }
        [XmlElement(DataType = "token")] public string Name { get; set; }
        /// <summary>
        /// A bool is always written, as true or false, because it has no Specified flag.
        /// </summary>
        public bool OibIndicator { get; set; }
        public AddressType Address { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class DeclarantType {
        [XmlElement(DataType = "token")] public string IdentificationNumber { get; set; }
        [XmlElement(DataType = "token")] public string Name { get; set; }
        public bool OibIndicator { get; set; }
        public AddressType Address { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class RepresentativeType {
        [XmlElement(DataType = "token")] public string IdentificationNumber { get; set; }
        [XmlElement(DataType = "token")] public string Status { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class InsuranceType {
        [XmlElement(DataType = "token")] public string GuaranteeType { get; set; }
        [XmlElement(DataType = "token")] public string GRN { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class CurrencyExchangeType {
        [XmlElement(DataType = "token")] public string InternalCurrencyUnit { get; set; }
        /// <summary>
        /// Always written; a rate that is never set goes out as 0.
        /// </summary>
        public decimal ExchangeRate { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ControlResultType {
        [XmlElement(DataType = "token")] public string Code { get; set; }
        /// <summary>
        /// Read and written as xs:dateTime.
        /// </summary>
        public System.DateTime Date { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ControlResultsType {
        [XmlElement(DataType = "token")] public string Code { get; set; }
        [XmlElement(DataType = "token")] public string Text { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ProcedureType {
        [XmlElement(DataType = "token")] public string RequestedProcedure { get; set; }
        [XmlElement(DataType = "token")] public string PreviousProcedure { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class OriginType {
        [XmlElement(DataType = "token")] public string CountryOfOrigin { get; set; }
        [XmlElement(DataType = "token")] public string CountryOfPreferentialOrigin { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class PackagingType {
        [XmlElement(DataType = "token")] public string TypeOfPackages { get; set; }
        /// <summary>
        /// Always written, as 0 when not set.
        /// </summary>
        public int NumberOfPackages { get; set; }
        /// <summary>
        /// Plain string with no token data type.
        /// </summary>
        public string ShippingMarks { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class CustomsValuationType {
        [XmlElement(DataType = "token")] public string ValuationMethod { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ValuationAdjustmentType {
        /// <summary>
        /// Both values are always written, even when 0.
        /// </summary>
        public decimal CustomsValue { get; set; }
        public decimal StatisticalValue { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class AdditionsAndDeductionsType {
        [XmlElement(DataType = "token")] public string Code { get; set; }
        public decimal Amount { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class CommodityType {
        public string DescriptionOfGoods { get; set; }
        public CalculationOfTaxesType CalculationOfTaxes { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class CalculationOfTaxesType {
        [XmlElement(DataType = "token")] public string Preference { get; set; }
        public decimal TotalDutiesAndTaxesAmount { get; set; }
        /// <summary>
        /// With XmlElement on the array, each entry is a sibling DutiesAndTaxes element with no
        /// wrapper, and a null array writes none.
        /// </summary>
        [XmlElement("DutiesAndTaxes")] public DutiesAndTaxesType[] DutiesAndTaxes { get; set; }
    }

    /// <summary>
    /// One duty or tax of a goods item; read from IE429 and built by the generators.
    /// </summary>
    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class DutiesAndTaxesType {
        /// <summary>
        /// Needed by XmlSerializer to read IE429.
        /// </summary>
        public DutiesAndTaxesType() { }
        /// <summary>
        /// Used by the generators. SequenceNumber is left null, so it is not written.
        /// </summary>
        public DutiesAndTaxesType(string taxType, decimal payableTaxAmount, string methodOfPayment, TaxBaseType[] taxBase) {
            TaxType = taxType; PayableTaxAmount = payableTaxAmount; MethodOfPayment = methodOfPayment; TaxBase = taxBase;
        }
        [XmlElement(DataType = "token")] public string SequenceNumber { get; set; }
        [XmlElement(DataType = "token")] public string TaxType { get; set; }
        public decimal PayableTaxAmount { get; set; }
        [XmlElement(DataType = "token")] public string MethodOfPayment { get; set; }
        /// <summary>
        /// TaxBase entries are repeated elements directly under DutiesAndTaxes.
        /// </summary>
        [XmlElement("TaxBase")] public TaxBaseType[] TaxBase { get; set; }
    }

    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class TaxBaseType {
        /// <summary>
        /// With this constructor, all three Specified flags stay false, so Quantity, Amount and
        /// TaxAmount are left out of the XML until set.
        /// </summary>
        public TaxBaseType() { }
        /// <summary>
        /// Rate and quantity come in as float and are converted to decimal. All three Specified
        /// flags are set, so every value is written; for example, (25, unit, 2, 100, 25) writes
        /// TaxRate 25, Quantity 2, Amount 100 and TaxAmount 25.
        /// </summary>
        public TaxBaseType(float taxRate, string measurementUnitAndQualifier, float quantity, decimal amount, decimal taxAmount) {
            TaxRate = (decimal)taxRate; MeasurementUnitAndQualifier = measurementUnitAndQualifier; Quantity = (decimal)quantity;
            Amount = amount; TaxAmount = taxAmount; QuantitySpecified = AmountSpecified = TaxAmountSpecified = true;
        }
        [XmlElement(DataType = "token")] public string SequenceNumber { get; set; }
        /// <summary>
        /// TaxRate has no Specified flag, so it is always written, as 0 if not set.
        /// </summary>
        public decimal TaxRate { get; set; }
        [XmlElement(DataType = "token")] public string MeasurementUnitAndQualifier { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. By the XSpecified naming pattern, the
        /// serializer writes Quantity only when the flag is true, and sets it to true when it reads
        /// one.
        /// </summary>
        [XmlIgnore] public bool QuantitySpecified { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Same pattern for Amount.
        /// </summary>
        [XmlIgnore] public bool AmountSpecified { get; set; }
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// Same pattern for TaxAmount.
        /// </summary>
        [XmlIgnore] public bool TaxAmountSpecified { get; set; }
    }

    /// <summary>The message type code of a technical header, as text (CC429H15A, CC428I1A, ...).</summary>
    [XmlType(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class MessageType {
        /// <summary>
        /// Serialized as the element's text content, with no child element.
        /// </summary>
        [XmlText] public string Value { get; set; }
        /// <summary>
        /// Returns Value unchanged, which is null when nothing is set.
        /// </summary>
        public override string ToString() => Value;
    }
}

namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    // The generators build customs offices from their reference numbers.
    public partial class CustomsOfficeType {
        public CustomsOfficeType() { }
        /// <summary>
        /// Lets a generator create an office from its reference number in one expression.
        /// </summary>
        public CustomsOfficeType(string referenceNumber) { ReferenceNumber = referenceNumber; }
        /// <summary>
        /// True for a null, empty or whitespace-only reference number.
        /// </summary>
        public bool IsEmpty() => string.IsNullOrWhiteSpace(ReferenceNumber);
    }
}
