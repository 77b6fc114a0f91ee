/*
 * Holds the building blocks the AES message writers share. Converters turn business objects
 * (parties, contact persons, arrival and manifest data) into message types, mostly mapping null
 * input to a parameterless instance or to "" fields. Serializers write the children of one message
 * part onto an XmlWriter already inside that part's element; they never open their own outer
 * element. The sequence helpers open one tagName element per item around a serializer. Decimals go
 * out in invariant culture through Dec and dates with seconds precision, and an unset DateTime or
 * a zero amount usually leaves its element out.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES.ARR;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.AES.MAN;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.AES
{
    // Serializers and converters the four pieces of the generator call and none defines; each
    // follows its written siblings (element names of the ECS messages, WriteTag for required and
    // WriteNonEmptyTag for optional data, sequences numbered from 1).
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        /// <summary>End of the transitional period: from the day after, grossMass is always sent.</summary>
        private static readonly DateTime TPEndDate = new DateTime(2024, 12, 2);

        /// <summary>
        /// Formats in invariant culture, so the separator is always a point and no grouping is
        /// added. The default format keeps up to three decimals and drops trailing zeros: 12.5000
        /// gives "12.5" and 1234.5678 gives "1234.568".
        /// </summary>
        static string Dec(decimal value, string format = "0.###") => value.ToString(format, CultureInfo.InvariantCulture);
        /// <summary>
        /// Missing parts leave no stray space: StreetName "Main Street" and BuildingNumber "5" give
        /// "Main Street 5", and with no number the result is just "Main Street".
        /// </summary>
        static string Street(Party p) => $"{p.StreetName} {p.BuildingNumber}".Trim();
        /// <summary>
        /// A null party gives an AddressType05 built with no arguments; a party with no country
        /// gets an empty country code.
        /// </summary>
        static AddressType05 ToAddress05(Party p) => p == null ? new AddressType05() : new AddressType05(Street(p), p.PostalZone, p.CityName, p.Country?.a2Code ?? "");

        #region Converters

        /// <summary>
        /// A null contact person gives a parameterless instance; otherwise its name, phone and
        /// e-mail are copied across. The 01 variant follows the same rule.
        /// </summary>
        private static ContactPersonType ConvertToContactPersonType(ContactPerson c) =>
            c == null ? new ContactPersonType() : new ContactPersonType(c.DisplayName, c.PhoneNumber, c.EmailAddress);
        private static ContactPersonType01 ConvertToContactPersonType01(ContactPerson c) =>
            c == null ? new ContactPersonType01() : new ContactPersonType01(c.DisplayName, c.PhoneNumber, c.EmailAddress);
        /// <summary>
        /// Never returns null: a missing actor or role becomes an empty EORI or role code.
        /// </summary>
        private static AdditionalSupplyChainActorType ConvertToAdditionalSupplyChainActorType(Party actor, RDAdditionalSupplyChainActorRoleCode role) =>
            new AdditionalSupplyChainActorType(actor?.EORI ?? "", role?.Code ?? "");
        /// <summary>
        /// Only the EORI is carried, empty for a null party.
        /// </summary>
        private static CarrierType01 ConvertToCarrierType01(Party p) => new CarrierType01(p?.EORI ?? "");
        /// <summary>
        /// Consignor, consignee, exporter and ExitCarrierType04 share one rule: a null party gives
        /// a parameterless instance, otherwise EORI, name and the party's address are used. Only
        /// the exporter's constructor takes the name first.
        /// </summary>
        private static ConsignorType03 ConvertToConsignorType03(Party p) => p == null ? new ConsignorType03() : new ConsignorType03(p.EORI, p.Name, ToAddress05(p));
        private static ConsigneeType03 ConvertToConsigneeType03(Party p) => p == null ? new ConsigneeType03() : new ConsigneeType03(p.EORI, p.Name, ToAddress05(p));
        private static ExporterType05 ConvertToExporterType05(Party p) => p == null ? new ExporterType05() : new ExporterType05(p.Name, ToAddress05(p), p.EORI);
        /// <summary>
        /// Always uses the full constructor, so a null party still yields an empty name and EORI,
        /// an empty address and a converted contact person.
        /// </summary>
        private static DeclarantType09 ConvertToDeclarantType09(Party p, ContactPerson c) =>
            new DeclarantType09(p?.Name ?? "", ToAddress05(p), p?.EORI ?? "", ConvertToContactPersonType01(c));
        /// <summary>
        /// Hands the Party itself to the constructor, together with the converted contact person
        /// and the status code, which is "" when no status is given.
        /// </summary>
        private static RepresentativeType04 ConvertToRepresentativeType04(Party p, ContactPerson c, RDRepresentativeStatus status) =>
            new RepresentativeType04(p, ConvertToContactPersonType01(c), status?.Code ?? "");
        /// <summary>
        /// Unlike ConvertToExitCarrierType04, this carries only the EORI and a contact person, and
        /// it never returns a parameterless instance.
        /// </summary>
        private static ExitCarrierType03 ConvertToExitCarrierType03(Party p, ContactPerson c) => new ExitCarrierType03(p?.EORI ?? "", ConvertToContactPersonType01(c));
        private static ExitCarrierType04 ConvertToExitCarrierType04(Party p) => p == null ? new ExitCarrierType04() : new ExitCarrierType04(p.EORI, p.Name, ToAddress05(p));

        /// <summary>Arrival at exit (CC507C): every part carries its discrepancy type and the DE flags.</summary>
        private static GoodsShipmentType02 ConvertToGoodsShipmentType02(AESARRGoodsShipment g) => new GoodsShipmentType02(
            new ConsignmentType02(g.ModeOfTransportAtTheBorderDE ? g.ModeOfTransportAtTheBorder?.Code ?? "" : "", g.ReferenceNumberUCRDE ? g.ReferenceNumberUCR : "",
                new ExitCarrierType02(g.ExitCarrier?.EORI ?? "", g.ExitCarrier?.Name ?? "", ToAddress05(g.ExitCarrier), ConvertToContactPersonType01(g.ExitCarrierContactPerson)),
                g.TransportEquipment.Select(t => new TransportEquipmentType02(t.DiscrepancyType, t.SequenceNumber, t.ContainerIdentificationNumber, t.ContainerIdentificationNumberDE, t.NumberOfSeals, t.NumberOfSealsDE,
                    t.Seal.Select(s => new SealType01(s.DiscrepancyType, s.SequenceNumber, s.Identifier)).ToArray(),
                    t.GoodsReference.Select(r => new GoodsReferenceType04(r.DiscrepancyType, r.SequenceNumber, int.Parse(r.DeclarationGoodsItemNumber))).ToArray())).ToArray(),
                new LocationOfGoodsType02(g.LocationOfGoodsType?.Code ?? "", g.LocationOfGoodsQualifierOfIdentification?.Code ?? "", g.LocationOfGoodsAuthorisationNumber, g.LocationOfGoodsAdditionalIdentifier, g.LocationOfGoodsUN_LOCODE,
                    new CustomsOfficeType(g.LocationOfGoodsCustomsOffice?.ReferenceNumber ?? ""), new GNSSType(g.LocationOfGoodsGNSSLatitude, g.LocationOfGoodsGNSSLongitude),
                    new EconomicOperatorType(g.LocationOfGoodsGNSSEconomicOperator?.EORI ?? ""),
                    new AddressType(g.LocationOfGoodsAddressStreetAndNumber, g.LocationOfGoodsAddressPostcode, g.LocationOfGoodsAddressCity, g.LocationOfGoodsAddressCountry?.a2Code ?? ""),
                    new PostcodeAddressType(g.LocationOfGoodsPostcodeAddressHouseNumber, g.LocationOfGoodsPostcodeAddressPostcode, g.LocationOfGoodsPostcodeAddressCountry?.a2Code ?? ""),
                    ConvertToContactPersonType(g.LocationOfGoodsContactPerson)),
                new ActiveBorderTransportMeansType03(g.ActiveBorderTransportMeansTypeOfIdentification?.Code ?? "", g.ActiveBorderTransportMeansTypeOfIdentificationDE, g.ActiveBorderTransportMeansIdentificationNumber,
                    g.ActiveBorderTransportMeansIdentificationNumberDE, g.ActiveBorderTransportMeansNationality?.a2Code ?? "", g.ActiveBorderTransportMeansNationalityDE),
                g.TransportDocument.Where(d => d.GoodsShipmentItem == null).Select(ConvertToTransportDocumentType01).ToArray()),
            g.GoodsShipmentItem.Select(i => new GoodsItemType02(i.DeclarationGoodsItemNumber, i.ReferenceNumberUCRDE ? i.ReferenceNumberUCR : "",
                i.Authorisation.Select(a => new AuthorisationType03(a.Type?.Code ?? "", a.ReferenceNumber ?? "", a.HolderOfTheAuthorisation?.EORI ?? "")).ToArray(),
                new CommodityType05(new GoodsMeasureType09((decimal)i.GrossMass, i.GrossMassDE, i.NetMass, i.NetMassDE)),
                i.Packaging.Where(p => p.DiscrepancyType != DiscrepancyType.None).Select(p => new PackagingType01(p.TypeOfPackages?.Code ?? "", p.NumberOfPackages, p.ShippingMarks)).ToArray(),
                i.TransportDocument.Select(ConvertToTransportDocumentType01).ToArray())).ToArray());

        /// <summary>
        /// ConvertToGoodsShipmentType02 uses this for the shipment's own transport documents (those
        /// with no GoodsShipmentItem) and for each goods item's documents. The discrepancy type,
        /// sequence number and the TypeDE and ReferenceNumberDE flags pass through unchanged.
        /// </summary>
        static TransportDocumentType01 ConvertToTransportDocumentType01(AESARRTransportDocument d) =>
            new TransportDocumentType01(d.DiscrepancyType, d.SequenceNumber, d.Type?.Code ?? "", d.TypeDE, d.ReferenceNumber, d.ReferenceNumberDE);

        /// <summary>
        /// The manifest header supplies the mode of transport, gross mass and active border means.
        /// Unlike the arrival conversion, no DE flags are passed, and missing codes become "".
        /// </summary>
        private static GoodsShipmentType10 ConvertToGoodsShipmentType10(AESMANHeader h) => new GoodsShipmentType10(new ConsignmentType09(h.ModeOfTransportAtTheBorder?.Code ?? "", h.GrossMass,
            new ActiveBorderTransportMeansType03(h.ActiveBorderTransportMeansTypeOfIdentification?.Code ?? "", h.ActiveBorderTransportMeansIdentificationNumber, h.ActiveBorderTransportMeansNationality?.a2Code ?? "")));

        /// <summary>
        /// The commodity code is cut to its first six characters, so "12345678" becomes "123456". A
        /// null code gives "", but a code shorter than six characters makes Substring throw. Each
        /// customs data line keeps its own sequence and goods item numbers, and its gross mass is
        /// cast to decimal.
        /// </summary>
        private static ManifestItemType ConvertToManifestItemType(AESMANManifestItem m) => new ManifestItemType(m.ManifestItemNumber,
            new TransportDocumentDataType(m.TransportDocumentReference, m.ShippingMarks, m.TypeOfPackages?.Code ?? "", m.NumberOfPackages, m.GrossMass,
                m.CommodityCode?.goodsNomenclatureCode?.Substring(0, 6) ?? "", m.DescriptionOfGoods,
                m.CustomsData.Select(c => new CustomsDataType(c.SequenceNumber, c.MRN, c.FinalOrPartialShipmentFlag, c.NumberOfPackages, (decimal)c.GrossMass, c.DeclarationGoodsItemNumber)).ToArray()));

        #endregion

        #region Serializers

        /// <summary>
        /// Writes the header elements in this fixed order. A null sender is passed as "", and
        /// correlationIdentifier goes through WriteNonEmptyTag as optional.
        /// </summary>
        private static void SerializeMessageGroup(XmlWriter writer, MessageType m)
        {
            WriteTag(writer, "messageSender", m.MessageSender ?? "");
            WriteTag(writer, "messageRecipient", m.MessageRecipient);
            // Seconds precision with no fraction and no time-zone suffix: a time of 14:07:09.123
            // is written as 14:07:09.
            WriteTag(writer, "preparationDateAndTime", XmlConvert.ToString(m.PreparationDateAndTime, "yyyy-MM-ddTHH:mm:ss"));
            WriteTag(writer, "messageIdentification", m.MessageIdentification);
            WriteTag(writer, "messageType", m.MsgType);
            WriteNonEmptyTag(writer, "correlationIdentifier", m.CorrelationIdentifier);
        }

        /// <summary>
        /// DateTime.MinValue produces no element; any other value is written with seconds
        /// precision.
        /// </summary>
        static void WriteDateTime(XmlWriter writer, string name, DateTime value)
        {
            if (value != DateTime.MinValue) WriteTag(writer, name, XmlConvert.ToString(value, "yyyy-MM-ddTHH:mm:ss"));
        }

        /// <summary>
        /// Writes LRN and MRN, with null passed as "", then the common body. The
        /// ExportOperationType10 variant below differs only in writing no MRN.
        /// </summary>
        private static void SerializeExportOperationType08(XmlWriter writer, ExportOperationType07 d)
        {
            WriteTag(writer, "LRN", d.LRN ?? "");
            WriteTag(writer, "MRN", d.MRN ?? "");
            SerializeExportOperationBody(writer, d.DeclarationType, d.AdditionalDeclarationType, d.Security, d.SpecificCircumstanceIndicator, d.TotalAmountInvoiced, d.InvoiceCurrency, d.PresentationOfTheGoodsDateAndTime);
        }
        private static void SerializeExportOperationType10(XmlWriter writer, ExportOperationType10 d)
        {
            WriteTag(writer, "LRN", d.LRN ?? "");
            SerializeExportOperationBody(writer, d.DeclarationType, d.AdditionalDeclarationType, d.Security, d.SpecificCircumstanceIndicator, d.TotalAmountInvoiced, d.InvoiceCurrency, d.PresentationOfTheGoodsDateAndTime);
        }
        /// <summary>
        /// A zero totalAmountInvoiced is left out. Any other amount gets exactly two decimals: 1500
        /// gives "1500.00" and 99.999 gives "100.00". An unset presentation time is left out
        /// through WriteDateTime.
        /// </summary>
        static void SerializeExportOperationBody(XmlWriter writer, string declarationType, string additionalDeclarationType, string security, string specificCircumstanceIndicator, decimal totalAmountInvoiced, string invoiceCurrency, DateTime presentation)
        {
            WriteTag(writer, "declarationType", declarationType);
            WriteTag(writer, "additionalDeclarationType", additionalDeclarationType);
            WriteNonEmptyTag(writer, "security", security);
            WriteNonEmptyTag(writer, "specificCircumstanceIndicator", specificCircumstanceIndicator);
            if (totalAmountInvoiced != 0) WriteTag(writer, "totalAmountInvoiced", Dec(totalAmountInvoiced, "0.00"));
            WriteNonEmptyTag(writer, "invoiceCurrency", invoiceCurrency);
            WriteDateTime(writer, "presentationOfTheGoodsDateAndTime", presentation);
        }
        /// <summary>
        /// An unset request time is dropped, while a null reason is still passed as "" to WriteTag.
        /// </summary>
        private static void SerializeExportOperationType09(XmlWriter writer, ExportOperationType09 d)
        {
            WriteTag(writer, "LRN", d.LRN ?? "");
            WriteTag(writer, "MRN", d.MRN ?? "");
            WriteDateTime(writer, "invalidationRequestDateAndTime", d.InvalidationRequestDateAndTime);
            WriteTag(writer, "invalidationReason", d.InvalidationReason ?? "");
        }
        /// <summary>
        /// MRN comes first, then the optional notification time and place, then the storing and
        /// discrepancy flags, which are always written.
        /// </summary>
        private static void SerializeExportOperationType04(XmlWriter writer, ExportOperationType04 d)
        {
            WriteTag(writer, "MRN", d.MRN ?? "");
            WriteDateTime(writer, "arrivalNotificationDateAndTime", d.ArrivalNotificationDateAndTime);
            WriteNonEmptyTag(writer, "arrivalNotificationPlace", d.ArrivalNotificationPlace);
            WriteTag(writer, "storingFlag", d.StoringFlag);
            WriteTag(writer, "discrepanciesExist", d.DiscrepanciesExist);
        }
        /// <summary>
        /// Starts from the manifest reference rather than an MRN; the discrepancies flag is always
        /// written.
        /// </summary>
        private static void SerializeExportOperationType19(XmlWriter writer, ExportOperationType19 d)
        {
            WriteTag(writer, "manifestReferenceNumber", d.ManifestReferenceNumber ?? "");
            WriteDateTime(writer, "presentationOfTheGoodsDateAndTime", d.PresentationOfTheGoodsDateAndTime);
            WriteTag(writer, "discrepanciesExist", d.DiscrepanciesExist);
        }
        /// <summary>
        /// Only MRN is always written; the exit date and enquiry code are optional.
        /// </summary>
        private static void SerializeExportOperationType29(XmlWriter writer, ExportOperationType29 d)
        {
            WriteTag(writer, "MRN", d.MRN ?? "");
            WriteNonEmptyTag(writer, "exitDate", d.ExitDate);
            WriteNonEmptyTag(writer, "enquiryInformationCode", d.EnquiryInformationCode);
        }

        /// <summary>
        /// Both authorisation types reduce to the same four fields. The sequence number is the seq
        /// the caller passes, not one stored on the item.
        /// </summary>
        private static void SerializeAuthorisationType03(XmlWriter writer, AuthorisationType03 item, int seq) => SerializeAuthorisation(writer, seq, item.Type, item.ReferenceNumber, item.HolderOfTheAuthorisation);
        private static void SerializeAuthorisationType05(XmlWriter writer, AuthorisationType05 item, int seq) => SerializeAuthorisation(writer, seq, item.Type, item.ReferenceNumber, item.HolderOfTheAuthorisation);
        static void SerializeAuthorisation(XmlWriter writer, int seq, string type, string referenceNumber, string holder)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", type);
            WriteTag(writer, "referenceNumber", referenceNumber);
            WriteNonEmptyTag(writer, "holderOfAuthorisation", holder);
        }

        /// <summary>
        /// Each of these single-field parts writes its one required child element.
        /// </summary>
        private static void SerializeCustomsOfficeType(XmlWriter writer, CustomsOfficeType d) => WriteTag(writer, "referenceNumber", d.ReferenceNumber);
        private static void SerializeDeferredPaymentType01(XmlWriter writer, DeferredPaymentType01 d) => WriteTag(writer, "deferredPayment", d.DeferredPayment);
        private static void SerializeCurrencyExchangeType03(XmlWriter writer, CurrencyExchangeType03 d)
        {
            WriteTag(writer, "internalCurrencyUnit", d.InternalCurrencyUnit);
            // A zero rate is left out; otherwise up to five decimals are kept, so 7.534500 gives
            // "7.5345" and 1.234567 gives "1.23457".
            if (d.ExchangeRate != 0) WriteTag(writer, "exchangeRate", Dec(d.ExchangeRate, "0.#####"));
        }
        private static void SerializeGNSSType(XmlWriter writer, GNSSType d)
        {
            // Latitude and longitude are both required and written as stored.
            WriteTag(writer, "latitude", d.Latitude);
            WriteTag(writer, "longitude", d.Longitude);
        }
        private static void SerializeEconomicOperatorType(XmlWriter writer, EconomicOperatorType d) => WriteTag(writer, "identificationNumber", d.IdentificationNumber);
        private static void SerializeCarrierType01(XmlWriter writer, CarrierType01 d) => WriteTag(writer, "identificationNumber", d.IdentificationNumber);
        /// <summary>
        /// The identification number is required; the contact person goes through
        /// SerializeNonEmptyComplexType under ContactPerson.
        /// </summary>
        private static void SerializeCarrierType05(XmlWriter writer, CarrierType05 d)
        {
            WriteTag(writer, "identificationNumber", d.IdentificationNumber);
            SerializeNonEmptyComplexType(writer, d.ContactPerson, "ContactPerson", SerializeContactPersonType01);
        }
        private static void SerializeAddressType(XmlWriter writer, AddressType d) => SerializeAddress(writer, d.StreetAndNumber, d.Postcode, d.City, d.Country);
        private static void SerializeAddressType05(XmlWriter writer, AddressType05 d) => SerializeAddress(writer, d.StreetAndNumber, d.Postcode, d.City, d.Country);
        /// <summary>
        /// Every address line is optional, and both address types share this order: street,
        /// postcode, city, country.
        /// </summary>
        static void SerializeAddress(XmlWriter writer, string streetAndNumber, string postcode, string city, string country)
        {
            WriteNonEmptyTag(writer, "streetAndNumber", streetAndNumber);
            WriteNonEmptyTag(writer, "postcode", postcode);
            WriteNonEmptyTag(writer, "city", city);
            WriteNonEmptyTag(writer, "country", country);
        }
        /// <summary>
        /// Unlike a full address, postcode and country are required here, and a null is passed as
        /// "" for them.
        /// </summary>
        private static void SerializePostcodeAddressType(XmlWriter writer, PostcodeAddressType d)
        {
            WriteNonEmptyTag(writer, "houseNumber", d.HouseNumber);
            WriteTag(writer, "postcode", d.Postcode ?? "");
            WriteTag(writer, "country", d.Country ?? "");
        }
        private static void SerializeContactPersonType(XmlWriter writer, ContactPersonType d) => SerializeContactPerson(writer, d.Name, d.PhoneNumber, d.EmailAddress);
        private static void SerializeContactPersonType01(XmlWriter writer, ContactPersonType01 d) => SerializeContactPerson(writer, d.Name, d.PhoneNumber, d.EmailAddress);
        /// <summary>
        /// Name and phone are required, with null passed as ""; the e-mail address is optional.
        /// </summary>
        static void SerializeContactPerson(XmlWriter writer, string name, string phone, string email)
        {
            WriteTag(writer, "name", name ?? "");
            WriteTag(writer, "phoneNumber", phone ?? "");
            WriteNonEmptyTag(writer, "eMailAddress", email);
        }
        /// <summary>
        /// The exporter's identification number and name are both optional, and its address goes
        /// through SerializeNonEmptyComplexType.
        /// </summary>
        private static void SerializeExporterType05(XmlWriter writer, ExporterType05 d)
        {
            WriteNonEmptyTag(writer, "identificationNumber", d.IdentificationNumber);
            WriteNonEmptyTag(writer, "name", d.Name);
            SerializeNonEmptyComplexType(writer, d.Address, "Address", SerializeAddressType05);
        }
        /// <summary>
        /// Unlike the exporter, the declarant always writes its identification number, and it adds
        /// a contact person after the address.
        /// </summary>
        private static void SerializeDeclarantType09(XmlWriter writer, DeclarantType09 d)
        {
            WriteTag(writer, "identificationNumber", d.IdentificationNumber ?? "");
            WriteNonEmptyTag(writer, "name", d.Name);
            SerializeNonEmptyComplexType(writer, d.Address, "Address", SerializeAddressType05);
            SerializeNonEmptyComplexType(writer, d.ContactPerson, "ContactPerson", SerializeContactPersonType01);
        }
        /// <summary>
        /// Identification number and status are always written; the representative gets no name or
        /// address.
        /// </summary>
        private static void SerializeRepresentativeType04(XmlWriter writer, RepresentativeType04 d)
        {
            WriteTag(writer, "identificationNumber", d.IdentificationNumber ?? "");
            WriteTag(writer, "status", d.Status ?? "");
            SerializeNonEmptyComplexType(writer, d.ContactPerson, "ContactPerson", SerializeContactPersonType01);
        }
        /// <summary>
        /// seq comes from the caller; the role is written before the identification number.
        /// </summary>
        private static void SerializeAdditionalSupplyChainActorType(XmlWriter writer, AdditionalSupplyChainActorType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "role", item.Role);
            WriteTag(writer, "identificationNumber", item.IdentificationNumber);
        }
        private static void SerializePreviousDocumentType(XmlWriter writer, PreviousDocumentType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
        }
        /// <summary>
        /// The three packaging types share one layout, and the number of packages is optional like
        /// the other two fields.
        /// </summary>
        private static void SerializePackagingType01(XmlWriter writer, PackagingType01 item, int seq) => SerializePackaging(writer, seq, item.TypeOfPackages, item.NumberOfPackages, item.ShippingMarks);
        private static void SerializePackagingType04(XmlWriter writer, PackagingType04 item, int seq) => SerializePackaging(writer, seq, item.TypeOfPackages, item.NumberOfPackages, item.ShippingMarks);
        private static void SerializePackagingType05(XmlWriter writer, PackagingType05 item, int seq) => SerializePackaging(writer, seq, item.TypeOfPackages, item.NumberOfPackages, item.ShippingMarks);
        static void SerializePackaging(XmlWriter writer, int seq, string typeOfPackages, int numberOfPackages, string shippingMarks)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteNonEmptyTag(writer, "typeOfPackages", typeOfPackages);
            WriteNonEmptyTag(writer, "numberOfPackages", numberOfPackages);
            WriteNonEmptyTag(writer, "shippingMarks", shippingMarks);
        }
        /// <summary>
        /// Numbered by the caller's seq, unlike SealType01, which writes its own stored number.
        /// </summary>
        private static void SerializeSealType04(XmlWriter writer, SealType04 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "identifier", item.Identifier);
        }
        /// <summary>
        /// Written with its stored SequenceNumber, which suits
        /// SerializeSequenceIndexSequenceNumber. For a seal whose discrepancy is Missing, the
        /// identifier is left out and only the number remains.
        /// </summary>
        private static void SerializeSealType01(XmlWriter writer, SealType01 item)
        {
            WriteTag(writer, "sequenceNumber", item.SequenceNumber);
            if (item.DiscrepancyType != DiscrepancyType.Missing)
                WriteNonEmptyTag(writer, "identifier", item.Identifier);
        }
        /// <summary>
        /// The evidence type comes first, then its transport documents as a numbered
        /// TransportDocument sequence.
        /// </summary>
        private static void SerializeAlternativeEvidenceType03(XmlWriter writer, AlternativeEvidenceType03 item, int seq)
        {
            WriteTag(writer, "type", item.Type);
            SerializeSequence(writer, item.TransportDocument, "TransportDocument", SerializeTransportDocumentType);
        }

        /// <summary>Goods item of the export declaration (CC515C, CC513C).</summary>
        private static void SerializeGoodsShipmentItemType15(XmlWriter writer, AESEXPGoodsShipmentItem item, int seq)
        {
            // Children follow a fixed order: item number, statistical value, UCR, Procedure,
            // Consignee, supply chain actors, Commodity, the repeated lists, then transport
            // charges.
            WriteTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
            // A zero statistical value is left out; otherwise it is written with exactly two
            // decimals.
            if (item.StatisticalValue != 0) WriteTag(writer, "statisticalValue", Dec(item.StatisticalValue, "0.00"));
            WriteNonEmptyTag(writer, "referenceNumberUCR", item.ReferenceNumberUCR);
            // Procedure is opened and closed within this method. The requested and previous
            // procedures are always written, as "" when no code is set.
            writer.WriteStartElement("Procedure");
            WriteTag(writer, "requestedProcedure", item.RequestedProcedure?.Code ?? "");
            WriteTag(writer, "previousProcedure", item.PreviousProcedure?.Code ?? "");
            // Empty codes are dropped before numbering, so the numbers stay consecutive: codes A,
            // empty, B are written as 1 A and 2 B. n is the number the sequence writer hands in.
            SerializeSequence(writer, item.AdditionalProcedure.Select(x => x.Procedure?.Code ?? "").Where(x => x != "").ToArray(), "AdditionalProcedure",
                (XmlWriter w, string code, int n) => { WriteTag(w, "sequenceNumber", n.ToString()); WriteTag(w, "additionalProcedure", code); });
            writer.WriteEndElement();
            // A null consignee is turned into a parameterless ConsigneeType03 before it is handed
            // to SerializeNonEmptyComplexType.
            SerializeNonEmptyComplexType(writer, ConvertToConsigneeType03(item.Consignee), "Consignee", SerializeConsigneeType03);
            SerializeSequence(writer, item.AdditionalSupplyChainActor.Select(x => ConvertToAdditionalSupplyChainActorType(x.Actor, x.Role)).ToArray(), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            writer.WriteStartElement("Commodity");
            WriteTag(writer, "descriptionOfGoods", item.DescriptionOfGoods ?? "");
            WriteNonEmptyTag(writer, "cusCode", item.CUSCode);
            // A code of at least eight characters is split into its first six and the next two, so
            // "12345678" gives "123456" and "78". A shorter or missing code gives no CommodityCode
            // element, and characters after the eighth are not sent.
            string code = item.CommodityCode?.goodsNomenclatureCode ?? "";
            if (code.Length >= 8)
                SerializeComplexType(writer, new CommodityCodeType02(code.Substring(0, 6), code.Substring(6, 2)), "CommodityCode", SerializeCommodityCodeType02);
            // GoodsMeasure is nested inside Commodity; the two WriteEndElement calls below close
            // GoodsMeasure and then Commodity, so their order matters.
            writer.WriteStartElement("GoodsMeasure");
            // Gross mass is always written, with up to six decimals; net mass and supplementary
            // units are written only when above zero.
            WriteTag(writer, "grossMass", Dec((decimal)item.GrossMass, "0.######"));
            if (item.NetMass > 0) WriteTag(writer, "netMass", Dec((decimal)item.NetMass, "0.######"));
            if (item.SupplementaryUnits > 0) WriteTag(writer, "supplementaryUnits", Dec((decimal)item.SupplementaryUnits, "0.######"));
            writer.WriteEndElement();
            writer.WriteEndElement();
            // Each list is converted to its message type, with "" for missing codes or texts. The
            // numbering comes from the sequence writer, not from any stored sequence number.
            SerializeSequence(writer, item.Packaging.Select(x => new PackagingType04(x.TypeOfPackages?.Code ?? "", x.NumberOfPackages, x.ShippingMarks)).ToArray(), "Packaging", SerializePackagingType04);
            SerializeSequence(writer, item.PreviousDocument.Select(x => new PreviousDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "PreviousDocument", SerializePreviousDocumentType);
            SerializeSequence(writer, item.SupportingDocument.Select(x => new SupportingDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "", x.IssuingAuthorityName ?? "", x.DateOfValidity, x.DocumentLineItemNumber)).ToArray(), "SupportingDocument", SerializeSupportingDocumentType);
            SerializeSequence(writer, item.AdditionalReference.Select(x => new AdditionalReferenceType(x.Code?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "AdditionalReference", SerializeAdditionalReferenceType);
            // The second AdditionalInformationType argument is always "" here.
            SerializeSequence(writer, item.AdditionalInformation.Select(x => new AdditionalInformationType(x.Code?.Code ?? "", "", x.Text ?? "")).ToArray(), "AdditionalInformation", SerializeAdditionalInformationType);
            // The method of payment code, or "" when none is set, is wrapped in
            // TransportChargesType.
            SerializeNonEmptyComplexType(writer, new TransportChargesType(item.MethodOfPayment?.Code ?? ""), "TransportCharges", SerializeTransportChargesType);
        }

        #endregion

        #region Sequences

        /// <summary>Items written in the order of their stored Seq.</summary>
        private static void SerializeSequenceIndexSeq<T>(XmlWriter writer, T[] items, string tagName, Action<XmlWriter, T> f1) where T : IStructSeq
        {
            // OrderBy is stable, so items with equal Seq keep their array order, and an empty
            // array writes nothing. f1 writes only the item's content inside the tagName element.
            foreach (var item in items.OrderBy(x => x.Seq))
            {
                writer.WriteStartElement(tagName);
                f1(writer, item);
                writer.WriteEndElement();
            }
        }

        /// <summary>Items written in the order of their own sequence numbers.</summary>
        private static void SerializeSequenceIndexSequenceNumber<T>(XmlWriter writer, T[] items, string tagName, Action<XmlWriter, T> f1) where T : IStructSequenceNumber
        {
            // f1 receives no position, so the number written is the item's own, as in
            // SerializeSealType01.
            foreach (var item in items.OrderBy(x => x.SequenceNumber))
            {
                writer.WriteStartElement(tagName);
                f1(writer, item);
                writer.WriteEndElement();
            }
        }

        /// <summary>As SerializeSequenceIndexSequenceNumber, for the parts that have a discrepancy only.</summary>
        private static void SerializeSequenceIndexSequenceNumberWithDiscrepancies<T>(XmlWriter writer, T[] items, string tagName, Action<XmlWriter, T> f1) where T : IStructSequenceNumber, IDiscrepancyType
        {
            // Items with no discrepancy are dropped before ordering, so the written numbers can
            // have gaps. For seals 1, 2 and 3 where only 2 has a discrepancy, one element is
            // written, numbered 2 when f1 writes the stored number.
            SerializeSequenceIndexSequenceNumber(writer, items.Where(x => x.DiscrepancyType != DiscrepancyType.None).ToArray(), tagName, f1);
        }

        #endregion
    }
}
