using lit.Module.BusinessObjects.Sales;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;

namespace lit.Module.Generators.Sales
{
    /// <summary>
    /// Every member is static and no instance state is kept; the unprefixed WriteTag,
    /// WriteNonEmptyTag, WriteTags, WriteNonEmptyTags, SerializeComplexType,
    /// SerializeNonEmptyComplexType and SerializeSequence calls come from the G2BMessageGenerator
    /// base. Each Serialize*Type method writes only the attributes and children of an element whose
    /// start and end tags are written by the helper that called it. That is why a callback can
    /// write attributes first and never opens its own wrapper element.
    /// </summary>
    public class eInvoiceMessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// Namespace URIs shared by both document serializers: each is declared with a prefix on
        /// the root element and passed as the namespace of the child elements. cbc qualifies leaf
        /// values, cac aggregates, ext the extension wrapper and hrextac the national extension
        /// elements. sac, sbc and sig appear only in the root declarations and qualify no element
        /// written here.
        /// </summary>
        static string cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        static string cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        static string ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
        static string hrextac = "urn:mfin.gov.hr:schema:xsd:HRExtensionAggregateComponents-1";
        static string sac = "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2";
        static string sbc = "urn:oasis:names:specification:ubl:schema:xsd:SignatureBasicComponents-2";
        static string sig = "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2";

