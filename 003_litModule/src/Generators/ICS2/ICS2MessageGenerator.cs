/*
 * Builds ICS2 messages as UTF-8 XML streams. IE3F50 and IE3A50 are written as bare documents with
 * an XML declaration, while IE3Q04 and IE3G301 are wrapped in the G2B header and footer. Each
 * public method first checks its type text with Parse, then passes a lambda to Write, which owns
 * the MemoryStream and writer and rewinds the stream. Party records become ConsigneeType through
 * ConvertToConsigneeType and Id, and small helpers turn XPO collections into typed arrays.
 * SerializeMasterConsignment walks the consignment, house consignments and goods items, and
 * element order follows the order of the calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.BusinessObjects.ICS2.PRE;

namespace lit.Module.Generators.ICS2
{
    /// <summary>
    /// Message generator for ICS2: the entry summary declaration (IE3F50) and its amendment
    /// (IE3A50) as files for the shared trader interface, the invalidation request (IE3Q04) and
    /// the national presentation notification (IE3G301) inside the G2B envelope.
    /// </summary>
    public class ICS2MessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// These envelope values are shared by IE3Q04 and IE3G301, the two messages written inside
        /// the G2B envelope.
        /// </summary>
        const string b2gns = @"http://www.carina.hr/b2g/v1.0.0#", dsns = @"http://www.w3.org/2000/09/xmldsig#", comment = "CYRILIO d.o.o. - lit ";
        /// <summary>
        /// ns is the root namespace for IE3F50, IE3A50 and IE3Q04; nsPre is used only for the
        /// IE3G301 root.
        /// </summary>
        const string ns = "urn:wco:datamodel:eu:ics2:3", nsPre = "http://hr.apisit/ICS2/Presentation/V2";

        /// <summary>
        /// Returns the parsed type only when it is one of the allowed values. Otherwise it throws
        /// ArgumentOutOfRangeException with the text as the parameter name. For example, passing
        /// IE3Q04 to SerializeToIE3F50_A50 throws before anything is written.
        /// </summary>
        static ICS2MessageType Parse(string msgtypetxt, params ICS2MessageType[] allowed)
        {
            ICS2MessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype) && allowed.Contains(msgtype))
                return msgtype;
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// The using block disposes the writer, which flushes buffered XML into the stream before
        /// Position is reset. Rewinding earlier would lose the unflushed tail, and not rewinding
        /// would leave readers at the end.
        /// </summary>
        static MemoryStream Write(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                body(writer);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Writes the five header tags in a fixed order: the timestamp goes to the second, and the
        /// message type comes from the enum name.
        /// </summary>
        static void SerializeMessageHeader(XmlWriter writer, MessageHeaderType x, ICS2MessageType msgtype)
        {
            WriteNonEmptyTag(writer, "messageSender", x.MessageSender);
            WriteNonEmptyTag(writer, "messageRecipient", x.MessageRecipient);
            WriteTag(writer, "preparationDateAndTime", x.MessageTimestamp, "yyyy-MM-ddTHH:mm:ss");
            WriteTag(writer, "messageIdentification", x.MessageId);
            WriteTag(writer, "messageType", msgtype.ToString());
        }

        /// <summary>
        /// IE3F50 (a new declaration with its LRN) or IE3A50 (an amendment of the declaration with
        /// its MRN); no envelope, as these are written to a file.
        /// </summary>
        public static MemoryStream SerializeToIE3F50_A50(string msgtypetxt, ICS2IE3F50_A50Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var msgtype = Parse(msgtypetxt, ICS2MessageType.IE3F50, ICS2MessageType.IE3A50);
            var data = msgdata.declaration;
            var master = data.ConsignmentMasterLevel;
            return Write(writer =>
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("ie", msgtype.ToString(), ns);
                // The message identification is the current time to hundredths of a second,
                // sixteen digits, and the recipient is "HR".
                SerializeMessageHeader(writer, new MessageHeaderType(DateTime.Now.ToString("yyyyMMddHHmmssff"), DateTime.Now, msgdata.MessageSender, "HR"), msgtype);
                // IE3F50 is identified by its LRN, while IE3A50 carries the MRN followed by the
                // amendment type from the message data.
                if (msgtype == ICS2MessageType.IE3F50)
                    WriteNonEmptyTag(writer, "LRN", data.LRN);
                else
                {
                    WriteNonEmptyTag(writer, "MRN", data.MRN);
                    WriteTag(writer, "amendmentType", msgdata.AmendmentType);
                }
                // The issue date is always written as a date without time.
                WriteTag(writer, "documentIssueDate", data.IssueDate, "yyyy-MM-dd");
                WriteNonEmptyTag(writer, "specificCircumstanceIndicator", data.SpecificCircumstanceIndicator?.Code);
                // The flag is always written, as "1" or "0".
                WriteTag(writer, "reEntryIndicator", data.ReEntryIndicator ? "1" : "0");
                // Routing countries are sorted by Seq before conversion, and all departure and
                // arrival times pass through as given.
                SerializeNonEmptyComplexType(writer, new ActiveBorderTransportMeansType06(data.ActiveBorderTransportMeansIdentity, data.ActiveBorderTransportMeansTypeOfIdentification?.Code,
                    data.ActiveBorderTransportMeansTypeOfMeansOfTransport?.Code, data.ActiveBorderTransportMeansNationality?.a2Code, data.ActiveBorderTransportMeansModeOfTransport?.Code,
                    data.ActualDateAndTimeOfDeparture, data.EstimatedDateAndTimeOfDeparture, data.EstimatedDateAndTimeOfArrival,
                    data.CountriesOfRoutingOfMeansOfTransport.OrderBy(x => x.Seq).Select(x => new CountriesOfRoutingOfMeansOfTransportType(x.Seq, x.Country?.a2Code)).ToArray()),
                    "ActiveBorderTransportMeans", SerializeActiveBorderTransportMeansType06);
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfFirstEntry?.ReferenceNumber), "CustomsOfficeOfFirstEntry", (w, x) => WriteTag(w, "referenceNumber", x.ReferenceNumber));
                // Declarant uses SerializeComplexType, so it is written even for a null party,
                // which converts to an all-null ConsigneeType.
                SerializeComplexType(writer, ConvertToConsigneeType(data.Declarant), "Declarant", SerializeConsigneeType);
                // A null representative produces a RepresentativeType with null name,
                // identification and status.
                SerializeNonEmptyComplexType(writer, new RepresentativeType(data.Representative?.Name, Id(data.Representative), data.RepresentativeStatus?.Code), "Representative", (w, x) =>
                {
                    WriteNonEmptyTag(w, "name", x.Name);
                    WriteNonEmptyTag(w, "identificationNumber", x.IdentificationNumber);
                    WriteNonEmptyTag(w, "status", x.Status);
                });
                // The consignment element is left out entirely when the declaration has no master
                // consignment.
                if (master != null)
                    SerializeComplexType(writer, master, "ConsignmentMasterLevel", SerializeMasterConsignment);
                writer.WriteEndElement();
                // The root is closed before the document is ended.
                writer.WriteEndDocument();
            });
        }

        /// <summary>
        /// IE3Q04: the invalidation request of a declaration by its MRN.
        /// </summary>
        public static MemoryStream SerializeToIE3Q04(string msgtypetxt, IE3Q04Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var msgtype = Parse(msgtypetxt, ICS2MessageType.IE3Q04);
            var data = msgdata.declaration;
            return Write(writer =>
            {
                // The envelope document identifier is the MRN, or the Oid only when the MRN is
                // null; an empty MRN stays empty.
                SerializeG2BMessageHeader(b2gns, dsns, "b2g", comment, msgdata.MessageSender, DelegatorId, TraderMsgId, "NICA.HR", msgtype + "-MSG.ICS2", "application/xml", data.MRN ?? data.Oid.ToString(), writer);
                writer.WriteStartElement("ie", msgtype.ToString(), ns);
                // Here the message identification is TraderMsgId itself, not a timestamp.
                SerializeMessageHeader(writer, new MessageHeaderType(TraderMsgId, DateTime.Now, msgdata.MessageSender, "HR"), msgtype);
                // The MRN tag is always written and becomes empty when the MRN is null.
                WriteTag(writer, "MRN", data.MRN ?? "");
                // The issue date comes from the message data, not from the declaration.
                WriteTag(writer, "documentIssueDate", msgdata.DocumentIssueDate, "yyyy-MM-dd");
                SerializeComplexType(writer, ConvertToConsigneeType(data.Declarant), "Declarant", SerializeConsigneeType);
                writer.WriteEndElement();
                SerializeG2BMessageFooter(writer);
            });
        }

        /// <summary>
        /// IE3G301: the presentation of the goods named by their previous documents.
        /// </summary>
        public static MemoryStream SerializeToIE3G301(string msgtypetxt, ICS2IE3G301Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var msgtype = Parse(msgtypetxt, ICS2MessageType.IE3G301);
            var data = msgdata.declaration;
            var master = data.ConsignmentMasterLevel;
            return Write(writer =>
            {
                // This envelope gets an empty delegator, and its recipient differs from the IE3Q04
                // one. The document identifier is the LRN, or the Oid when the LRN is null or
                // empty.
                SerializeG2BMessageHeader(b2gns, dsns, "b2g", comment, msgdata.MessageSender, "", TraderMsgId, "NES.HR", msgtype + "-MSG.ICS2", "application/xml",
                    String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, writer);
                // The presentation message uses its own namespace, and its header names the same
                // recipient as the envelope.
                writer.WriteStartElement("ie", msgtype.ToString(), nsPre);
                SerializeMessageHeader(writer, new MessageHeaderType(TraderMsgId, DateTime.Now, msgdata.MessageSender, "NES.HR"), msgtype);
                WriteNonEmptyTag(writer, "LRN", data.LRN);
                // Both dates are optional; the presentation time is written to the second.
                WriteNonEmptyTag(writer, "declarationDate", data.DeclarationDate, "yyyy-MM-dd");
                WriteNonEmptyTag(writer, "dateAndTimeOfPresentation", data.DateAndTimeOfPresentation, "yyyy-MM-ddTHH:mm:ss");
                WriteNonEmptyTag(writer, "typeOfPresentation", data.TypeOfpresentation?.Code);
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(data.CustomsOfficeOfPresentation?.ReferenceNumber), "CustomsOfficeOfPresentation", (w, x) => WriteTag(w, "referenceNumber", x.ReferenceNumber));
                SerializeComplexType(writer, ConvertToConsigneeType(data.Declarant), "Declarant", SerializeConsigneeType);
                // The representative here carries identification and status but no name.
                SerializeNonEmptyComplexType(writer, new RepresentativeType(data.Representative?.Name, Id(data.Representative), data.RepresentativeStatus?.Code), "Representative", (w, x) =>
                {
                    WriteNonEmptyTag(w, "identificationNumber", x.IdentificationNumber);
                    WriteNonEmptyTag(w, "status", x.Status);
                });
                // The person presenting the goods is identified by EORI, or by VATID when the EORI
                // is blank.
                SerializeNonEmptyComplexType(writer, new PersonPresentingTheGoodsType(Id(data.PersonPresentingTheGoods)), "PersonPresentingTheGoods", (w, x) => WriteTag(w, "identificationNumber", x.IdentificationNumber));
                if (master != null)
                    SerializeComplexType(writer, master, "ConsignmentMasterLevel", (w, m) =>
                    {
                        // Each previous document is converted with its goods item identifiers,
                        // each written as its own tag, and its containers.
                        SerializeSequence(w, m.PreviousDocument.Select(p => new PreviousDocumentType(p.Type?.Code, p.Reference, p.GoodsItemIdentifier.Select(g => g.Identifier).ToArray(),
                            p.TransportEquipment.Select(t => new TransportEquipmentType(t.ContainerIdentificationNumber)).ToArray())).ToArray(), "PreviousDocument", (w2, p) =>
                            {
                                WriteNonEmptyTag(w2, "type", p.Type);
                                WriteNonEmptyTag(w2, "referenceNumber", p.Reference);
                                foreach (var g in p.goodsItemIdentifier)
                                    WriteTag(w2, "goodsItemIdentifier", g);
                                SerializeSequence(w2, p.TransportEquipment, "TransportEquipment", (w3, t) => WriteTag(w3, "containerIdentificationNumber", t.ContainerIdentificationNumber));
                            });
                        SerializeSequence(w, m.Receptacle.Select(r => new ReceptacleType(r.Identifier)).ToArray(), "Receptacle", (w2, r) => WriteTag(w2, "receptacleIdentificationNumber", r.ReceptacleIdentificationNumber));
                        // House consignments without a transport document reference are skipped.
                        // Each remaining one contributes only its TransportDocumentHouseLevel.
                        SerializeSequence(w, m.HouseConsignment.Where(h => !String.IsNullOrWhiteSpace(h.TransportDocumentReferenceNumber)).ToArray(), "ConsignmentHouseLevel", (w2, h) =>
                            SerializeComplexType(w2, new TransportDocumentHouseLevelType(h.TransportDocumentType?.Code, h.TransportDocumentReferenceNumber), "TransportDocumentHouseLevel", SerializeTransportDocument));
                        SerializeNonEmptyComplexType(w, new TransportDocumentMasterLevelType(m.TransportDocumentType?.Code, m.TransportDocumentReferenceNumber), "TransportDocumentMasterLevel", SerializeTransportDocument);
                        SerializeSequence(w, m.TransportEquipment.Select(t => new TransportEquipmentType(t.ContainerIdentificationNumber)).ToArray(), "TransportEquipment",
                            (w2, t) => WriteTag(w2, "containerIdentificationNumber", t.ContainerIdentificationNumber));
                        // LocationOfGoods is always opened, even when all of its fields are empty.
                        w.WriteStartElement("LocationOfGoods");
                        WriteNonEmptyTag(w, "typeOfLocation", m.LocationOfGoodsType?.Code);
                        WriteNonEmptyTag(w, "qualifierOfIdentification", m.LocationOfGoodsQualifierOfIdentification?.Code);
                        WriteNonEmptyTag(w, "authorisationNumber", m.LocationOfGoodsAuthorisationNumber);
                        WriteNonEmptyTag(w, "additionalIdentifier", m.LocationOfGoodsAdditionalIdentifier);
                        SerializeNonEmptyComplexType(w, new CustomsOfficeType(m.LocationOfGoodsCustomsOffice?.ReferenceNumber), "CustomsOffice", (w2, x) => WriteTag(w2, "referenceNumber", x.ReferenceNumber));
                        w.WriteEndElement();
                    });
                writer.WriteEndElement();
                SerializeG2BMessageFooter(writer);
            });
        }

        /// <summary>
        /// Prefers the EORI and falls back to VATID when the EORI is blank; a null party gives
        /// null.
        /// </summary>
        static string Id(Party party) => party == null ? null : String.IsNullOrWhiteSpace(party.EORI) ? party.VATID : party.EORI;

        /// <summary>
        /// A null party yields an all-null ConsigneeType with an empty address and no
        /// communications, so callers always get an object. TypeOfPerson is always null from this
        /// conversion. Unlike ICS, street and building number stay separate fields.
        /// </summary>
        static ConsigneeType ConvertToConsigneeType(Party party) => party == null ? new ConsigneeType(null, null, null, new AddressType(), new CommunicationType[0]) :
            new ConsigneeType(Id(party), party.Name, null, new AddressType(party.StreetName, party.BuildingNumber, party.PostalZone, party.CityName, party.Country?.a2Code), new CommunicationType[0]);

        /// <summary>
        /// Tags follow a fixed order: name, identification number, type of person, then the
        /// optional Address group.
        /// </summary>
        static void SerializeConsigneeType(XmlWriter writer, ConsigneeType x)
        {
            WriteNonEmptyTag(writer, "name", x.Name);
            WriteNonEmptyTag(writer, "identificationNumber", x.IdentificationNumber);
            WriteNonEmptyTag(writer, "typeOfPerson", x.TypeOfPerson);
            SerializeNonEmptyComplexType(writer, x.Address, "Address", (w, a) =>
            {
                WriteNonEmptyTag(w, "street", a.Street);
                WriteNonEmptyTag(w, "number", a.Number);
                WriteNonEmptyTag(w, "postcode", a.Postcode);
                WriteNonEmptyTag(w, "city", a.City);
                WriteNonEmptyTag(w, "country", a.Country);
            });
        }

        /// <summary>
        /// The master-level document is copied into the house-level type, so both levels write
        /// documentNumber before type through one method.
        /// </summary>
        static void SerializeTransportDocument(XmlWriter writer, TransportDocumentMasterLevelType x) => SerializeTransportDocument(writer, new TransportDocumentHouseLevelType(x.Type, x.DocumentNumber));

        static void SerializeTransportDocument(XmlWriter writer, TransportDocumentHouseLevelType x)
        {
            WriteNonEmptyTag(writer, "documentNumber", x.DocumentNumber);
            WriteNonEmptyTag(writer, "type", x.Type);
        }

        /// <summary>
        /// The shared passive-means fields come first, followed by mode of transport, the three
        /// times and the routing countries.
        /// </summary>
        static void SerializeActiveBorderTransportMeansType06(XmlWriter writer, ActiveBorderTransportMeansType06 x)
        {
            SerializePassiveBorderTransportMeansType(writer, new PassiveBorderTransportMeansType(x.IdentificationNumber, x.TypeOfIdentification, x.TypeOfMeansOfTransport, x.Nationality));
            WriteNonEmptyTag(writer, "modeOfTransport", x.ModeOfTransport);
            WriteNonEmptyTag(writer, "actualDateAndTimeOfDeparture", x.actualDateAndTimeOfDeparture, "yyyy-MM-ddTHH:mm:ss");
            WriteNonEmptyTag(writer, "estimatedDateAndTimeOfDeparture", x.estimatedDateAndTimeOfDeparture, "yyyy-MM-ddTHH:mm:ss");
            WriteNonEmptyTag(writer, "estimatedDateAndTimeOfArrival", x.estimatedDateAndTimeOfArrival, "yyyy-MM-ddTHH:mm:ss");
            SerializeSequence(writer, x.countriesOfRoutingOfMeansOfTransport, "CountriesOfRoutingOfMeansOfTransport", (w, c) =>
            {
                WriteTag(w, "sequenceNumber", c.SequenceNumber);
                WriteNonEmptyTag(w, "country", c.Country);
            });
        }

        /// <summary>
        /// The consignment, its house consignments and their goods items in the order of
        /// ConsignmentMasterLevelType25, ConsignmentHouseLevelType17 and GoodsItemType15.
        /// </summary>
        static void SerializeMasterConsignment(XmlWriter writer, ICS2ENSMasterConsignment m)
        {
            // Each place is built with an address that holds only a country code.
            SerializeNonEmptyComplexType(writer, new PlaceOfAcceptanceType(m.PlaceOfAcceptanceLocation, m.PlaceOfAcceptanceUNLOCODE, new AddressType02(m.PlaceOfAcceptanceAddressCountry?.a2Code)), "PlaceOfAcceptance", (w, x) => SerializePlace(w, x.Location, x.UNLOCODE, x.Address));
            // Supporting documents, actors, carrier, consignee, consignor and transport charges
            // are written before the house consignments.
            SerializeSequence(writer, m.SupportingDocument.Select(d => new SupportingDocumentsType(d.Type?.Code, d.ReferenceNumber)).ToArray(), "SupportingDocuments", SerializeSupportingDocumentsType);
            SerializeSequence(writer, Actors(m.AdditionalSupplyChainActor), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            SerializeNonEmptyComplexType(writer, ConvertToConsigneeType(m.Carrier), "Carrier", SerializeConsigneeType);
            SerializeNonEmptyComplexType(writer, ConvertToConsigneeType(m.Consignee), "Consignee", SerializeConsigneeType);
            SerializeNonEmptyComplexType(writer, ConvertToConsigneeType(m.Consignor), "Consignor", SerializeConsigneeType);
            SerializeNonEmptyComplexType(writer, new TransportChargesType(m.MethodOfPayment?.Code), "TransportCharges", SerializeTransportChargesType);
            SerializeNonEmptyComplexType(writer, new PlaceOfDeliveryType(m.PlaceOfDeliveryLocation, m.PlaceOfDeliveryUNLOCODE, new AddressType02(m.PlaceOfDeliveryAddressCountry?.a2Code)), "PlaceOfDelivery", (w, x) => SerializePlace(w, x.Location, x.UNLOCODE, x.Address));
            // House consignments are sorted by HouseConsignmentNumber. The container indicator
            // becomes "1" or "0", and the total gross mass is always written.
            SerializeSequence(writer, m.ConsignmentHouseLevel.OrderBy(h => h.HouseConsignmentNumber).ToArray(), "ConsignmentHouseLevel", (w, h) =>
            {
                WriteTag(w, "containerIndicator", h.ContainerIndicator ? "1" : "0");
                WriteTag(w, "totalGrossMass", h.TotalGrossMass);
                SerializeNonEmptyComplexType(w, new PlaceOfAcceptanceType02(h.PlaceOfAcceptanceLocation, h.PlaceOfAcceptanceUNLOCODE, new AddressType02(h.PlaceOfAcceptanceAddressCountry?.a2Code)), "PlaceOfAcceptance", (w2, x) => SerializePlace(w2, x.Location, x.UNLOCODE, x.Address));
                SerializeSequence(w, h.SupportingDocument.Select(d => new SupportingDocumentsType(d.Type?.Code, d.ReferenceNumber)).ToArray(), "SupportingDocuments", SerializeSupportingDocumentsType);
                SerializeSequence(w, Information(h.AdditionalInformation), "AdditionalInformation", SerializeAdditionalInformationType);
                SerializeSequence(w, Actors(h.AdditionalSupplyChainActor), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
                // Goods items are sorted by GoodsItemNumber within each house consignment, and the
                // number is always written.
                SerializeSequence(w, h.GoodsItem.OrderBy(g => g.GoodsItemNumber).ToArray(), "GoodsItem", (w2, g) =>
                {
                    WriteTag(w2, "goodsItemNumber", g.GoodsItemNumber);
                    SerializeSequence(w2, g.SupportingDocument.Select(d => new SupportingDocumentsType(d.Type?.Code, d.ReferenceNumber)).ToArray(), "SupportingDocuments", SerializeSupportingDocumentsType);
                    SerializeSequence(w2, Information(g.AdditionalInformation), "AdditionalInformation", SerializeAdditionalInformationType);
                    SerializeSequence(w2, Actors(g.AdditionalSupplyChainActor), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
                    // The code is cut only as far as its length allows. "12345678" gives
                    // subheading "123456" and combined nomenclature "78". "1234" gives "1234" and
                    // no combined code, and a missing code gives "" and none.
                    var code = g.CommodityCode?.goodsNomenclatureCode ?? "";
                    SerializeComplexType(w2, new CommodityType(g.DescriptionOfGoods, g.CUSCode, new CommodityCodeType(code.Length >= 6 ? code.Substring(0, 6) : code, code.Length >= 8 ? code.Substring(6, 2) : null),
                        g.DangerousGoods.Select(d => new DangerousGoodsType(d.UNNumber?.Code)).ToArray()), "Commodity", (w3, c) =>
                    {
                        WriteNonEmptyTag(w3, "descriptionOfGoods", c.DescriptionOfGoods);
                        WriteNonEmptyTag(w3, "cusCode", c.CUSCode);
                        SerializeNonEmptyComplexType(w3, c.CommodityCode, "CommodityCode", (w4, cc) =>
                        {
                            WriteNonEmptyTag(w4, "harmonizedSystemSubHeadingCode", cc.HarmonizedSystemSubHeadingCode);
                            WriteNonEmptyTag(w4, "combinedNomenclatureCode", cc.CombinedNomenclatureCode);
                        });
                        SerializeSequence(w3, c.DangerousGoods, "DangerousGoods", (w4, d) => WriteNonEmptyTag(w4, "UNNumber", d.UNNumber));
                    });
                    // The gross mass is always written, wrapped in Weight.
                    SerializeComplexType(w2, new WeightType(g.GrossMass), "Weight", (w3, x) => WriteTag(w3, "grossMass", x.GrossMass));
                    // Packaging tags are written as shipping marks, count, then type.
                    SerializeSequence(w2, g.Packaging.Select(p => new PackagingType02(p.TypeOfPackages?.Code, p.ShippingMarks, p.NumberOfPackages)).ToArray(), "Packaging", (w3, p) =>
                    {
                        WriteNonEmptyTag(w3, "shippingMarks", p.ShippingMarks);
                        WriteNonEmptyTag(w3, "numberOfPackages", p.NumberOfPackages);
                        WriteNonEmptyTag(w3, "typeOfPackages", p.TypeOfPackages);
                    });
                    // Passive transport means are sorted by Seq; equipment keeps collection order.
                    SerializeSequence(w2, PassiveBorderTransportMeans(g.PassiveBorderTransportMeans), "PassiveBorderTransportMeans", SerializePassiveBorderTransportMeansType);
                    SerializeSequence(w2, Equipment(g.TransportEquipment), "TransportEquipment", SerializeTransportEquipmentType05);
                });
                SerializeNonEmptyComplexType(w, new TransportChargesType(h.MethodOfPayment?.Code), "TransportCharges", SerializeTransportChargesType);
                SerializeNonEmptyComplexType(w, new PlaceOfDeliveryType02(h.PlaceOfDeliveryLocation, h.PlaceOfDeliveryUNLOCODE, new AddressType02(h.PlaceOfDeliveryAddressCountry?.a2Code)), "PlaceOfDelivery", (w2, x) => SerializePlace(w2, x.Location, x.UNLOCODE, x.Address));
                // Buyer and seller are converted once. The GoodsShipmentType built from their
                // fields is what SerializeNonEmptyComplexType receives, while its lambda writes
                // the two ConsigneeType values directly.
                var buyer = ConvertToConsigneeType(h.Buyer);
                var seller = ConvertToConsigneeType(h.Seller);
                SerializeNonEmptyComplexType(w, new GoodsShipmentType(new BuyerType(buyer.IdentificationNumber, buyer.Name, buyer.TypeOfPerson, buyer.Address, buyer.Communication),
                    new SellerType(seller.IdentificationNumber, seller.Name, seller.TypeOfPerson, seller.Address, seller.Communication)), "GoodsShipment", (w2, x) =>
                    {
                        SerializeNonEmptyComplexType(w2, buyer, "Buyer", SerializeConsigneeType);
                        SerializeNonEmptyComplexType(w2, seller, "Seller", SerializeConsigneeType);
                    });
                // Routing countries of the consignment are sorted by Seq and reuse the routing
                // type of the transport means.
                SerializeSequence(w, h.CountriesOfRoutingOfConsignment.OrderBy(c => c.Seq).Select(c => new CountriesOfRoutingOfMeansOfTransportType(c.Seq, c.Country?.a2Code)).ToArray(),
                    "CountriesOfRoutingOfConsignment", (w2, c) =>
                    {
                        WriteTag(w2, "sequenceNumber", c.SequenceNumber);
                        WriteNonEmptyTag(w2, "country", c.Country);
                    });
                SerializeSequence(w, PassiveBorderTransportMeans(h.PassiveBorderTransportMeans), "PassiveBorderTransportMeans", SerializePassiveBorderTransportMeansType);
                SerializeNonEmptyComplexType(w, new TransportDocumentHouseLevelType(h.TransportDocumentType?.Code, h.TransportDocumentNumber), "TransportDocumentHouseLevel", SerializeTransportDocument);
                SerializeSequence(w, Equipment(h.TransportEquipment), "TransportEquipment", SerializeTransportEquipmentType05);
                // UCR is the last element of each house consignment.
                WriteNonEmptyTag(w, "referenceNumberUCR", h.ReferenceNumberUCR);
            });
            // After the house consignments come place of loading, the master transport document,
            // UCR and place of unloading.
            SerializeNonEmptyComplexType(writer, new PlaceOfLoadingType(m.PlaceOfLoadingLocation, m.PlaceOfLoadingUNLOCODE, new AddressType02(m.PlaceOfLoadingAddressCountry?.a2Code)), "PlaceOfLoading", (w, x) => SerializePlace(w, x.Location, x.UNLOCODE, x.Address));
            SerializeNonEmptyComplexType(writer, new TransportDocumentMasterLevelType(m.TransportDocumentType?.Code, m.TransportDocumentNumber), "TransportDocumentMasterLevel", SerializeTransportDocument);
            WriteNonEmptyTag(writer, "referenceNumberUCR", m.ReferenceNumberUCR);
            SerializeNonEmptyComplexType(writer, new PlaceOfUnloadingType(m.PlaceOfUnLoadingLocation, m.PlaceOfUnLoadingUNLOCODE, new AddressType02(m.PlaceOfUnLoadingAddressCountry?.a2Code)), "PlaceOfUnloading", (w, x) => SerializePlace(w, x.Location, x.UNLOCODE, x.Address));
        }

        /// <summary>
        /// Each actor becomes its role code plus an Id taken from EORI or VATID, in collection
        /// order.
        /// </summary>
        static AdditionalSupplyChainActorType[] Actors(XPCollection<ICS2ENSAdditionalSupplyChainActor> actors) => actors.Select(a => new AdditionalSupplyChainActorType(a.Role?.Code, Id(a.Actor))).ToArray();

        /// <summary>
        /// Entries are sorted by Seq, and the Code reference supplies the type of identification.
        /// </summary>
        static PassiveBorderTransportMeansType[] PassiveBorderTransportMeans(XPCollection<ICS2ENSPassiveBorderTransportMeans> means) =>
            means.OrderBy(p => p.Seq).Select(p => new PassiveBorderTransportMeansType(p.IdentificationNumber, p.Code?.Code, p.TypeOfMeansOfTransport?.Code, p.Nationality?.a2Code)).ToArray();

        static AdditionalInformationType[] Information(XPCollection<ICS2ENSAdditionalInformation> information) => information.Select(a => new AdditionalInformationType(a.Code?.Code, a.Text)).ToArray();

        /// <summary>
        /// Each equipment entry carries its seal identifiers as a SealType array.
        /// </summary>
        static TransportEquipmentType05[] Equipment(XPCollection<ICS2ENSTransportEquipment> equipment) =>
            equipment.Select(t => new TransportEquipmentType05(t.ContainerSizeAndType?.Code, t.ContainerPackedStatus?.Code, t.ContainerSupplierType?.Code, t.ContainerIdentificationNumber, t.NumberOfSeals, t.Seal.Select(x => new SealType(x.Identifier)).ToArray())).ToArray();

        /// <summary>
        /// Location and UNLOCODE are optional, and the Address group carries only the country.
        /// </summary>
        static void SerializePlace(XmlWriter writer, string location, string unlocode, AddressType02 address)
        {
            WriteNonEmptyTag(writer, "location", location);
            WriteNonEmptyTag(writer, "UNLocode", unlocode);
            SerializeNonEmptyComplexType(writer, address, "Address", (w, a) => WriteTag(w, "country", a.Country));
        }

        /// <summary>
        /// The payment method is always written once the TransportCharges element itself is
        /// written.
        /// </summary>
        static void SerializeTransportChargesType(XmlWriter writer, TransportChargesType x) => WriteTag(writer, "methodOfPayment", x.MethodOfPayment);

        static void SerializeAdditionalInformationType(XmlWriter writer, AdditionalInformationType x) { WriteNonEmptyTag(writer, "code", x.Code); WriteNonEmptyTag(writer, "text", x.Text); }

        static void SerializeAdditionalSupplyChainActorType(XmlWriter writer, AdditionalSupplyChainActorType x) { WriteNonEmptyTag(writer, "role", x.Role); WriteNonEmptyTag(writer, "identificationNumber", x.IdentificationNumber); }

        static void SerializePassiveBorderTransportMeansType(XmlWriter writer, PassiveBorderTransportMeansType x)
        {
            WriteNonEmptyTag(writer, "identificationNumber", x.IdentificationNumber);
            WriteNonEmptyTag(writer, "typeOfIdentification", x.TypeOfIdentification);
            WriteNonEmptyTag(writer, "typeOfMeansOfTransport", x.TypeOfMeansOfTransport);
            WriteNonEmptyTag(writer, "nationality", x.Nationality);
        }

        static void SerializeTransportEquipmentType05(XmlWriter writer, TransportEquipmentType05 x)
        {
            WriteNonEmptyTag(writer, "containerSizeAndType", x.ContainerSizeAndType);
            WriteNonEmptyTag(writer, "containerPackedStatus", x.ContainerPackedStatus);
            WriteNonEmptyTag(writer, "containerSupplierType", x.ContainerSupplierType);
            WriteNonEmptyTag(writer, "containerIdentificationNumber", x.ContainerIdentificationNumber);
            // The seal count is always written, and each seal's identifier follows.
            WriteTag(writer, "numberOfSeals", x.NumberOfSeals);
            SerializeSequence(writer, x.Seal, "Seal", (w, s) => WriteTag(w, "identifier", s.Identifier));
        }

        /// <summary>
        /// The reference number comes before the type.
        /// </summary>
        static void SerializeSupportingDocumentsType(XmlWriter writer, SupportingDocumentsType x)
        {
            WriteNonEmptyTag(writer, "referenceNumber", x.ReferenceNumber);
            WriteNonEmptyTag(writer, "type", x.Type);
        }
    }
}
