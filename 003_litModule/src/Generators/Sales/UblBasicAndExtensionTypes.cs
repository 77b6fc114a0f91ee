/*
 * Value structs for UBL basic components and for a nested HRFISK20Data extension block, most of
 * them implementing IStructEmpty so callers can tell an unset part from a filled one. Each IsEmpty
 * keys on its own fields: amounts and quantities need a zero value and a blank unit, identifiers
 * and codes look only at Value, and composite types defer to their children. Constructors turn
 * null arrays into empty arrays, but a default(...) instance still holds null arrays, so every
 * array check also tests for null. The extension path runs UBLExtensionsType, then
 * UBLExtensionType, then ExtensionContentType, then HRFISK20DataType, which holds the tax total
 * and the monetary total.
 */
using System;

namespace lit.Module.Generators.Sales {
  public struct AmountType : IStructEmpty {
    public decimal Value;
    public string CurrencyID;
    public AmountType(decimal value, string currencyID) {
      Value = value;
      CurrencyID = currencyID;
    }
    /// <summary>
    /// An amount counts as absent only when it is zero and carries no currency.
    /// </summary>
    public bool IsEmpty() {
      // Whitespace counts as no currency, so (0m, " ") is empty, while (0m, "EUR") is present and
      // a nonzero value with a null currency is present too.
      return Value == 0m && string.IsNullOrWhiteSpace(CurrencyID);
    }
  }

  public struct QuantityType : IStructEmpty {
    public decimal Value;
    public string UnitCode;
    public QuantityType(decimal value, string unitCode) {
      Value = value;
      UnitCode = unitCode;
    }
    public bool IsEmpty() {
      // A zero quantity that carries any non-blank unit code still counts as present.
      return Value == 0m && string.IsNullOrWhiteSpace(UnitCode);
    }
  }

  public struct IdentifierType : IStructEmpty {
    public string Value;
    public string SchemeId;
    public IdentifierType(string value, string schemeId) {
      Value = value;
      SchemeId = schemeId;
    }
    public bool IsEmpty() {
      // SchemeId plays no part, so a scheme given without a value still reads as empty.
      return string.IsNullOrWhiteSpace(Value);
    }
  }

  public struct CodeType : IStructEmpty {
    public string Value;
    public string listID;
    public string listAgencyID;
    public string listAgencyName;
    public string listName;
    public string listVersionID;
    public string name;
    public string languageID;
    public string listURI;
    public string listSchemeURI;
    /// <summary>
    /// Arguments are taken positionally in the same order as the fields, so callers must pass every
    /// list attribute, even when it is null, to reach languageID or listSchemeURI.
    /// </summary>
    public CodeType(string value, string listID, string listAgencyID, string listAgencyName, string listName,
                    string listVersionID, string name, string languageID, string listURI, string listSchemeURI) {
      Value = value;
      this.listID = listID;
      this.listAgencyID = listAgencyID;
      this.listAgencyName = listAgencyName;
      this.listName = listName;
      this.listVersionID = listVersionID;
      this.name = name;
      this.languageID = languageID;
      this.listURI = listURI;
      this.listSchemeURI = listSchemeURI;
    }
    public bool IsEmpty() {
      // None of the list attributes count: a code with listID set but a blank Value is empty.
      return string.IsNullOrWhiteSpace(Value);
    }
  }

  public struct BinaryObjectType : IStructEmpty {
    public byte[] Value;
    public string Format;
    public string MimeCode;
    public string EncodingCode;
    public string CharacterSetCode;
    public string Uri;
    public string Filename;
    public BinaryObjectType(byte[] value, string format, string mimeCode, string encodingCode, string characterSetCode, string uri, string filename) {
      Value = value;
      Format = format;
      MimeCode = mimeCode;
      EncodingCode = encodingCode;
      CharacterSetCode = characterSetCode;
      Uri = uri;
      Filename = filename;
    }
    public bool IsEmpty() {
      // Only the payload decides, so an object with a MimeCode and a Filename but no bytes is
      // empty.
      return Value == null || Value.Length == 0;
    }
  }