        #region aux classes
        /// <summary>
        /// Writes the postal address children in a fixed order: street, city, postal zone, then a
        /// nested Country aggregate. The converters build the street from a street name and
        /// building number joined by a space.
        /// </summary>
        static void SerializeAddressType(XmlWriter writer, AddressType data)
        {
            WriteNonEmptyTag(writer, "", "StreetName", cbc, data.StreetName);
            WriteNonEmptyTag(writer, "", "CityName", cbc, data.CityName);
            WriteNonEmptyTag(writer, "", "PostalZone", cbc, data.PostalZone);
            SerializeNonEmptyComplexType(writer, data.Country, "", "Country", cac, SerializeCountryType);
        }
        /// <summary>
        /// Callback for the AllowanceCharge sequence; seq is not read. ChargeIndicator and Amount
        /// are written in every case. FillAllowanceCharge sets ChargeIndicator to false for the
        /// allowance and true for the charge. Each TaxCategory entry goes through the
        /// three-argument SerializeTaxCategoryType overload, which always emits a Percent element.
        /// </summary>
        static void SerializeAllowanceChargeType(XmlWriter writer, AllowanceChargeType item, int seq)
        {
			WriteNonEmptyTag(writer, "", "ID", cbc, item.ID);
			WriteTag(writer, "", "ChargeIndicator", cbc, item.ChargeIndicator);
			WriteNonEmptyTags(writer, "", "AllowanceChargeReason", cbc, item.AllowanceChargeReason);
			WriteNonEmptyTag(writer, "", "MultiplierFactorNumeric", cbc, item.MultiplierFactorNumeric);

			// Amount uses the unconditional helper and BaseAmount the NonEmpty one; both are
			// formatted by SerializeAmountType, so both carry the currencyID attribute only when a
			// currency is set.
			SerializeComplexType(writer, item.Amount, "", "Amount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, item.BaseAmount, "", "BaseAmount", cbc, SerializeAmountType);

			SerializeSequence(writer, item.TaxCategory, "", "TaxCategory", cac, SerializeTaxCategoryType);
		}
        /// <summary>
        /// An attachment has one child, the embedded binary object, whose bytes are written as
        /// Base64 by SerializeBinaryObjectType.
        /// </summary>
        static void SerializeAttachmentType(XmlWriter writer, AttachmentType data)
        {
            SerializeNonEmptyComplexType(writer, data.EmbeddedDocumentBinaryObject, "", "EmbeddedDocumentBinaryObject", cbc, SerializeBinaryObjectType);
        }
        /// <summary>
        /// Writes up to four code children, each through SerializeCodeType. The line converters
        /// fill only the last CodeType with data and pass three all-empty CodeType values for the
        /// others. seq is not read.
        /// </summary>
        static void SerializeCommodityClassificationType(XmlWriter writer, CommodityClassificationType data, int seq)
        {
            SerializeNonEmptyComplexType(writer, data.NatureCode, "", "NatureCode", cbc, SerializeCodeType);
            SerializeNonEmptyComplexType(writer, data.CargoTypeCode, "", "CargoTypeCode", cbc, SerializeCodeType);
            SerializeNonEmptyComplexType(writer, data.CommodityCode, "", "CommodityCode", cbc, SerializeCodeType);
            SerializeNonEmptyComplexType(writer, data.ItemClassificationCode, "", "ItemClassificationCode", cbc, SerializeCodeType);
        }
        /// <summary>
        /// Contact children: the ID as an identifier with an optional schemeID, then name and
        /// e-mail. FillAccountingSupplierParty puts an identifier into the seller contact's ID.
        /// </summary>
        static void SerializeContactType(XmlWriter writer, ContactType data)
        {
            SerializeNonEmptyComplexType(writer, data.ID, "", "ID", cbc, SerializeIdentifierType);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
            WriteNonEmptyTag(writer, "", "ElectronicMail", cbc, data.ElectronicMail);
        }
        static void SerializeCountryType(XmlWriter writer, CountryType data)
        {
            WriteNonEmptyTag(writer, "", "IdentificationCode", cbc, data.IdentificationCode);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
        }
        /// <summary>
        /// Customer party: the Party aggregate comes before BuyerContact.
        /// FillAccountingCustomerParty sets only Party, so BuyerContact depends on whatever the
        /// CustomerPartyType constructor leaves there.
        /// </summary>
        static void SerializeCustomerPartyType(XmlWriter writer, CustomerPartyType data)
        {
            SerializeNonEmptyComplexType(writer, data.Party, "", "Party", cac, SerializePartyType);
            SerializeNonEmptyComplexType(writer, data.BuyerContact, "", "BuyerContact", cac, SerializeContactType);
        }
        /// <summary>
        /// Delivery values are already formatted strings. ConvertToInvoiceType builds
        /// DeliveryType("", date), so ID is an empty string and only the date carries data. seq is
        /// not read.
        /// </summary>
        static void SerializeDeliveryType(XmlWriter writer, DeliveryType item, int seq)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, item.ID);
            WriteNonEmptyTag(writer, "", "ActualDeliveryDate", cbc, item.ActualDeliveryDate);
            WriteNonEmptyTag(writer, "", "ActualDeliveryTime", cbc, item.ActualDeliveryTime);
        }
        /// <summary>
        /// Wraps one referenced document under InvoiceDocumentReference, using the two-argument
        /// DocumentReferenceType overload because SerializeNonEmptyComplexType takes a two-argument
        /// callback.
        /// </summary>
        static void SerializeBillingReferenceType(XmlWriter writer, BillingReferenceType item, int seq)
        {
            SerializeNonEmptyComplexType(writer, item.InvoiceDocumentReference, "", "InvoiceDocumentReference", cac, SerializeDocumentReferenceType);
        }
        /// <summary>
        /// Adapter so the same body can serve as both a complex-type callback (two arguments) and a
        /// sequence callback (three arguments); it forwards with seq 0, which the three-argument
        /// body never reads.
        /// </summary>
        static void SerializeDocumentReferenceType(XmlWriter writer, DocumentReferenceType data)
        {
            SerializeDocumentReferenceType(writer, data, 0);
        }
        /// <summary>
        /// ID is written in every case, while date, time, description lines and attachment go
        /// through NonEmpty helpers. The converters add despatch, contract, originator and receipt
        /// references only for a non-empty source string. A billing reference always carries a
        /// zero-byte attachment and a one-item description array.
        /// </summary>
        static void SerializeDocumentReferenceType(XmlWriter writer, DocumentReferenceType data, int seq)
        {
			WriteTag(writer, "", "ID", cbc, data.ID);
			WriteNonEmptyTag(writer, "", "IssueDate", cbc, data.IssueDate);
			WriteNonEmptyTag(writer, "", "IssueTime", cbc, data.IssueTime);
			WriteNonEmptyTags(writer, "", "DocumentDescription", cbc, data.DocumentDescription);
			SerializeNonEmptyComplexType(writer, data.Attachment, "", "Attachment", cac, SerializeAttachmentType);
		}

        static void SerializeExternalReferenceType(XmlWriter arg1, ExternalReferenceType arg2)
        {
        }

        /// <summary>
        /// Only the ID child is emitted, although the converters build OrderReferenceType with
        /// eight constructor arguments. The converters create an OrderReference even when the
        /// source order reference is empty.
        /// </summary>
        static void SerializeOrderReferenceType(XmlWriter writer, OrderReferenceType data)
        {
            WriteTag(writer, "", "ID", cbc, data.ID);
        }
        /// <summary>
        /// Payee account: the ID holds whatever FillPaymentMeans passed first to the
        /// FinancialAccountType constructor (the payment IBAN), followed by an optional name.
        /// </summary>
        static void SerializeFinancialAccountType(XmlWriter writer, FinancialAccountType data)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, data.ID);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
        }
        /// <summary>
        /// Same child layout as an invoice line, except that the quantity element is named
        /// CreditedQuantity. ID, LineExtensionAmount, Item and Price are written unconditionally;
        /// seq is not read.
        /// </summary>
        static void SerializeCreditNoteLineType(XmlWriter writer, CreditNoteLineType data, int seq)
        {
			WriteTag(writer, "", "ID", cbc, data.ID);
			SerializeNonEmptyComplexType(writer, data.CreditedQuantity, "", "CreditedQuantity", cbc, SerializeQuantityType);
			SerializeComplexType(writer, data.LineExtensionAmount, "", "LineExtensionAmount", cbc, SerializeAmountType);
			SerializeComplexType(writer, data.Item, "", "Item", cac, SerializeItemType);
			SerializeComplexType(writer, data.Price, "", "Price", cac, SerializePriceType_);
		}
        /// <summary>
        /// Child order is ID, InvoicedQuantity, LineExtensionAmount, Item, Price. ID is a string
        /// produced from the item number by ConvertToInviceLineType.
        /// </summary>
        static void SerializeInvoiceLineType(XmlWriter writer, InvoiceLineType data, int seq)
        {
			WriteTag(writer, "", "ID", cbc, data.ID);
			SerializeNonEmptyComplexType(writer, data.InvoicedQuantity, "", "InvoicedQuantity", cbc, SerializeQuantityType);
			SerializeComplexType(writer, data.LineExtensionAmount, "", "LineExtensionAmount", cbc, SerializeAmountType);
			
			SerializeComplexType(writer, data.Item, "", "Item", cac, SerializeItemType);
			SerializeComplexType(writer, data.Price, "", "Price", cac, SerializePriceType_);
		}
        /// <summary>
        /// Both children are written unconditionally. The converters set BaseQuantity to 1.00 in
        /// the line's unit, so PriceAmount is the price of one unit; a line of 3 units at 12.50
        /// gives PriceAmount 12.50 and BaseQuantity 1.00.
        /// </summary>
        static void SerializePriceType_(XmlWriter writer, PriceType_ data)
        {
            SerializeComplexType(writer, data.PriceAmount, "", "PriceAmount", cbc, SerializeAmountType);
            SerializeComplexType(writer, data.BaseQuantity, "", "BaseQuantity", cbc, SerializeQuantityType);
        }
        /// <summary>
        /// Seller item identification: the ID is written in every case, and the two further
        /// identifiers only when non-empty.
        /// </summary>
        static void SerializeItemIdentificationType(XmlWriter writer, ItemIdentificationType data)
        {
            WriteTag(writer, "", "ID", cbc, data.ID);
            WriteNonEmptyTag(writer, "", "ExtendedID", cbc, data.ExtendedID);
            WriteNonEmptyTag(writer, "", "BarcodeSymbologyID", cbc, data.BarcodeSymbologyID);
        }
        /// <summary>
        /// Item children in order: description lines, name, seller identification, origin country,
        /// commodity classifications, then classified tax categories. Each classified tax category
        /// is written with the three-argument overload, so a Percent always appears.
        /// </summary>
        static void SerializeItemType(XmlWriter writer, ItemType data)
        {
            WriteNonEmptyTags(writer, "", "Description", cbc, data.Description);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
			SerializeNonEmptyComplexType(writer, data.SellersItemIdentification, "", "Item", cac, SerializeItemIdentificationType);
			SerializeNonEmptyComplexType(writer, data.OriginCountry, "", "Item", cac, SerializeCountryType);
			SerializeSequence(writer, data.CommodityClassification, "", "CommodityClassification", cac, SerializeCommodityClassificationType);
			SerializeSequence(writer, data.ClassifiedTaxCategory, "", "ClassifiedTaxCategory", cac, SerializeTaxCategoryType);
		}
        /// <summary>
        /// Writes up to eight totals in this fixed order, each only through the NonEmpty path.
        /// FillLegalMonetaryTotal passes six amounts to the constructor and gives a missing
        /// allowance or charge a zero amount with no currency.
        /// </summary>
        static void SerializeMonetaryTotalType(XmlWriter writer, MonetaryTotalType data)
        {
            SerializeNonEmptyComplexType(writer, data.LineExtensionAmount, "", "LineExtensionAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.TaxExclusiveAmount, "", "TaxExclusiveAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.TaxInclusiveAmount, "", "TaxInclusiveAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.AllowanceTotalAmount, "", "AllowanceTotalAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.ChargeTotalAmount, "", "ChargeTotalAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.PrepaidAmount, "", "PrepaidAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.PayableRoundingAmount, "", "PayableRoundingAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.PayableAmount, "", "PayableAmount", cbc, SerializeAmountType);
        }
        /// <summary>
        /// Party identification carries only an ID, written in every case; seq is not read.
        /// </summary>
        static void SerializePartyIdentificationType(XmlWriter writer, PartyIdentificationType data,int seq)
        {
            WriteTag(writer, "", "ID", cbc, data.ID);
        }
        /// <summary>
        /// Legal entity: registration name and legal form, each only when non-empty. The fillers
        /// set only RegistrationName, from the customer or seller name.
        /// </summary>
        static void SerializePartyLegalEntityType(XmlWriter writer, PartyLegalEntityType data, int seq)
        {
			WriteNonEmptyTag(writer, "", "RegistrationName", cbc, data.RegistrationName);
			WriteNonEmptyTag(writer, "", "CompanyLegalForm", cbc, data.CompanyLegalForm);
		}
		/// <summary>
		/// CompanyID is optional but TaxScheme is written in every case; the party fillers always
		/// set the scheme ID to "VAT" and CompanyID to the party's VAT identifier.
		/// </summary>
		static void SerializePartyTaxSchemeType(XmlWriter writer, PartyTaxSchemeType data, int seq)
        {
            WriteNonEmptyTag(writer, "", "CompanyID", cbc, data.CompanyID);
            SerializeComplexType(writer, data.TaxScheme, "", "TaxScheme", cac, SerializeTaxSchemeType);
        }
        /// <summary>
        /// Party child order: endpoint identifier, identifications, postal address, tax schemes,
        /// legal entities, contact. The endpoint's schemeID attribute comes from the IdentifierType
        /// built in the fillers.
        /// </summary>
        static void SerializePartyType(XmlWriter writer, PartyType data)
        {
            SerializeNonEmptyComplexType(writer, data.EndpointID, "", "EndpointID", cbc, SerializeIdentifierType);
            SerializeSequence(writer, data.PartyIdentification, "", "PartyIdentification", cac, SerializePartyIdentificationType);
            SerializeNonEmptyComplexType(writer, data.PostalAddress, "", "PostalAddress", cac, SerializeAddressType);
			SerializeSequence(writer, data.PartyTaxScheme, "", "PartyTaxScheme", cac, SerializePartyTaxSchemeType);
			SerializeSequence(writer, data.PartyLegalEntity, "", "PartyLegalEntity", cac, SerializePartyLegalEntityType);
			SerializeNonEmptyComplexType(writer, data.Contact, "", "Contact", cac, SerializeContactType);
		}
        /// <summary>
        /// PaymentMeansCode is written in every case, even as an empty string when the payment has
        /// no means code. PaymentID and InstructionNote can repeat; FillPaymentMeans gives one
        /// PaymentID and one note per non-blank description line.
        /// </summary>
        static void SerializePaymentMeansType(XmlWriter writer, PaymentMeansType data, int seq)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, data.ID);
            WriteTag(writer, "", "PaymentMeansCode", cbc, data.PaymentMeansCode);
            WriteNonEmptyTag(writer, "", "PaymentDueDate", cbc, data.PaymentDueDate);
            WriteNonEmptyTags(writer, "", "InstructionNote", cbc, data.InstructionNote);
            WriteNonEmptyTags(writer, "", "PaymentID", cbc, data.PaymentID);
            SerializeNonEmptyComplexType(writer, data.PayeeFinancialAccount, "", "PayeeFinancialAccount", cac, SerializeFinancialAccountType);
        }
        /// <summary>
        /// Terms: an optional ID and zero or more Note lines; arg3 is not read.
        /// </summary>
        static void SerializePaymentTermsType(XmlWriter writer, PaymentTermsType data, int arg3)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, data.ID);
            WriteNonEmptyTags(writer, "", "Note", cbc, data.Note);
        }

        /// <summary>
        /// All period fields are optional. FillInvoicePeriod sets only StartDate and EndDate, and
        /// passes EndDate as an empty string when the end date is unset.
        /// </summary>
        static void SerializePeriodType (XmlWriter writer, PeriodType item, int seq)
        {
            WriteNonEmptyTag(writer, "", "StartDate", cbc, item.StartDate);
            WriteNonEmptyTag(writer, "", "StartTime", cbc, item.StartTime);
            WriteNonEmptyTag(writer, "", "EndDate", cbc, item.EndDate);
            WriteNonEmptyTag(writer, "", "EndTime", cbc, item.EndTime);
            WriteNonEmptyTag(writer, "", "DurationMeasure", cbc, item.DurationMeasure);
            WriteNonEmptyTags(writer, "", "DescriptionCode", cbc, item.DescriptionCode);
            WriteNonEmptyTags(writer, "", "Description", cbc, item.Description);
        }

        /// <summary>
        /// Supplier party: Party, then SellerContact. FillAccountingSupplierParty fills
        /// SellerContact with the fiscal operator's identifier and the employee's name.
        /// </summary>
        static void SerializeSupplierPartyType(XmlWriter writer, SupplierPartyType data)
        {
            SerializeNonEmptyComplexType(writer, data.Party, "", "Party", cac, SerializePartyType);
            SerializeNonEmptyComplexType(writer, data.SellerContact, "", "SellerContact", cac, SerializeContactType);
        }
        /// <summary>
        /// Three-argument form matching the SerializeSequence callback shape; it forwards to the
        /// two-argument form used by SerializeComplexType.
        /// </summary>
        static void SerializeTaxCategoryType(XmlWriter writer, TaxCategoryType data, int seq)
        {
            SerializeTaxCategoryType(writer, data);
        }
        /// <summary>
        /// Percent is always written, formatted with "0.##" in the invariant culture: 25m gives
        /// "25", 5.5m gives "5.5" and 0m gives "0". A zero-rated category therefore still states
        /// Percent 0, and trailing zeros beyond the point are dropped.
        /// </summary>
        static void SerializeTaxCategoryType(XmlWriter writer, TaxCategoryType data)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, data.ID);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
            WriteTag(writer, "", "Percent", cbc, data.Percent.ToString("0.##", CultureInfo.InvariantCulture));
            WriteNonEmptyTags(writer, "", "TaxExemptionReason", cbc, data.TaxExemptionReason);
            // TaxScheme is written unconditionally, so every TaxCategory carries a scheme element
            // even when its ID is empty.
            SerializeComplexType(writer, data.TaxScheme, "", "TaxScheme", cac, SerializeTaxSchemeType);
        }
        /// <summary>
        /// The tax scheme has one optional child, its ID such as "VAT".
        /// </summary>
        static void SerializeTaxSchemeType(XmlWriter writer, TaxSchemeType data)
        {
            WriteNonEmptyTag(writer, "", "ID", cbc, data.ID);
        }
        /// <summary>
        /// TaxableAmount is optional; TaxAmount and TaxCategory are always written. FillTaxSubtotal
        /// supplies one entry per group of scheme, rate and category code.
        /// </summary>
        static void SerializeTaxSubtotalType(XmlWriter writer, TaxSubtotalType data, int seq)
        {
            SerializeNonEmptyComplexType(writer, data.TaxableAmount, "", "TaxableAmount", cbc, SerializeAmountType);
            SerializeComplexType(writer, data.TaxAmount, "", "TaxAmount", cbc, SerializeAmountType);
            SerializeComplexType(writer, data.TaxCategory, "", "TaxCategory", cac, SerializeTaxCategoryType);
        }
        /// <summary>
        /// TaxAmount is written in every case, the rounding amount and indicators only when
        /// non-empty, then every subtotal in the order FillTaxSubtotal produced them.
        /// </summary>
        static void SerializeTaxTotalType(XmlWriter writer, TaxTotalType data, int seq)
        {
            SerializeComplexType(writer, data.TaxAmount, "", "TaxAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.RoundingAmount, "", "RoundingAmount", cbc, SerializeAmountType);
            WriteNonEmptyTag(writer, "", "TaxEvidenceIndicator", cbc, data.TaxEvidenceIndicator);
            WriteNonEmptyTag(writer, "", "TaxIncludedIndicator", cbc, data.TaxIncludedIndicator);
            SerializeSequence(writer, data.TaxSubtotal, "", "TaxSubtotal", cac, SerializeTaxSubtotalType);
        }
        #endregion
        #region element serializers        
        /// <summary>
        /// The attribute must be written before WriteString, because XmlWriter throws once text
        /// content has started and an attribute follows. Both schemeID and the value are trimmed,
        /// and Value must be non-null since Trim is called on it directly.
        /// </summary>
        static void SerializeIdentifierType(XmlWriter writer, IdentifierType data)
        {
            if (!string.IsNullOrWhiteSpace(data.SchemeId))
            {
                writer.WriteAttributeString("schemeID", data.SchemeId.Trim());
            }

            writer.WriteString(data.Value.Trim());
        }
        /// <summary>
        /// Each of the nine list attributes is written only when it is not null or whitespace, in
        /// this fixed order and without trimming, while the text value is trimmed. A CodeType whose
        /// strings are all empty therefore yields only an empty text node.
        /// </summary>
        static void SerializeCodeType(XmlWriter writer, CodeType data)
        {
            if (!string.IsNullOrWhiteSpace(data.listID))
            {
                writer.WriteAttributeString("listID", data.listID);
            }
            if (!string.IsNullOrWhiteSpace(data.listAgencyID))
            {
                writer.WriteAttributeString("listAgencyID", data.listAgencyID);
            }
            if (!string.IsNullOrWhiteSpace(data.listAgencyName))
            {
                writer.WriteAttributeString("listAgencyName", data.listAgencyName);
            }
            if (!string.IsNullOrWhiteSpace(data.listName))
            {
                writer.WriteAttributeString("listName", data.listName);
            }
            if (!string.IsNullOrWhiteSpace(data.listVersionID))
            {
                writer.WriteAttributeString("listVersionID", data.listVersionID);
            }
            if (!string.IsNullOrWhiteSpace(data.name))
            {
                writer.WriteAttributeString("name", data.name);
            }
            if (!string.IsNullOrWhiteSpace(data.languageID))
            {
                writer.WriteAttributeString("languageID", data.languageID);
            }
            if (!string.IsNullOrWhiteSpace(data.listURI))
            {
                writer.WriteAttributeString("listURI", data.listURI);
            }
            if (!string.IsNullOrWhiteSpace(data.listSchemeURI))
            {
                writer.WriteAttributeString("listSchemeURI", data.listSchemeURI);
            }
            writer.WriteString(data.Value.Trim());
        }
        /// <summary>
        /// The three sections of "0.00;-0.00;0.00" format positive, negative and zero values. A
        /// negative value that rounds to zero falls into the third section, so -0.004 gives "0.00",
        /// not "-0.00". 1234.567 gives "1234.57" with no group separator, and the invariant culture
        /// always uses "." as the decimal point.
        /// </summary>
        static void SerializeAmountType(XmlWriter writer, AmountType data)
        {
            if (!string.IsNullOrWhiteSpace(data.CurrencyID))
            {
                writer.WriteAttributeString("currencyID", data.CurrencyID);
            }

            //jer minuse tretira čudno negative nula ne zanima ga jel eksplicitno su predefinirani brojevi za decimale i cijele brojeve  
            //ovako da 0.00 = "0.00", 0.00000 = "0.00", -0.00= "0.00", -0.1234="-0.12" (mislio sam da će mu zaokruživanje biti potrebno al testirao sam ne treba)
            writer.WriteString(data.Value.ToString("0.00;-0.00;0.00", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Attributes precede content for the same XmlWriter reason as in SerializeIdentifierType.
        /// Convert.ToBase64String turns the zero-byte array used in billing references into an
        /// empty string. A null Value makes it throw ArgumentNullException.
        /// </summary>
        static void SerializeBinaryObjectType(XmlWriter writer, BinaryObjectType data)
        {
            if (!string.IsNullOrWhiteSpace(data.Format))
            {
                writer.WriteAttributeString("format", data.Format);
            }
            if (!string.IsNullOrWhiteSpace(data.MimeCode))
            {
                writer.WriteAttributeString("mimeCode", data.MimeCode);
            }
            if (!string.IsNullOrWhiteSpace(data.EncodingCode))
            {
                writer.WriteAttributeString("encodingCode", data.EncodingCode);
            }
            if (!string.IsNullOrWhiteSpace(data.CharacterSetCode))
            {
                writer.WriteAttributeString("characterSetCode", data.CharacterSetCode);
            }
            if (!string.IsNullOrWhiteSpace(data.Uri))
            {
                writer.WriteAttributeString("uri", data.Uri);
            }
            if (!string.IsNullOrWhiteSpace(data.Filename))
            {
                writer.WriteAttributeString("filename", data.Filename);
            }

            writer.WriteString(Convert.ToBase64String(data.Value));
        }
        /// <summary>
        /// XmlConvert.ToString formats the decimal in the invariant culture and keeps its scale, so
        /// the base quantity 1.00m is written as "1.00" and 3m as "3".
        /// </summary>
        static void SerializeQuantityType(XmlWriter writer, QuantityType data)
        {
            if (!string.IsNullOrWhiteSpace(data.UnitCode))
            {
                writer.WriteAttributeString("unitCode", data.UnitCode);
            }

            writer.WriteString(XmlConvert.ToString(data.Value));
        }
        /// <summary>
        /// Extension chain: UBLExtensions, then UBLExtension entries, then ExtensionContent, then
        /// HRFISK20Data. Both converters build exactly one UBLExtension, whose content wraps the
        /// national tax data.
        /// </summary>
        static void SerializeUBLExtensionsType(XmlWriter writer, UBLExtensionsType data)
        {
            SerializeSequence(writer, data.UBLExtension, "", "UBLExtension", ext, SerializeUBLExtensionType);
        }

        /// <summary>
        /// ExtensionContent is written unconditionally for every UBLExtension entry; seq is not
        /// read.
        /// </summary>
        static void SerializeUBLExtensionType(XmlWriter writer, UBLExtensionType item, int seq)
        {
            SerializeComplexType(writer, item.ExtensionContent, "", "ExtensionContent", ext, SerializeExtensionContentType);
        }

        static void SerializeExtensionContentType(XmlWriter writer, ExtensionContentType data)
        {
            // HRFISK20Data goes through the NonEmpty path, and its element is qualified with the
            // hrextac namespace rather than ext.
            SerializeNonEmptyComplexType(writer, data.HRFISK20Data, "", "HRFISK20Data", hrextac, SerializeHRFISK20DataType);
        }
        /// <summary>
        /// Children in order: the fixed text for the cash-accounting flag (only when
        /// FillHRFISK20Data set it), the national tax total, then the national monetary total.
        /// </summary>
        static void SerializeHRFISK20DataType(XmlWriter writer, HRFISK20DataType data)
        {
            WriteNonEmptyTag(writer, "", "HRObracunPDVPoNaplati", hrextac, data.HRObracunPDVPoNaplati);
            SerializeNonEmptyComplexType(writer, data.HRTaxTotal, "", "HRTaxTotal", hrextac, SerializeHRTaxTotalType);
            SerializeNonEmptyComplexType(writer, data.HRLegalMonetaryTotal, "", "HRLegalMonetaryTotal", hrextac, SerializeHRMonetaryTotalType);
        }
        /// <summary>
        /// The first amount is qualified with cbc and the second with hrextac.
        /// FillHRLegalMonetaryTotal computes them so that they add up to the invoice's
        /// tax-exclusive amount.
        /// </summary>
        static void SerializeHRMonetaryTotalType(XmlWriter writer, HRMonetaryTotalType data)
        {
            SerializeNonEmptyComplexType(writer, data.TaxExclusiveAmount, "", "TaxExclusiveAmount", cbc, SerializeAmountType);
            SerializeNonEmptyComplexType(writer, data.OutOfScopeOfVATAmount, "", "OutOfScopeOfVATAmount", hrextac, SerializeAmountType);
        }
        /// <summary>
        /// TaxAmount is written in every case, followed by the national subtotals produced by
        /// FillHRTaxSubtotal.
        /// </summary>
        static void SerializeHRTaxTotalType(XmlWriter writer, HRTaxTotalType data)
        {
            SerializeComplexType(writer, data.TaxAmount, "", "TaxAmount", cbc, SerializeAmountType);
            SerializeSequence(writer, data.HRTaxSubtotal, "", "HRTaxSubtotal", hrextac, SerializeHRTaxSubtotalType);
        }
        /// <summary>
        /// Taxable amount, tax amount and category are all written unconditionally; seq is not
        /// read.
        /// </summary>
        static void SerializeHRTaxSubtotalType(XmlWriter writer, HRTaxSubtotalType data, int seq)
        {
            SerializeComplexType(writer, data.TaxableAmount, "", "TaxableAmount", cbc, SerializeAmountType);
            SerializeComplexType(writer, data.TaxAmount, "", "TaxAmount", cbc, SerializeAmountType);
            
            SerializeComplexType(writer, data.HRTaxCategory, "", "HRTaxCategory", hrextac, SerializeHRTaxCategoryType);
        }
        /// <summary>
        /// Unlike SerializeTaxCategoryType, the ID is written even when empty, and the exemption
        /// reason code is added as its own element before the reason text. Percent uses the same
        /// "0.##" invariant formatting.
        /// </summary>
        static void SerializeHRTaxCategoryType(XmlWriter writer, HRTaxCategoryType data)
        {
            WriteTag(writer, "", "ID", cbc, data.ID);
            WriteNonEmptyTag(writer, "", "Name", cbc, data.Name);
            WriteTag(writer, "", "Percent", cbc, data.Percent.ToString("0.##", CultureInfo.InvariantCulture));
            WriteNonEmptyTag(writer, "", "TaxExemptionReasonCode", cbc, data.TaxExemptionReasonCode);
            WriteNonEmptyTags(writer, "", "TaxExemptionReason", cbc, data.TaxExemptionReason);
            SerializeComplexType(writer, data.HRTaxScheme, "", "HRTaxScheme", hrextac, SerializeHRTaxSchemeType);
        }
        /// <summary>
        /// The national scheme has only an ID, written in every case.
        /// </summary>
        static void SerializeHRTaxSchemeType(XmlWriter writer, HRTaxSchemeType data)
        {
            WriteTag(writer, "", "ID", cbc, data.ID);
        }
        #endregion
        #region document serializers
        /// <summary>
        /// Entry point for an eInvoice_Data message: converts its Invoice into the typed tree, then
        /// serializes it. The caller receives a readable stream at position 0 and is responsible
        /// for disposing it.
        /// </summary>
        public static MemoryStream SerializeToeInvoice(eInvoice_Data msgdata)
        {
            return SerializeToeInvoice(ConvertToInvoiceType(msgdata.Invoice));
        }
        /// <summary>
        /// Writes the whole Invoice document into a new MemoryStream; the element order below
        /// follows the order of the calls.
        /// </summary>
        public static MemoryStream SerializeToeInvoice(InvoiceType data)
        {

            string senderId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string ns = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            MemoryStream ms = new MemoryStream();
            // UTF8Encoding(false) leaves out the byte-order mark, so the stream starts directly
            // with the XML declaration.
            var utf8WithoutBom = new UTF8Encoding(false);
            XmlWriterSettings st = new XmlWriterSettings() { Indent = true, Encoding = utf8WithoutBom };

            // XmlWriterSettings.CloseOutput defaults to false, so disposing the writer at the end
            // of the using block flushes all buffered output into ms and leaves it open for the
            // rewind below.
            using (XmlWriter writer = XmlWriter.Create(ms, st))
            {
                // The root element is in the Invoice-2 namespace, written with no prefix.
                writer.WriteStartElement("Invoice", ns);

                // Declaring these prefixes on the root lets every descendant written in one of
                // these namespaces reuse the prefix, instead of each element carrying its own
                // namespace declaration.
                writer.WriteAttributeString("xmlns", "cac", null, cac);
                writer.WriteAttributeString("xmlns", "cbc", null, cbc);
                writer.WriteAttributeString("xmlns", "ext", null, ext);
                writer.WriteAttributeString("xmlns", "hrextac", null, hrextac);
                writer.WriteAttributeString("xmlns", "sac", null, sac);
                writer.WriteAttributeString("xmlns", "sig", null, sig);

                // The UBL schemas define the children of Invoice as a fixed sequence, so the order
                // of these calls must stay as it is: reordering two of them produces a document
                // that fails schema validation. UBLExtensions comes first.
                SerializeNonEmptyComplexType(writer, data.UBLExtensions, "", "UBLExtensions", ext, SerializeUBLExtensionsType);
                WriteTag(writer, "cbc", "CustomizationID", cbc, data.CustomizationID);
                WriteTag(writer, "cbc", "ProfileID", cbc, data.ProfileID);
                WriteTag(writer, "cbc", "ID", cbc, data.ID);
                WriteNonEmptyTag(writer, "", "CopyIndicator", cbc, data.CopyIndicator);
                WriteTag(writer, "cbc", "IssueDate", cbc, data.IssueDate);
                WriteNonEmptyTag(writer, "cbc", "IssueTime", cbc, data.IssueTime);
                WriteNonEmptyTag(writer, "", "DueDate", cbc, data.DueDate);
                WriteNonEmptyTag(writer, "", "InvoiceTypeCode", cbc, data.InvoiceTypeCode);
                WriteTags(writer, "cbc", "Note", cbc, data.Note);
                WriteNonEmptyTag(writer, "", "TaxPointDate", cbc, data.TaxPointDate);
                WriteNonEmptyTag(writer, "cbc", "DocumentCurrencyCode", cbc, data.DocumentCurrencyCode);
                WriteNonEmptyTag(writer, "cbc", "LineCountNumeric", cbc, data.LineCountNumeric);
                WriteNonEmptyTag(writer, "cbc", "BuyerReference", cbc, data.BuyerReference);
                SerializeSequence(writer, data.InvoicePeriod, "", "InvoicePeriod", cac, SerializePeriodType);
                SerializeNonEmptyComplexType(writer, data.OrderReference, "", "OrderReference", cac, SerializeOrderReferenceType);
                SerializeSequence(writer, data.BillingReference, "", "BillingReference", cac, SerializeBillingReferenceType);
                SerializeSequence(writer, data.DespatchDocumentReference, "", "DespatchDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.ReceiptDocumentReference, "", "ReceiptDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.StatementDocumentReference, "", "StatementDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.OriginatorDocumentReference, "", "OriginatorDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.ContractDocumentReference, "", "ContractDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.AdditionalDocumentReference, "", "AdditionalDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeComplexType(writer, data.AccountingSupplierParty, "", "AccountingSupplierParty", cac, SerializeSupplierPartyType);
                SerializeComplexType(writer, data.AccountingCustomerParty, "", "AccountingCustomerParty", cac, SerializeCustomerPartyType);
                SerializeSequence(writer, data.Delivery, "", "Delivery", cac, SerializeDeliveryType);
                SerializeSequence(writer, data.PaymentMeans, "", "PaymentMeans", cac, SerializePaymentMeansType);
                SerializeSequence(writer, data.PaymentTerms, "", "PaymentTerms", cac, SerializePaymentTermsType);
                SerializeSequence(writer, data.AllowanceCharge, "", "AllowanceCharge", cac, SerializeAllowanceChargeType);
                SerializeSequence(writer, data.TaxTotal, "", "TaxTotal", cac, SerializeTaxTotalType);
                SerializeComplexType(writer, data.LegalMonetaryTotal, "", "LegalMonetaryTotal", cac, SerializeMonetaryTotalType);
                SerializeSequence(writer, data.InvoiceLine, "", "InvoiceLine", cac, SerializeInvoiceLineType);


                writer.WriteEndElement();
            }
            // Rewinds the stream so the caller reads the document from the first byte; without
            // this the position would be at the end and a read would return nothing.
            ms.Position = 0;
            return ms;
        }
        #region Invoice specific serializers

        /// <summary>
        /// Maps the business Invoice onto InvoiceType. DateTime.MinValue stands for an unset date
        /// throughout, and optional repeated parts become empty arrays rather than null. Each Fill*
        /// helper reads only src and sets a distinct property, so the order of those calls has no
        /// effect on the result.
        /// </summary>
        public static InvoiceType ConvertToInvoiceType(lit.Module.BusinessObjects.Sales.Invoice src)
        {
            InvoiceType data = new InvoiceType(src.ReferenceNumber, "");
            data.ID = src.ReferenceNumber;
            data.DocumentCurrencyCode = src.DocumentCurrency.a3Code;
            // IssueDate and IssueTime are the date part and the time-of-day part of the same
            // source value.
            data.IssueDate = src.IssueDate.ToString("yyyy-MM-dd");
            data.IssueTime = src.IssueDate.ToString("HH:mm:ss");
            data.DueDate = src.Payment.DueDate.ToString("yyyy-MM-dd");
            // A false copy flag becomes an empty string rather than "false".
            data.CopyIndicator = (src.CopyIndicator ? "true" : "");
            // No delivery entry when the delivery date is unset; otherwise one entry with an empty
            // ID and the date as yyyy-MM-dd.
            data.Delivery =  (src.DeliveryDate == DateTime.MinValue ? new DeliveryType[0] : 
                                                            new DeliveryType[] { new DeliveryType("", src.DeliveryDate.ToString("yyyy-MM-dd")) });
            // The tax point date falls back to the delivery date when unset, which may itself be
            // DateTime.MinValue.
            data.TaxPointDate = (src.TaxPointDate == DateTime.MinValue? src.DeliveryDate: src.TaxPointDate) ;
            // The null-conditional chains give an empty string when the profile, its customization
            // or the type code is missing, instead of throwing.
            data.CustomizationID = src?.Profile?.Customization?.ID ?? "";
            data.ProfileID = src?.Profile?.ID ?? "";
            data.InvoiceTypeCode = src?.InvoiceTypeCode?.Code ?? "";

            data.AccountingCustomerParty = FillAccountingCustomerParty(src);
            data.AccountingSupplierParty = FillAccountingSupplierParty(src);
            data.PaymentMeans = FillPaymentMeans(src);
            data.PaymentTerms = FillPaymentTerms(src);

            data.InvoicePeriod = FillInvoicePeriod(src);
            data.AllowanceCharge = FillAllowanceCharge(src);

            data.TaxTotal = FillTaxTotal(src);
            data.LegalMonetaryTotal = FillLegalMonetaryTotal(src);
            // Builds the single UBL extension that carries the national data: totals and subtotals
            // computed by FillHRFISK20Data from the same source lines.
            UBLExtensionType ublextensions = new UBLExtensionType();
            ublextensions.ExtensionContent = new ExtensionContentType();
            ublextensions.ExtensionContent.HRFISK20Data = FillHRFISK20Data(src);

            data.UBLExtensions = new UBLExtensionsType(new UBLExtensionType[] { ublextensions });

            //ovo je vise replikacija nego optimalna pretvbora.... pojednostavnjeno da radi :)
            if (string.IsNullOrEmpty(src.PreviousInvoiceID))
            {
                data.BillingReference = new BillingReferenceType[0];
            }
            else
            {
                data.BillingReference = new BillingReferenceType[]
                {
                new BillingReferenceType(
                    new DocumentReferenceType(
                        src.PreviousInvoiceID,
                        new AttachmentType(new BinaryObjectType(new byte[0],"","","","","","")),
                        (src.PreviousInvoiceIssueDate==DateTime.MinValue?"":src.PreviousInvoiceIssueDate.ToString("yyyy-MM-dd")),
                        "",
                        new string[] { src.PreviousInvoiceDescription }))
                };
            }

            // An OrderReference object is created even when the source order reference is empty;
            // only its ID reaches the XML.
            data.OrderReference = new OrderReferenceType(src.OrderReference, "", false, "", "", "", "", "");
            data.BuyerReference = src.BuyerReference;

            // Each of these four references becomes a one-entry array only when the source string
            // is non-empty, and an empty array otherwise.
            data.DespatchDocumentReference = string.IsNullOrEmpty(src.DespatchDocumentReference) ? new DocumentReferenceType[0] :
                        new DocumentReferenceType[] { new DocumentReferenceType(src.DespatchDocumentReference) };

            data.ContractDocumentReference = string.IsNullOrEmpty(src.ContractDocumentReference) ? new DocumentReferenceType[0] :
                        new DocumentReferenceType[] { new DocumentReferenceType(src.ContractDocumentReference)   };

            data.OriginatorDocumentReference = string.IsNullOrEmpty(src.OriginatorDocumentReference) ? new DocumentReferenceType[0] :
                new DocumentReferenceType[] { new DocumentReferenceType(src.OriginatorDocumentReference)  };

            data.ReceiptDocumentReference = string.IsNullOrEmpty(src.ReceiptDocumentReference) ? new DocumentReferenceType[0] :
                new DocumentReferenceType[] { new DocumentReferenceType(src.ReceiptDocumentReference)  };

            // Environment.NewLine.ToArray() splits on each newline character, and
            // RemoveEmptyEntries drops the empty piece between them, so on Windows "a\r\n\r\nb"
            // becomes ["a","b"]. Note stays at its constructor value when the source note is
            // empty.
            if (!string.IsNullOrEmpty(src.Note))
                data.Note = src.Note.Split(Environment.NewLine.ToArray(), StringSplitOptions.RemoveEmptyEntries);
            // Lines are converted with the document currency and sorted by their numeric ID, so
            // "10" comes after "9". An ID that is not an integer makes int.Parse throw a
            // FormatException.
            data.InvoiceLine = src.InvoiceLine.Select(x => ConvertToInviceLineType(x, src.DocumentCurrency?.a3Code ?? "")).OrderBy(x => int.Parse(x.ID)).ToArray();

            return data;
        }

        /// <summary>
        /// Builds at most two entries: the allowance first (ChargeIndicator false), then the charge
        /// (true). Each is included only when its tax tariff is set, whatever the amount. Each
        /// carries one tax category built from that tariff's category, rate, scheme and optional
        /// exemption reason.
        /// </summary>
        private static AllowanceChargeType[] FillAllowanceCharge(Invoice src)
        {
            List<AllowanceChargeType> list = new List<AllowanceChargeType>();
            AllowanceChargeType item;
            if (src.AllowanceTaxTariff != null)
            {
                // The reason array is empty when no reason text exists, and the exemption reason
                // array is empty when the tariff has no exemption reason.
                item = new AllowanceChargeType(
                                false,
                                string.IsNullOrEmpty(src.AllowanceReason) ? new string[0] : new string[] { src.AllowanceReason},
                                new AmountType(src.AllowanceAmount, src.DocumentCurrency.a3Code),
                                new TaxCategoryType[] { new TaxCategoryType(src.AllowanceTaxTariff.Category.Code,
                                                                            src.AllowanceTaxTariff.Rate,
                                                                            new TaxSchemeType(src.AllowanceTaxTariff.Scheme.Code),
                                                                            string.IsNullOrEmpty(src.AllowanceTaxTariff.ExemptionCode?.TaxExemptionReason) ? new string[0] : new string[] { src.AllowanceTaxTariff.ExemptionCode.TaxExemptionReason}
                                                                        )});
                list.Add(item);
            }


            // The charge is built the same way as the allowance, in the document currency.
            if (src.ChargeTaxTariff != null) {
                item = new AllowanceChargeType(
                                true,
                                string.IsNullOrEmpty(src.ChargeReason) ? new string[0] : new string[] { src.ChargeReason },
                                new AmountType(src.ChargeAmount, src.DocumentCurrency.a3Code),
                                new TaxCategoryType[] { new TaxCategoryType(src.ChargeTaxTariff.Category.Code,
                                                                            src.ChargeTaxTariff.Rate,
                                                                            new TaxSchemeType(src.ChargeTaxTariff.Scheme.Code),
                                                                            string.IsNullOrEmpty(src.ChargeTaxTariff.ExemptionCode?.TaxExemptionReason) ? new string[0] : new string[] { src.ChargeTaxTariff.ExemptionCode.TaxExemptionReason}
                                                                        )});
                // Only the charge's tax category receives a Name, taken from the tariff's national
                // category name; the allowance's category keeps the name the constructor gives it.
                item.TaxCategory[0].Name = src.ChargeTaxTariff.HRCategoryName;
                list.Add(item);
            }


            return list.ToArray();
        }

        /// <summary>
        /// No period when the start date is unset. Otherwise one period with the start date and the
        /// end date as yyyy-MM-dd, or an empty end date when that is unset; the time fields are
        /// empty strings.
        /// </summary>
        private static PeriodType[] FillInvoicePeriod(Invoice src)
        {
            if (src.Payment.InvoicePeriodStartDate == DateTime.MinValue)
            {
                return new PeriodType[0];
            }
            else
            {
                return new PeriodType[] { new PeriodType(
                    src.Payment.InvoicePeriodStartDate.ToString("yyyy-MM-dd"),"",
                    (src.Payment.InvoicePeriodEndDate == DateTime.MinValue ? "" : src.Payment.InvoicePeriodEndDate.ToString("yyyy-MM-dd")),""
                    ,0,null, null) };
            }
        }

        /// <summary>
        /// Sets the billing, order and buyer references the same way ConvertToInvoiceType does. The
        /// four document references here always become one-entry arrays, even for an empty source
        /// string. It returns the same dst instance it was given.
        /// </summary>
        private static InvoiceType AddReferences(Invoice src, InvoiceType dst)
        {
            //ovo je vise replikacija nego optimalna pretvbora.... pojednostavnjeno da radi :)
            if (string.IsNullOrEmpty(src.PreviousInvoiceID))
            {
                dst.BillingReference = new BillingReferenceType[0];
            }
            else
            {
                dst.BillingReference = new BillingReferenceType[]
                {
                new BillingReferenceType(
                    new DocumentReferenceType(
                        src.PreviousInvoiceID,
                        new AttachmentType(new BinaryObjectType(new byte[0],"","","","","","")),
                        (src.PreviousInvoiceIssueDate==DateTime.MinValue?"":src.PreviousInvoiceIssueDate.ToString("yyyy-MM-dd")),
                        "",
                        new string[] { src.PreviousInvoiceDescription }))
                };
            }

            dst.OrderReference = new OrderReferenceType(src.OrderReference, "", false, "", "", "", "", "");
            dst.BuyerReference = src.BuyerReference;

            dst.DespatchDocumentReference = new DocumentReferenceType[] { new DocumentReferenceType(src.DespatchDocumentReference) };
            dst.ContractDocumentReference = new DocumentReferenceType[] { new DocumentReferenceType(src.ContractDocumentReference) };
            dst.OriginatorDocumentReference = new DocumentReferenceType[] { new DocumentReferenceType(src.OriginatorDocumentReference) };
            dst.ReceiptDocumentReference = new DocumentReferenceType[] { new DocumentReferenceType(src.ReceiptDocumentReference) };

            return dst;
        }

        /// <summary>
        /// Converts one invoice item into a line in the given currency. The price is per single
        /// unit, and the line carries one classification and one classified tax category.
        /// </summary>
        private static InvoiceLineType ConvertToInviceLineType(lit.Module.BusinessObjects.Sales.InvoiceItem src, string Currency)
        {
            InvoiceLineType item = new InvoiceLineType();
            // The ID is the item number as text, which ConvertToInvoiceType later parses back with
            // int.Parse to sort the lines.
            item.ID = src.Nr.ToString().Trim();
            item.LineExtensionAmount = new AmountType(src.LineExtensionAmount, Currency);
            // The quantity is cast to decimal, and the unit is the measure's a3Code, or an empty
            // string when the item has no measure.
            item.InvoicedQuantity = new QuantityType((decimal)src.InvoicedQuantity, src.InvoicedMeasure?.a3Code ?? "");
            item.Price = new PriceType_(new AmountType(src.Price, Currency), new QuantityType(1.00m, src.InvoicedMeasure?.a3Code ?? ""));

            item.Item = new ItemType();
            item.Item.Name = src.Name;
            // Only the fourth CodeType carries data: the product classification full code (empty
            // when missing) with "CG" as the second constructor argument. The other three are
            // all-empty codes.
            item.Item.CommodityClassification = new CommodityClassificationType[] {
                    new CommodityClassificationType(
                        new CodeType("","","","","", "","","","",""),
                        new CodeType("","","","","", "","","","",""),
                        new CodeType("","","","","", "","","","",""),
                        new CodeType(src?.HRClassOfProdByAct?.FullCode ?? "","CG","","","", "","","","","")
                        )
            };
            // One classified tax category, whose ID is the tariff's category code and whose Name
            // is the national label from GetTaxCategoryCodedName.
            item.Item.ClassifiedTaxCategory = new TaxCategoryType[1];
            item.Item.ClassifiedTaxCategory[0].ID = src.TaxTariff?.Category.Code ?? "";
            item.Item.ClassifiedTaxCategory[0].Name = GetTaxCategoryCodedName(src);

            // These statements dereference src.TaxTariff directly, so the item must have a tax
            // tariff. The percent copied here is formatted later with "0.##".
            TaxSchemeType s = new TaxSchemeType(src.TaxTariff.Scheme?.Code ?? "");
            item.Item.ClassifiedTaxCategory[0].TaxScheme = s;
            item.Item.ClassifiedTaxCategory[0].Percent = src.TaxTariff.Rate;
            // The exemption reason array is empty when the tariff has no reason text, and holds
            // one entry otherwise.
            item.Item.ClassifiedTaxCategory[0].TaxExemptionReason = string.IsNullOrEmpty(src.TaxTariff?.ExemptionCode?.TaxExemptionReason) ?
                    new string[0] :
                    new string[] { src.TaxTariff?.ExemptionCode?.TaxExemptionReason };

            return item;
}

        /// <summary>
        /// Maps an item's tariff to a national category label by matching one composite key. A
        /// missing tariff part becomes an empty string, and the rate is formatted with "#". With
        /// that format 25m gives "25", 13.4m gives "13", and 0m gives an empty string.
        /// </summary>
        private static string GetTaxCategoryCodedName(lit.Module.BusinessObjects.Sales.InvoiceItem src)
        {
            string ID= src?.TaxTariff?.Category?.Code ?? "",
                        HRID= src?.TaxTariff?.HRCategory?.Code ?? "",
                        HRTaxScheme = src?.TaxTariff?.Scheme?.Code ?? "",
                        rate = src?.TaxTariff?.Rate.ToString("#");
            




            // The key joins category code, national category code, scheme code and rate between #
            // marks. Category S, national S, scheme VAT and rate 25 give "#S#S#VAT#25#", which
            // returns "HR:PDV25".
            switch ($"#{ID.Trim()}#{HRID.Trim()}#{HRTaxScheme.Trim()}#{rate.Trim()}#")
            {
                    case "#S#S#VAT#25#":
                        return "HR:PDV25";
                    case "#S#S#VAT#13#":
                        return "HR:PDV13";
                    case "#S#S#VAT#5#":
                        return "HR:PDV5";                    
                    // Zero-rated categories match with an empty rate segment, because "#" formats
                    // zero as an empty string. Category Z, national Z, VAT at 0 gives
                    // "#Z#Z#VAT##".
                    case "#Z#Z#VAT##":
                        return "HR:Z";
                    case "#K#K#VAT##":
                        return "HR:K";
                    case "#G#G#VAT##":
                        return "HR:G";
                    case "#AE#AE#VAT##":
                        return "HR:AE";
                    case "#E#E#VAT##":
                        return "HR:E";
                    // These entries differ only by scheme (OTH, LOC, CAR, VAT) for category E with
                    // national category O, so the scheme code decides the label.
                    case "#E#O#OTH##":
                        return "HR:POVNAK";      
                    case "#E#O#LOC##":
                        return "HR:PP";
                    case "#E#O#CAR##":
                        return "HR:PPMV";                    
                    case "#O#O#VAT##":
                        return "HR:O";                    
                    case "#E#O#VAT##":
                        return "HR:N";                                       
                // Any other combination yields an empty label, for example S/S/VAT at 10 (key
                // "#S#S#VAT#10#").
                default:
                    return "";
            }
        }


        #endregion
        #region CreditNote 

        /// <summary>
        /// Credit-note entry point: converts the message's Invoice into a CreditNoteType and
        /// serializes it. The caller gets a stream at position 0 and disposes it.
        /// </summary>
        public static MemoryStream SerializeToCreditNote(eCreditNote_Data msgdata)
        {
            return SerializeToCreditNote(ConvertToCreditNoteType(msgdata.Invoice));
        }

        /// <summary>
        /// Same writing scheme as SerializeToeInvoice, but with the CreditNote-2 root namespace, no
        /// DueDate or TaxPointDate elements, CreditNoteTypeCode in place of InvoiceTypeCode, and
        /// CreditNoteLine entries.
        /// </summary>
        public static MemoryStream SerializeToCreditNote(CreditNoteType data)
        {
            string senderId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string ns = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
            MemoryStream ms = new MemoryStream();
            var utf8WithoutBom = new UTF8Encoding(false);
            XmlWriterSettings st = new XmlWriterSettings() { Indent = true, Encoding = utf8WithoutBom };

            using (XmlWriter writer = XmlWriter.Create(ms, st))
            {
                writer.WriteStartElement("CreditNote", ns);

                writer.WriteAttributeString("xmlns", "cac", null, cac);
                writer.WriteAttributeString("xmlns", "cbc", null, cbc);
                writer.WriteAttributeString("xmlns", "ext", null, ext);
                writer.WriteAttributeString("xmlns", "hrextac", null, hrextac);
                writer.WriteAttributeString("xmlns", "sac", null, sac);
                // Unlike the invoice serializer, the credit note also declares the sbc prefix on
                // the root.
                writer.WriteAttributeString("xmlns", "sbc", null, sbc);
                writer.WriteAttributeString("xmlns", "sig", null, sig);

                // Child order follows the CreditNote sequence, which places the document
                // references in a different order from the invoice: Receipt and Contract before
                // Additional, Statement and Originator.
                SerializeNonEmptyComplexType(writer, data.UBLExtensions, "", "UBLExtensions", ext, SerializeUBLExtensionsType);
                WriteTag(writer, "cbc", "CustomizationID", cbc, data.CustomizationID);
                WriteTag(writer, "cbc", "ProfileID", cbc, data.ProfileID);
                WriteTag(writer, "cbc", "ID", cbc, data.ID);
                WriteNonEmptyTag(writer, "", "CopyIndicator", cbc, data.CopyIndicator);
                WriteTag(writer, "cbc", "IssueDate", cbc, data.IssueDate);
                WriteNonEmptyTag(writer, "cbc", "IssueTime", cbc, data.IssueTime);
                WriteNonEmptyTag(writer, "", "CreditNoteTypeCode", cbc, data.CreditNoteTypeCode);
                WriteTags(writer, "cbc", "Note", cbc, data.Note);
                WriteNonEmptyTag(writer, "cbc", "DocumentCurrencyCode", cbc, data.DocumentCurrencyCode);
                WriteNonEmptyTag(writer, "cbc", "LineCountNumeric", cbc, data.LineCountNumeric);
                WriteNonEmptyTag(writer, "cbc", "BuyerReference", cbc, data.BuyerReference);
                SerializeSequence(writer, data.InvoicePeriod, "", "InvoicePeriod", cac, SerializePeriodType);
                SerializeNonEmptyComplexType(writer, data.OrderReference, "", "OrderReference", cac, SerializeOrderReferenceType);
                SerializeSequence(writer, data.BillingReference, "", "BillingReference", cac, SerializeBillingReferenceType);
                SerializeSequence(writer, data.DespatchDocumentReference, "", "DespatchDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.ReceiptDocumentReference, "", "ReceiptDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.ContractDocumentReference, "", "ContractDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.AdditionalDocumentReference, "", "AdditionalDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.StatementDocumentReference, "", "StatementDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeSequence(writer, data.OriginatorDocumentReference, "", "OriginatorDocumentReference", cac, SerializeDocumentReferenceType);
                SerializeComplexType(writer, data.AccountingSupplierParty, "", "AccountingSupplierParty", cac, SerializeSupplierPartyType);
                SerializeComplexType(writer, data.AccountingCustomerParty, "", "AccountingCustomerParty", cac, SerializeCustomerPartyType);
                SerializeSequence(writer, data.Delivery, "", "Delivery", cac, SerializeDeliveryType);
                SerializeSequence(writer, data.PaymentMeans, "", "PaymentMeans", cac, SerializePaymentMeansType);
                SerializeSequence(writer, data.PaymentTerms, "", "PaymentTerms", cac, SerializePaymentTermsType);
                SerializeSequence(writer, data.AllowanceCharge, "", "AllowanceCharge", cac, SerializeAllowanceChargeType);
                SerializeSequence(writer, data.TaxTotal, "", "TaxTotal", cac, SerializeTaxTotalType);
                SerializeComplexType(writer, data.LegalMonetaryTotal, "", "LegalMonetaryTotal", cac, SerializeMonetaryTotalType);
                SerializeSequence(writer, data.CreditNoteLine, "", "CreditNoteLine", cac, SerializeCreditNoteLineType);


                writer.WriteEndElement();
            }
            // Rewinds so the caller reads from the first byte.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Mirrors ConvertToInvoiceType for a credit note from the same business Invoice. It sets
        /// no TaxPointDate and no Note, takes the credit-note type code from the invoice type code,
        /// and produces CreditNoteLine entries.
        /// </summary>
        public static CreditNoteType ConvertToCreditNoteType(lit.Module.BusinessObjects.Sales.Invoice src)
        {
            CreditNoteType data = new CreditNoteType(src.ReferenceNumber, "");
            data.ID = src.ReferenceNumber;
            data.DocumentCurrencyCode = src.DocumentCurrency.a3Code;
            data.IssueDate = src.IssueDate.ToString("yyyy-MM-dd");
            data.IssueTime = src.IssueDate.ToString("HH:mm:ss");
            // DueDate is set on the object, but SerializeToCreditNote writes no DueDate element.
            data.DueDate = src.Payment.DueDate.ToString("yyyy-MM-dd");
            data.CopyIndicator = (src.CopyIndicator ? "true" : "");
            data.Delivery = (src.DeliveryDate == DateTime.MinValue ? new DeliveryType[0] :
                                                            new DeliveryType[] { new DeliveryType("", src.DeliveryDate.ToString("yyyy-MM-dd")) });
            data.CustomizationID = src?.Profile?.Customization?.ID ?? "";
            data.ProfileID = src?.Profile?.ID ?? "";
            // The credit-note type code is read from the source's InvoiceTypeCode; it is an empty
            // string when that is missing.
            data.CreditNoteTypeCode = src?.InvoiceTypeCode?.Code ?? "";

            data.AccountingCustomerParty = FillAccountingCustomerParty(src);
            data.AccountingSupplierParty = FillAccountingSupplierParty(src);
            data.PaymentMeans = FillPaymentMeans(src);
            data.PaymentTerms = FillPaymentTerms(src);

            data.InvoicePeriod = FillInvoicePeriod(src);
            data.AllowanceCharge = FillAllowanceCharge(src);

            data.TaxTotal = FillTaxTotal(src);
            data.LegalMonetaryTotal = FillLegalMonetaryTotal(src);
            UBLExtensionType ublextensions = new UBLExtensionType();
            ublextensions.ExtensionContent = new ExtensionContentType();
            ublextensions.ExtensionContent.HRFISK20Data = FillHRFISK20Data(src);

            data.UBLExtensions = new UBLExtensionsType(new UBLExtensionType[] { ublextensions });

            //ovo je vise replikacija nego optimalna pretvbora.... pojednostavnjeno da radi :)
            if (string.IsNullOrEmpty(src.PreviousInvoiceID))
            {
                data.BillingReference = new BillingReferenceType[0];
            }
            else
            {
                data.BillingReference = new BillingReferenceType[]
                {
                new BillingReferenceType(
                    new DocumentReferenceType(
                        src.PreviousInvoiceID,
                        new AttachmentType(new BinaryObjectType(new byte[0],"","","","","","")),
                        (src.PreviousInvoiceIssueDate==DateTime.MinValue?"":src.PreviousInvoiceIssueDate.ToString("yyyy-MM-dd")),
                        "",
                        new string[] { src.PreviousInvoiceDescription }))
                };
            }

            data.OrderReference = new OrderReferenceType(src.OrderReference, "", false, "", "", "", "", "");
            data.BuyerReference = src.BuyerReference;

            data.DespatchDocumentReference = string.IsNullOrEmpty(src.DespatchDocumentReference) ? new DocumentReferenceType[0] :
                        new DocumentReferenceType[] { new DocumentReferenceType(src.DespatchDocumentReference) };

            data.ContractDocumentReference = string.IsNullOrEmpty(src.ContractDocumentReference) ? new DocumentReferenceType[0] :
                        new DocumentReferenceType[] { new DocumentReferenceType(src.ContractDocumentReference) };

            data.OriginatorDocumentReference = string.IsNullOrEmpty(src.OriginatorDocumentReference) ? new DocumentReferenceType[0] :
                new DocumentReferenceType[] { new DocumentReferenceType(src.OriginatorDocumentReference) };

            data.ReceiptDocumentReference = string.IsNullOrEmpty(src.ReceiptDocumentReference) ? new DocumentReferenceType[0] :
                new DocumentReferenceType[] { new DocumentReferenceType(src.ReceiptDocumentReference) };

            // Same numeric ordering as the invoice lines; a non-integer item number makes
            // int.Parse throw a FormatException.
            data.CreditNoteLine = src.InvoiceLine.Select(x => ConvertToCreditNoteLineType(x, src.DocumentCurrency?.a3Code ?? "")).OrderBy(x => int.Parse(x.ID)).ToArray();

            return data;
        }

        /// <summary>
        /// Sets only the billing, order and buyer references on dst, leaving the four document
        /// reference arrays as they were; it returns nothing and changes dst in place.
        /// </summary>
        private static void AddReferences(Invoice src, CreditNoteType dst)
        {
            //ovo je vise replikacija nego optimalna pretvbora.... pojednostavnjeno da radi :)
            if (string.IsNullOrEmpty(src.PreviousInvoiceID))
            {
                dst.BillingReference = new BillingReferenceType[0];
            }
            else
            {
                dst.BillingReference = new BillingReferenceType[]
                {
                new BillingReferenceType(
                    new DocumentReferenceType(
                        src.PreviousInvoiceID,
                        new AttachmentType(new BinaryObjectType(new byte[0],"","","","","","")),
                        (src.PreviousInvoiceIssueDate==DateTime.MinValue?"":src.PreviousInvoiceIssueDate.ToString("yyyy-MM-dd")),
                        "",
                        new string[] { src.PreviousInvoiceDescription }))
                };
            }

            dst.OrderReference = new OrderReferenceType(src.OrderReference, "", false, "", "", "", "", "");
            dst.BuyerReference = src.BuyerReference;
        }
        /// <summary>
        /// Same conversion as ConvertToInviceLineType, but the quantity goes into CreditedQuantity.
        /// It also requires a non-null TaxTariff for the scheme and rate statements.
        /// </summary>
        private static CreditNoteLineType ConvertToCreditNoteLineType(InvoiceItem src, string Currency)
        {
            CreditNoteLineType item = new CreditNoteLineType();
            item.ID = src.Nr.ToString().Trim();
            item.LineExtensionAmount = new AmountType(src.LineExtensionAmount, Currency);
            item.CreditedQuantity = new QuantityType((decimal)src.InvoicedQuantity, src.InvoicedMeasure?.a3Code ?? "");
            item.Price = new PriceType_(new AmountType(src.Price, Currency), new QuantityType(1.00m, src.InvoicedMeasure?.a3Code ?? ""));

            item.Item = new ItemType();
            item.Item.Name = src.Name;
            item.Item.CommodityClassification = new CommodityClassificationType[] {
                    new CommodityClassificationType(
                        new CodeType("","","","","", "","","","",""),
                        new CodeType("","","","","", "","","","",""),
                        new CodeType("","","","","", "","","","",""),
                        new CodeType(src?.HRClassOfProdByAct?.FullCode ?? "","CG","","","", "","","","","")
                        )
            };
            item.Item.ClassifiedTaxCategory = new TaxCategoryType[1];
            item.Item.ClassifiedTaxCategory[0].ID = src.TaxTariff?.Category.Code ?? "";
            item.Item.ClassifiedTaxCategory[0].Name = GetTaxCategoryCodedName(src);

            TaxSchemeType s = new TaxSchemeType(src.TaxTariff.Scheme?.Code ?? "");
            item.Item.ClassifiedTaxCategory[0].TaxScheme = s;
            item.Item.ClassifiedTaxCategory[0].Percent = src.TaxTariff.Rate;
            item.Item.ClassifiedTaxCategory[0].TaxExemptionReason = string.IsNullOrEmpty(src.TaxTariff?.ExemptionCode?.TaxExemptionReason) ?
                    new string[0] :
                    new string[] { src.TaxTariff?.ExemptionCode?.TaxExemptionReason };

            return item;
        }


        /// <summary>
        /// Same label table as the InvoiceItem overload, taking the four parts directly. ID, HRID
        /// and HRTaxScheme must be non-null, since Trim is called on each; the rate uses the same
        /// "#" format, so 5m matches "#S#S#VAT#5#" and 0m leaves the rate segment empty.
        /// </summary>
        private static string GetTaxCategoryCodedName(string ID, string HRID, string HRTaxScheme, decimal rate)
        {
            switch ($"#{ID.Trim()}#{HRID.Trim()}#{HRTaxScheme.Trim()}#{rate.ToString("#").Trim()}#")
            {
                case "#S#S#VAT#25#":
                    return "HR:PDV25";
                case "#S#S#VAT#13#":
                    return "HR:PDV13";
                case "#S#S#VAT#5#":
                    return "HR:PDV5";
                case "#Z#Z#VAT##":
                    return "HR:Z";
                case "#K#K#VAT##":
                    return "HR:K";
                case "#G#G#VAT##":
                    return "HR:G";
                case "#AE#AE#VAT##":
                    return "HR:AE";
                case "#E#E#VAT##":
                    return "HR:E";
                case "#E#O#OTH##":
                    return "HR:POVNAK";
                case "#E#O#LOC##":
                    return "HR:PP";
                case "#E#O#CAR##":
                    return "HR:PPMV";
                case "#O#O#VAT##":
                    return "HR:O";
                case "#E#O#VAT##":
                    return "HR:N";
                default:
                    return "";
            }
        }
        #endregion
        #endregion

        #region Fillers
        /// <summary>
        /// Builds the buyer party from the invoice's copied customer fields: endpoint, postal
        /// address, one VAT tax scheme entry, one legal entity and a contact with only an e-mail.
        /// </summary>
        public static CustomerPartyType FillAccountingCustomerParty(Invoice src)
        {
            CustomerPartyType data = new CustomerPartyType();

            data.Party = new PartyType(null);

            // Endpoint choice: with the flag set, the national ID is used with scheme 9934.
            // Otherwise a non-empty EndpointID is used with no scheme. Otherwise the code falls
            // back to the national ID with scheme 9934 again.
            if (src.Customer.useNatIDasEndpointID)
            {
                data.Party.EndpointID = new IdentifierType(src.Customer.NatId, "9934");
            }
            else if (!string.IsNullOrEmpty(src.Customer.EndpointID))
            {
                data.Party.EndpointID = new IdentifierType(src.Customer.EndpointID, "");
            }
            else
            {
                data.Party.EndpointID = new IdentifierType(src.Customer.NatId, "9934");
            }


            data.Party.PostalAddress = new AddressType(null);
            // String.Format renders a null argument as empty, so a missing building number leaves
            // a trailing space: "Main" and null give "Main ".
            data.Party.PostalAddress.StreetName = String.Format("{0} {1}", src.CustomerStreetName, src.CustomerBuildingNumber);
            data.Party.PostalAddress.CityName = src.CustomerCityName;
            data.Party.PostalAddress.PostalZone = src.CustomerPostalZone;
            // The country is the two-letter code, or an empty string when the invoice has no
            // customer country.
            data.Party.PostalAddress.Country = new CountryType(src.CustomerCountry?.a2Code ?? "", "");
            // One tax scheme entry, whose CompanyID is the customer's VAT ID and whose scheme ID
            // is the fixed "VAT".
            data.Party.PartyTaxScheme = new PartyTaxSchemeType[] { new PartyTaxSchemeType("", new TaxSchemeType()) };
            data.Party.PartyTaxScheme[0].CompanyID = src.CustomerVATID;
            data.Party.PartyTaxScheme[0].TaxScheme = new TaxSchemeType();
            data.Party.PartyTaxScheme[0].TaxScheme.ID = "VAT";
            data.Party.PartyLegalEntity = new PartyLegalEntityType[1];
            data.Party.PartyLegalEntity[0].RegistrationName = src.CustomerName;
            // The contact carries only the customer's e-mail, or an empty string, in the fourth
            // constructor argument.
            data.Party.Contact = new ContactType(null, "", "", src.CustomerEmailAddress ?? "", null, null);

            return data;
        }
        /// <summary>
        /// Builds the seller party from the invoice's copied seller fields. The endpoint always
        /// uses the seller's national ID with scheme 9934, and SellerContact identifies the fiscal
        /// operator.
        /// </summary>
        public static SupplierPartyType FillAccountingSupplierParty(Invoice src)
        {
            SupplierPartyType data = new SupplierPartyType();

            data.Party = new PartyType(null);
            data.Party.EndpointID = new IdentifierType(src.SellerSupplierParty.NatId, "9934");
            data.Party.PostalAddress = new AddressType(null);
            data.Party.PostalAddress.StreetName = String.Format("{0} {1}", src.SellerSupplierPartyStreetName, src.SellerSupplierPartyBuildingNumber);
            data.Party.PostalAddress.CityName = src.SellerSupplierPartyCityName;
            data.Party.PostalAddress.PostalZone = src.SellerSupplierPartyPostalZone;
            data.Party.PostalAddress.Country = new CountryType(src.SellerSupplierPartyCountry?.a2Code ?? "", "");
            data.Party.PartyTaxScheme = new PartyTaxSchemeType[] { new PartyTaxSchemeType("", new TaxSchemeType()) };
            data.Party.PartyTaxScheme[0].CompanyID = src.SellerSupplierPartyVATID;
            data.Party.PartyTaxScheme[0].TaxScheme = new TaxSchemeType();
            data.Party.PartyTaxScheme[0].TaxScheme.ID = "VAT";
            data.Party.PartyLegalEntity = new PartyLegalEntityType[1];
            data.Party.PartyLegalEntity[0].RegistrationName = src.SellerSupplierPartyName;
            // The contact name is the first and last name joined by a space, then trimmed. A
            // missing contact person gives "" instead of a lone space, and only a first name "Ana"
            // gives "Ana".
            data.Party.Contact.Name = String.Format("{0} {1}", src?.SellerSupplierPartyContactPerson?.FirstName ?? "", 
                                                                src?.SellerSupplierPartyContactPerson?.LastName ?? "").Trim();
            data.Party.Contact.ElectronicMail = src?.SellerSupplierPartyContactPerson?.EmailAddress??"";
            data.SellerContact = new ContactType();
            data.SellerContact.ID = new IdentifierType();
            // The fiscal operator's national ID is used when present; otherwise the employee's
            // national ID is used, and Employee must then be set.
            data.SellerContact.ID.Value = src.FiscalOperatorNatId ?? src.Employee.NatId;
            data.SellerContact.Name = String.Format("{0} {1}", src.Employee.FirstName, src.Employee.LastName);
            return data;
        }

        /// <summary>
        /// Always returns exactly one payment means entry. Its payee account comes from the payment
        /// IBAN, its payment ID from model and reference, and its notes from the description lines.
        /// </summary>
        private static PaymentMeansType[] FillPaymentMeans(Invoice src)
        {
            PaymentMeansType item = new PaymentMeansType();
            item.PaymentMeansCode = src?.Payment?.PaymentMeans?.Code ?? "";
            item.PayeeFinancialAccount = new FinancialAccountType(src.Payment.IBAN, "", "", "", "", "", null);
            // Model and reference are joined by one space: model "M1" and reference "12-34" give
            // "M1 12-34". When both are empty the result is a single space.
            item.PaymentID = new string[] { $"{src.Payment.CreditorModel} {src.Payment.CreditorReference}" };
            // Splits on the full newline string and then drops blank or whitespace-only lines, so
            // "line1\r\n \r\nline2" on Windows gives two notes. A null description gives no notes.
            item.InstructionNote = (src.Payment.Description ?? "").Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();

            return new PaymentMeansType[] { item };
        }

        /// <summary>
        /// Turns the payment terms text into one PaymentTerms entry with one note per non-blank
        /// line. It returns an empty array when IsEmpty reports the entry as empty, such as when no
        /// terms text exists.
        /// </summary>
        private static PaymentTermsType[] FillPaymentTerms(Invoice src)
        {
            PaymentTermsType item = new PaymentTermsType();
            item.ID = "";
            item.Note = (src.Payment?.Terms?.Split(new string[] { Environment.NewLine }, StringSplitOptions.None)??new string[0]).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
            if (item.IsEmpty())
            {
                return new PaymentTermsType[0];
            }
            return new PaymentTermsType[] { item };
        }

        /// <summary>
        /// One tax total whose amount is the invoice's stored TaxAmount, not a sum of the
        /// subtotals, with the subtotals regrouped by FillTaxSubtotal.
        /// </summary>
        private static TaxTotalType[] FillTaxTotal(Invoice src)
        {
            TaxTotalType[] data = new TaxTotalType[] { new TaxTotalType(new AmountType(0m, ""), null) };

            data[0].TaxAmount = new AmountType(src.TaxAmount, src.DocumentCurrency?.a3Code ?? "");
            data[0].TaxSubtotal = FillTaxSubtotal(src);
            return data;
        }

        /// <summary>
        /// Groups only the invoice lines by scheme, rate and category code, with no allowance or
        /// charge rows. The exemption field here joins exemption codes, but only the joined reasons
        /// are passed to the output.
        /// </summary>
        private static TaxSubtotalType[] FillTaxSubtotal_toremove(Invoice src)
        {
            var pgr = src.InvoiceLine.GroupBy(t => new { SchemeCode = t.TaxTariff?.Scheme?.Code ?? "",
                                                                TaxTariffRate = t.TaxTariff?.Rate,
                                                                CategoryCode = t.TaxTariff?.Category?.Code ?? "" }
                                                )
                                            .Select(g => new {
                                                SchemeCode = g.Key.SchemeCode,
                                                TaxTariffRate = g.Key.TaxTariffRate,
                                                CategoryCode = g.Key.CategoryCode,
                                                TaxExclusiveAmount  = g.Sum( x=> x.TaxExclusiveAmount ),
                                                TaxAmount = g.Sum( x=> x.TaxAmount ),
                                                ExemptionCode =string.Join(",", g.Select(x =>x.TaxTariff?.ExemptionCode?.Code ).Where(code=>!string.IsNullOrWhiteSpace(code)).Distinct()),
                                                ExemptionReason =string.Join(",", g.Select(x =>x.TaxTariff?.ExemptionCode?.TaxExemptionReason ).Where(code=>!string.IsNullOrWhiteSpace(code)).Distinct()),
                                            })
                                            .ToList();


            List<TaxSubtotalType> items = new List<TaxSubtotalType>();
            if ( pgr!=null)
            {
                TaxSubtotalType item;
                foreach (var x in pgr)
                {
                    item = new TaxSubtotalType(
                        new AmountType(x.TaxExclusiveAmount, src.DocumentCurrency?.a3Code ?? ""),
                        new AmountType(x.TaxAmount, src.DocumentCurrency?.a3Code ?? ""),
                        new TaxCategoryType(
                            x.CategoryCode,
                            x.TaxTariffRate ?? 0,
                            new TaxSchemeType(x.SchemeCode),
                            string.IsNullOrEmpty(x.ExemptionReason)? null : new string[] { x.ExemptionReason }
                        )
                    );
                    items.Add(item);
                }
            }
            return items.ToArray();
        }
        /// <summary>
        /// Builds standard tax subtotals in three steps. It turns each line into a TaxRow, appends
        /// one row for an allowance and one for a charge when their tariffs are set, then sums the
        /// rows per scheme, rate and category code.
        /// </summary>
        private static TaxSubtotalType[] FillTaxSubtotal(Invoice src)
        {
            var pgr = src.InvoiceLine
                .Select(t => new TaxRow(t.TaxTariff?.Code ?? "", t.TaxTariff?.Scheme?.Code ?? "", t.TaxTariff?.Rate, t.TaxTariff?.Category?.Code ?? "", t.TaxTariff?.CategoryName ?? "", 
                    t.TaxExclusiveAmount, t.TaxAmount, t.TaxTariff?.ExemptionCode?.TaxExemptionReasonCode, t.TaxTariff?.ExemptionCode?.TaxExemptionReason))
                .ToList();
            
            // The allowance row is negative so that it lowers its group. An allowance of 100.00 at
            // rate 25 adds a taxable -100.00 and a tax of -25.00, computed as -round(100.00 * 25 /
            // 100, 2).
            if(src.AllowanceTaxTariff != null)
            {
                pgr.Add(new TaxRow(
                    src.AllowanceTaxTariff?.Code ?? "",
                    src.AllowanceTaxTariff?.Scheme?.Code ?? "",
                    src.AllowanceTaxTariff?.Rate, 
                    src.AllowanceTaxTariff?.Category?.Code ?? "",
                    src.AllowanceTaxTariff?.CategoryName ?? "",
                    -src.AllowanceAmount,
                    -Math.Round(src.AllowanceAmount * (src.AllowanceTaxTariff?.Rate ?? 0m) / 100m,2),
                    src.AllowanceTaxTariff?.ExemptionCode?.TaxExemptionReasonCode,
                    src.AllowanceTaxTariff?.ExemptionCode?.TaxExemptionReason));
            }

            // The charge row is positive, with tax rounded to two places. Math.Round rounds half
            // to even by default, so a charge of 0.50 at 25 gives 0.125, which becomes 0.12. A
            // charge of 10.10 at 13 gives 1.313, which becomes 1.31.
            if (src.ChargeTaxTariff != null)
            {
                pgr.Add(new TaxRow(
                    src.ChargeTaxTariff?.Code ?? "",
                    src.ChargeTaxTariff?.Scheme?.Code ?? "",
                    src.ChargeTaxTariff?.Rate, 
                    src.ChargeTaxTariff?.Category?.Code ?? "",
                    src.ChargeTaxTariff?.CategoryName ?? "",
                    src.ChargeAmount, 
                    Math.Round(src.ChargeAmount * (src.ChargeTaxTariff?.Rate ?? 0m) / 100m,2),
                    src.ChargeTaxTariff?.ExemptionCode?.TaxExemptionReasonCode,
                    src.ChargeTaxTariff?.ExemptionCode?.TaxExemptionReason));
            }
            
            // Rows with the same scheme, rate and category code fall into one group, and
            // anonymous-type keys compare by value. A null rate and a rate of 0 form separate
            // groups, yet both are written as Percent 0. The tariff code and category name do not
            // split groups.
            var groups = pgr.GroupBy(t => new {
                                            t.SchemeCode,
                                            t.TaxTariffRate,
                                            t.CategoryCode}
                                )
                            .Select(g => new {
                                SchemeCode = g.Key.SchemeCode,
                                TaxTariffRate = g.Key.TaxTariffRate,
                                CategoryCode = g.Key.CategoryCode,
                                TaxExclusiveAmount  = g.Sum( x=> x.TaxExclusiveAmount ),
                                TaxAmount = g.Sum( x=> x.TaxAmount ),
                                ExemptionReasonCode =string.Join(",", g.Select(x =>x.ExemptionReasonCode ).Where(code=>!string.IsNullOrWhiteSpace(code)).Distinct()),
                                ExemptionReason =string.Join(",", g.Select(x =>x.ExemptionReason ).Where(code=>!string.IsNullOrWhiteSpace(code)).Distinct()),
                            })
                            .ToList();

            List<TaxSubtotalType> items = new List<TaxSubtotalType>();
            foreach (var x in groups)
            {
                // One subtotal per group, in the order of first appearance among the rows. A null
                // rate is written as 0, and an empty joined reason passes null instead of an
                // array.
                items.Add(new TaxSubtotalType(
                    new AmountType(x.TaxExclusiveAmount, src.DocumentCurrency?.a3Code ?? ""),
                    new AmountType(x.TaxAmount, src.DocumentCurrency?.a3Code ?? ""),
                    new TaxCategoryType(
                        x.CategoryCode,
                        x.TaxTariffRate ?? 0,
                        new TaxSchemeType(x.SchemeCode),
                        string.IsNullOrEmpty(x.ExemptionReason) ? null : new string[] { x.ExemptionReason }
                    )
                ));
            }
            
            
            return items.ToArray();
        }

        /// <summary>
        /// The six constructor amounts are: line extension, charge, allowance, tax exclusive, tax
        /// inclusive and payable. A missing charge or allowance tariff gives a zero amount with an
        /// empty currency, so its currencyID attribute is left out.
        /// </summary>
        private static MonetaryTotalType FillLegalMonetaryTotal(Invoice src)
        {
            string currencyID = src.DocumentCurrency?.a3Code ?? "";
            return new MonetaryTotalType(
                new AmountType(src.LineExtensionAmount, currencyID),
                src.ChargeTaxTariff == null? new AmountType(decimal.Zero, "") : new AmountType(src.ChargeAmount, currencyID),
                src.AllowanceTaxTariff == null? new AmountType(decimal.Zero, "") : new AmountType(src.AllowanceAmount, currencyID),
                new AmountType(src.TaxExclusiveAmount, currencyID),
                new AmountType(src.TaxInclusiveAmount, currencyID),
                new AmountType(src.PayableAmount, currencyID));
        }

        /// <summary>
        /// National extension data. The cash-accounting flag becomes a fixed text or an empty
        /// string, and the tax total and monetary total are computed from the same source.
        /// </summary>
        private static HRFISK20DataType FillHRFISK20Data(Invoice src)
        {
            return new HRFISK20DataType()
            {
                HRLegalMonetaryTotal = FillHRLegalMonetaryTotal(src),
                HRObracunPDVPoNaplati = src.HRObracunPDVPoNaplati ? "obračun prema naplaćenim naknadama" : "",
                HRTaxTotal = FillHRTaxTotal(src)

            };
        }

        /// <summary>
        /// The national tax total's amount is the stored TaxAmount, and its subtotals are regrouped
        /// by national category in FillHRTaxSubtotal.
        /// </summary>
        private static HRTaxTotalType FillHRTaxTotal(Invoice src)
        {
            var item = new HRTaxTotalType(new AmountType(0m, ""), null ) {                                                                
                TaxAmount = new AmountType(src.TaxAmount, src.DocumentCurrency?.a3Code ?? "") ,
                HRTaxSubtotal =FillHRTaxSubtotal(src)
            };

            return item;
        }
        /// <summary>
        /// Groups only the invoice lines by scheme, rate, national category code and national
        /// category name, with no allowance or charge rows, and passes both the joined exemption
        /// codes and the joined reasons.
        /// </summary>
        private static HRTaxSubtotalType[] FillHRTaxSubtotal_toremove(Invoice src)
        {
            var pgr = src.InvoiceLine.GroupBy(t => new {
                SchemeCode = t.TaxTariff?.Scheme?.Code ?? "",
                TaxTariffRate = t.TaxTariff?.Rate,
                CategoryCode = t.TaxTariff?.HRCategory?.Code ?? "",
                CategoryName = t.TaxTariff?.HRCategoryName ?? ""
            }
                                                )
                                            .Select(g => new {
                                                SchemeCode = g.Key.SchemeCode,
                                                TaxTariffRate = g.Key.TaxTariffRate,
                                                CategoryCode = g.Key.CategoryCode,
                                                CategoryName = g.Key.CategoryName,
                                                TaxExclusiveAmount = g.Sum(x => x.TaxExclusiveAmount),
                                                TaxAmount = g.Sum(x => x.TaxAmount),
                                                ExemptionCode = string.Join(",", g.Select(x => x.TaxTariff?.ExemptionCode?.TaxExemptionReasonCode).Where(code => !string.IsNullOrWhiteSpace(code)).Distinct()),
                                                ExemptionReason = string.Join(",", g.Select(x => x.TaxTariff?.ExemptionCode?.TaxExemptionReason).Where(code => !string.IsNullOrWhiteSpace(code)).Distinct()),
                                            })
                                            .ToList();


            List<HRTaxSubtotalType> items = new List<HRTaxSubtotalType>();
            if (pgr != null)
            {
                HRTaxSubtotalType item;
                foreach (var x in pgr)
                {
                    item = new HRTaxSubtotalType(
                        new AmountType(x.TaxExclusiveAmount, src.DocumentCurrency?.a3Code ?? ""),
                        new AmountType(x.TaxAmount, src.DocumentCurrency?.a3Code ?? ""),
                        new HRTaxCategoryType(
                            x.CategoryCode,
                            x.CategoryName,
                            x.TaxTariffRate ?? 0,
                            new HRTaxSchemeType(x.SchemeCode),
                            x.ExemptionCode,
                            string.IsNullOrEmpty(x.ExemptionReason) ? null : new string[] { x.ExemptionReason }
                        )
                    );
                    items.Add(item);
                }
            }
            return items.ToArray();
        }
        /// <summary>
        /// Same three steps as FillTaxSubtotal, but each row uses the national category code and
        /// national category name, and the grouping key also includes that name. Two rows with the
        /// same national code but different names therefore produce two subtotals.
        /// </summary>
        private static HRTaxSubtotalType[] FillHRTaxSubtotal(Invoice src)
        {
            var pgr = src.InvoiceLine
                .Select(t => new TaxRow(t.TaxTariff?.Code ?? "", t.TaxTariff?.Scheme?.Code ?? "", t.TaxTariff?.Rate, t.TaxTariff?.HRCategory?.Code ?? "", t.TaxTariff?.HRCategoryName ?? "",
                    t.TaxExclusiveAmount, t.TaxAmount, t.TaxTariff?.ExemptionCode?.TaxExemptionReasonCode, t.TaxTariff?.ExemptionCode?.TaxExemptionReason))
                .ToList();

            // The allowance row is negated with its tax rounded to two places, exactly as in
            // FillTaxSubtotal, so both breakdowns treat the allowance the same way.
            if (src.AllowanceTaxTariff != null)
            {
                pgr.Add(new TaxRow(
                    src.AllowanceTaxTariff?.Code ?? "",
                    src.AllowanceTaxTariff?.Scheme?.Code ?? "",
                    src.AllowanceTaxTariff?.Rate,
                    src.AllowanceTaxTariff?.HRCategory?.Code ?? "",
                    src.AllowanceTaxTariff?.HRCategoryName ?? "",
                    -src.AllowanceAmount,
                    -Math.Round(src.AllowanceAmount * (src.AllowanceTaxTariff?.Rate ?? 0m) / 100m, 2),
                    src.AllowanceTaxTariff?.ExemptionCode?.TaxExemptionReasonCode,
                    src.AllowanceTaxTariff?.ExemptionCode?.TaxExemptionReason));
            }

            if (src.ChargeTaxTariff != null)
            {
                pgr.Add(new TaxRow(
                    src.ChargeTaxTariff?.Code ?? "",
                    src.ChargeTaxTariff?.Scheme?.Code ?? "",
                    src.ChargeTaxTariff?.Rate,
                    src.ChargeTaxTariff?.HRCategory?.Code ?? "",
                    src.ChargeTaxTariff?.HRCategoryName ?? "",
                    src.ChargeAmount,
                    Math.Round(src.ChargeAmount * (src.ChargeTaxTariff?.Rate ?? 0m) / 100m, 2),
                    src.ChargeTaxTariff?.ExemptionCode?.TaxExemptionReasonCode,
                    src.ChargeTaxTariff?.ExemptionCode?.TaxExemptionReason));
            }

            var groups = pgr.GroupBy(t => new {
                t.SchemeCode,
                t.TaxTariffRate,
                t.CategoryCode,
                t.CategoryName
            }
                                )
                            .Select(g => new {
                                SchemeCode = g.Key.SchemeCode,
                                TaxTariffRate = g.Key.TaxTariffRate,
                                CategoryCode = g.Key.CategoryCode,
                                CategoryName = g.Key.CategoryName,
                                TaxExclusiveAmount = g.Sum(x => x.TaxExclusiveAmount),
                                TaxAmount = g.Sum(x => x.TaxAmount),
                                ExemptionReasonCode = string.Join(",", g.Select(x => x.ExemptionReasonCode).Where(code => !string.IsNullOrWhiteSpace(code)).Distinct()),
                                ExemptionReason = string.Join(",", g.Select(x => x.ExemptionReason).Where(code => !string.IsNullOrWhiteSpace(code)).Distinct()),
                            })
                            .ToList();

            List<HRTaxSubtotalType> items = new List<HRTaxSubtotalType>();
            foreach (var x in groups)
            {
                // Each national subtotal carries the category name and the joined exemption reason
                // code, which the standard subtotal does not.
                items.Add(new HRTaxSubtotalType(
                    new AmountType(x.TaxExclusiveAmount, src.DocumentCurrency?.a3Code ?? ""),
                    new AmountType(x.TaxAmount, src.DocumentCurrency?.a3Code ?? ""),
                    new HRTaxCategoryType(
                        x.CategoryCode,
                        x.CategoryName,
                        x.TaxTariffRate ?? 0,
                        new HRTaxSchemeType(x.SchemeCode),
                        x.ExemptionReasonCode,
                        string.IsNullOrEmpty(x.ExemptionReason) ? null : new string[] { x.ExemptionReason }
                    )
                ));
            }


            return items.ToArray();
        }


        /// <summary>
        /// Splits the tax-exclusive amount into an in-scope part and an out-of-scope part. A
        /// tax-exclusive amount of 1000.00 with 200.00 out of scope gives 800.00 and 200.00.
        /// </summary>
        private static HRMonetaryTotalType FillHRLegalMonetaryTotal(Invoice src)
        {
            string currencyID = src.DocumentCurrency?.a3Code ?? "";
            var outOfScope = GetOutOfScopeOfVATAmount(src);

            return new HRMonetaryTotalType(
                new AmountType(src.TaxExclusiveAmount - outOfScope, currencyID),
                new AmountType(outOfScope, currencyID));

        }

        /// <summary>
        /// Sums the tax-exclusive amounts of lines whose scheme is "VAT" and whose national
        /// category is "O", adds the charge and subtracts the allowance when their national
        /// category is "O". Lines of 150 and 50, a charge of 20 and an allowance of 10, all in
        /// category O, give 210. The comparisons are exact and case-sensitive, and a category-O
        /// line under another scheme is not counted.
        /// </summary>
        private static decimal GetOutOfScopeOfVATAmount(Invoice src)
        {
            return src.InvoiceLine
                .Where(x=>x.TaxTariff?.Scheme?.Code == "VAT" && x.TaxTariff?.HRCategory?.Code == "O")
                .Sum(x => x.TaxExclusiveAmount) 
                + ( (src.ChargeTaxTariff?.HRCategory?.Code ?? "") == "O"? src.ChargeAmount:0m)
                - ((src.AllowanceTaxTariff?.HRCategory?.Code ?? "") == "O" ? src.AllowanceAmount : 0m);
        }
        #endregion

        /// <summary>
        /// One tax row before grouping: a line, the allowance or the charge, with its key parts
        /// (scheme, rate, category) and its amounts. FillTaxSubtotal and FillHRTaxSubtotal build
        /// these rows, and they differ only in which category code and name they store.
        /// </summary>
        class TaxRow
        {
            public string TaxTariffCode;
            public string SchemeCode;
            public decimal? TaxTariffRate;
            public string CategoryCode;
            public string CategoryName;
            public decimal TaxExclusiveAmount;
            public decimal TaxAmount;
            public string ExemptionReasonCode;
            public string ExemptionReason;

            /// <summary>
            /// The defaults give an empty tariff row with rate 0m rather than null. Callers in this
            /// class pass every argument, so a missing tariff rate reaches the row as null.
            /// </summary>
            public TaxRow(string taxTariffCode="", string schemeCode="", decimal? taxTariffRate=0m, string categoryCode="", string categoryName="",
                decimal taxExclusiveAmount=0, decimal taxAmount=0, string exemptionReasonCode="", string exemptionReason = "")
            {
                TaxTariffCode = taxTariffCode;
                SchemeCode = schemeCode;
                TaxTariffRate = taxTariffRate;
                CategoryCode = categoryCode;
                CategoryName = categoryName;
                TaxExclusiveAmount = taxExclusiveAmount;
                TaxAmount = taxAmount;
                ExemptionReasonCode = exemptionReasonCode;
                ExemptionReason = exemptionReason;
            }
        }

        /// <summary>
        /// Same field layout and constructor defaults as TaxRow.
        /// </summary>
        class HRTaxRow
        {
            public string TaxTariffCode;
            public string SchemeCode;
            public decimal? TaxTariffRate;
            public string CategoryCode;
            public string CategoryName;
            public decimal TaxExclusiveAmount;
            public decimal TaxAmount;
            public string ExemptionReasonCode;
            public string ExemptionReason;
            public HRTaxRow(string taxTariffCode = "", string schemeCode = "", decimal? taxTariffRate = 0m, string categoryCode = "", string categoryName = "",
                decimal taxExclusiveAmount = 0, decimal taxAmount = 0, string exemptionReasonCode = "", string exemptionReason = "")
            {
                TaxTariffCode = taxTariffCode;
                SchemeCode = schemeCode;
                TaxTariffRate = taxTariffRate;
                CategoryCode = categoryCode;
                CategoryName = categoryName;
                TaxExclusiveAmount = taxExclusiveAmount;
                TaxAmount = taxAmount;
                ExemptionReasonCode = exemptionReasonCode;
                ExemptionReason = exemptionReason;
            }
        }
    }
}