  public struct AttachmentType : IStructEmpty {
    public BinaryObjectType EmbeddedDocumentBinaryObject;
    public AttachmentType(BinaryObjectType embeddedDocumentBinaryObject) {
      EmbeddedDocumentBinaryObject = embeddedDocumentBinaryObject;
    }
    public bool IsEmpty() {
      // An attachment whose binary object is default(BinaryObjectType) has a null Value and is
      // therefore empty.
      return EmbeddedDocumentBinaryObject.IsEmpty();
    }
  }

  public struct DocumentReferenceType : IStructEmpty {
    public string ID;
    public string IssueDate;
    public string IssueTime;
    public string[] DocumentDescription;
    public AttachmentType Attachment;
    /// <summary>
    /// Every argument except the ID is optional, and the default attachment reads as empty through
    /// its null byte array.
    /// </summary>
    public DocumentReferenceType(string iD, AttachmentType attachment = default(AttachmentType), string issueDate = "",
                                 string issueTime = "", string[] documentDescription = null) {
      ID = iD;
      Attachment = attachment;
      IssueDate = issueDate;
      IssueTime = issueTime;
      // A null description becomes an empty array here, but default(DocumentReferenceType)
      // bypasses the constructor and keeps it null.
      DocumentDescription = documentDescription ?? new string[0];
    }
    public bool IsEmpty() {
      // Only the ID decides, so a reference that has an attachment but a blank ID counts as empty.
      return string.IsNullOrWhiteSpace(ID);
    }
  }

  public struct FinancialAccountType : IStructEmpty {
    public string ID;
    public string Name;
    public string AliasName;
    public string AccountTypeCode;
    public string AccountFormatCode;
    public string CurrencyCode;
    public string[] PaymentNote;
    public FinancialAccountType(string iD, string name, string aliasName, string accountTypeCode,
                                string accountFormatCode, string currencyCode, string[] paymentNote) {
      ID = iD;
      Name = name;
      AliasName = aliasName;
      AccountTypeCode = accountTypeCode;
      AccountFormatCode = accountFormatCode;
      CurrencyCode = currencyCode;
      PaymentNote = paymentNote ?? new string[0];
    }
    public bool IsEmpty() {
      // Either field is enough: an account with a Name but no ID is present.
      return string.IsNullOrWhiteSpace(ID) && string.IsNullOrWhiteSpace(Name);
    }
  }

  /// <summary>
  /// The Sales invoice line; the customs generator has its own InvoiceLineType of another shape.
  /// </summary>
  public struct InvoiceLineType {
    /// <summary>
    /// This struct has no IsEmpty, so callers cannot test a line for absence the way they can test
    /// the other parts.
    /// </summary>
    public string ID;
    public QuantityType InvoicedQuantity;
    public AmountType LineExtensionAmount;
    public ItemType Item;
    public PriceType_ Price;
  }

  public struct UBLExtensionsType : IStructEmpty {
    public UBLExtensionType[] UBLExtension;
    public UBLExtensionsType(UBLExtensionType[] uBLExtension) {
      // The constructor never leaves a null array, yet IsEmpty still tests for null because
      // default(UBLExtensionsType) skips this line.
      UBLExtension = uBLExtension ?? new UBLExtensionType[0];
    }
    public bool IsEmpty() {
      return UBLExtension == null || UBLExtension.Length == 0;
    }
  }

  /// <summary>
  /// This wrapper and ExtensionContentType have no IsEmpty, so an extension's presence can only be
  /// judged at the HRFISK20Data level.
  /// </summary>
  public struct UBLExtensionType {
    public ExtensionContentType ExtensionContent;
  }

  public struct ExtensionContentType {
    public HRFISK20DataType HRFISK20Data;
  }

  public struct HRFISK20DataType : IStructEmpty {
    public string HRObracunPDVPoNaplati;
    public HRTaxTotalType HRTaxTotal;
    public HRMonetaryTotalType HRLegalMonetaryTotal;
    public bool IsEmpty() {
      // All three parts must be empty. For example, a non-blank HRObracunPDVPoNaplati alone makes
      // the whole block present, even with default totals.
      return string.IsNullOrWhiteSpace(HRObracunPDVPoNaplati) && HRTaxTotal.IsEmpty() && HRLegalMonetaryTotal.IsEmpty();
    }
  }

  public struct HRTaxTotalType : IStructEmpty {
    public AmountType TaxAmount;
    public HRTaxSubtotalType[] HRTaxSubtotal;
    public HRTaxTotalType(AmountType taxAmount, HRTaxSubtotalType[] hRTaxSubtotal) {
      TaxAmount = taxAmount;
      HRTaxSubtotal = hRTaxSubtotal ?? new HRTaxSubtotalType[0];
    }
    public bool IsEmpty() {
      // A zero tax amount with no currency still counts as present once any subtotal exists, and
      // the subtotals themselves are never inspected.
      return TaxAmount.IsEmpty() && (HRTaxSubtotal == null || HRTaxSubtotal.Length == 0);
    }
  }

  /// <summary>
  /// This struct has no IsEmpty, so every element placed in HRTaxSubtotal counts, whatever it
  /// holds.
  /// </summary>
  public struct HRTaxSubtotalType {
    public AmountType TaxableAmount;
    public AmountType TaxAmount;
    public HRTaxCategoryType HRTaxCategory;
    public HRTaxSubtotalType(AmountType taxableAmount, AmountType taxAmount, HRTaxCategoryType hRTaxCategory) {
      TaxableAmount = taxableAmount;
      TaxAmount = taxAmount;
      HRTaxCategory = hRTaxCategory;
    }
  }

  public struct HRTaxCategoryType {
    public string ID;
    public string Name;
    public decimal Percent;
    public string TaxExemptionReasonCode;
    public string[] TaxExemptionReason;
    public HRTaxSchemeType HRTaxScheme;
    public HRTaxCategoryType(string iD, string name, decimal percent, HRTaxSchemeType hRTaxScheme,
                             string taxExemptionReasonCode, string[] taxExemptionReason) {
      ID = iD;
      Name = name;
      Percent = percent;
      HRTaxScheme = hRTaxScheme;
      TaxExemptionReasonCode = taxExemptionReasonCode;
      // Null reasons become an empty array, while TaxExemptionReasonCode is stored as given, even
      // when it is null.
      TaxExemptionReason = taxExemptionReason ?? new string[0];
    }
  }

  public struct HRTaxSchemeType {
    public string ID;
    public HRTaxSchemeType(string iD) {
      ID = iD;
    }
  }

  public struct HRMonetaryTotalType : IStructEmpty {
    public AmountType TaxExclusiveAmount;
    public AmountType OutOfScopeOfVATAmount;
    public HRMonetaryTotalType(AmountType taxExclusiveAmount, AmountType outOfScopeOfVATAmount) {
      TaxExclusiveAmount = taxExclusiveAmount;
      OutOfScopeOfVATAmount = outOfScopeOfVATAmount;
    }
    public bool IsEmpty() {
      // Both amounts must be empty. For example, a TaxExclusiveAmount of (0m, "EUR") alone makes
      // the total present.
      return TaxExclusiveAmount.IsEmpty() && OutOfScopeOfVATAmount.IsEmpty();
    }
  }

  // Parts of the UBL document that the invoice never fills: declared for the fields that hold them.
  public struct MeasureType { }
  public struct LocationType { }
  public struct ProjectReferenceType { }
  public struct SignatureType { }
  public struct ResponseType { }
  public struct PaymentType { }
  public struct CardAccountType { }
  public struct CreditAccountType { }
  public struct PaymentMandateType { }
  public struct ExternalReferenceType { }
}
