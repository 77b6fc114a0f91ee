/*
 * Builds outbound AES export XML messages of types CC513C, CC515C, CC514C, CC583C, CC507C and
 * CC547C, wraps each in a b2g envelope, and returns it as a MemoryStream rewound to the start.
 * Each message has a string overload that parses the type name into AESMessageType and passes it
 * to a typed overload. The typed overload first takes the declaration from the message data. It
 * then sets up the envelope values: namespaces, an envelope ID from the current user's company,
 * and a content identifier from the LRN, MRN or manifest number, falling back to the Oid. Next it
 * opens an indented UTF-8 XmlWriter over the stream and writes the envelope header, the message
 * root with its PhaseID, the message group, ExportOperation, the message-specific sections, and
 * finally the envelope footer. Sections are written through shared helpers such as
 * SerializeComplexType, SerializeNonEmptyComplexType and SerializeSequence, each given the writer,
 * a value, an element name and a per-type serializer delegate.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using System.Xml;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.AES;

namespace lit.Module.Generators.AES
{
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        /// <summary>
        /// Takes the message type as text, for example "CC515C". Enum.TryParse without an
        /// ignoreCase argument matches member names with their exact letter case.
        /// </summary>
        public static MemoryStream SerializeToCC515_513(string msgtypetxt, AESIE513_515Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC515_513(msgtype, data, DelegatorId, TraderMsgId);
            }
            // A name that does not parse throws, with the given text passed as the exception's
            // parameter name.
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// One typed overload serves both CC513C and CC515C because the two share almost every
        /// section. Separate switches below choose the root element, the message-group type code,
        /// the ExportOperation shape and the GoodsShipment serializer for each type.
        /// </summary>
        public static MemoryStream SerializeToCC515_513(AESMessageType msgtype, AESIE513_515Data msgdata, string DelegatorId, string TraderMsgId)
        {
            // Every section is read from this declaration object. Only MessageSender, used for the
            // message group, comes from msgdata itself.
            var data = msgdata.declaration;

            // These are the b2g envelope namespace and the XML digital signature namespace; both
            // go only to the envelope header.
            string b2gns     = @"http://www.carina.hr/b2g/v1.0.0#";
            string dsns      = @"http://www.w3.org/2000/09/xmldsig#";
            string b2gpfx    = @"b2g";
            string comment   = @"CYRILIO d.o.o. - lit ";
            string envelopId = null;
            string mfrctrid  = null;

            // The envelope ID is the national identifier of the company in the current user's
            // business environment. This line needs that environment, its Company and its
            // BasicData to be present.
            envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string mfrid = "";
            string cttype = "application/xml";
            string content = "";

            string ns = "";
            // For both message types the identifier passed to the header is the type code followed
            // by "-MSG.ECS", and the root namespace is the same dgtaxud URI.
            switch (msgtype)
            {
                case AESMessageType.CC513C:
                    mfrid = "CC513C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                case AESMessageType.CC515C:
                    mfrid = "CC515C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                default:
                    break;
            }
            cttype = "application/xml";
            // The content identifier is the LRN when one is set. Otherwise it is the object's Oid
            // as text, so a declaration without an LRN still gets an identifier.
            content = String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN;

            // This value is passed to the envelope header and is also the second argument of each
            // MessageType built below.
            mfrctrid = "NECA.HR";

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // UTF8Encoding(false) emits no byte-order mark, so the stream begins directly with the
            // XML declaration.
            System.Text.Encoding shtuc = new System.Text.UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = shtuc;

            // Disposing the writer at the end of the using block flushes its buffered output into
            // ms. Because XmlWriterSettings.CloseOutput defaults to false, ms stays open and can
            // still be rewound and returned.
            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                // The header is written before anything else and SerializeG2BMessageFooter is
                // called last, so the message body is written between them.
                SerializeG2BMessageHeader(b2gns,
                    dsns, 
                    b2gpfx, 
                    comment, 
                    envelopId, 
                    DelegatorId, 
                    TraderMsgId, 
                    mfrctrid, 
                    mfrid, 
                    cttype, 
                    content, 
                    writer);

                // WriteStartElement(prefix, localName, ns) makes the prefix and the local name the
                // type code. For CC513C this gives an element CC513C:CC513C with that prefix bound
                // to the dgtaxud namespace.
                switch (msgtype)
                {
                    case AESMessageType.CC513C:
                        {
                            writer.WriteStartElement("CC513C", "CC513C", ns);
                        }
                        break;
                    case AESMessageType.CC515C:
                        {
                            writer.WriteStartElement("CC515C","CC515C", ns);
                        }
                        break;
                }

                // The PhaseID attribute has to be written right after the start element, before
                // any child content, or XmlWriter rejects it.
                writer.WriteAttributeString("PhaseID", "AES1.0");

                switch (msgtype)
                {
                    case AESMessageType.CC513C:
                        {
                            // The message identifier is the current local time formatted as year,
                            // month, day, hour, minute and second, which is exactly 14 characters,
                            // so it has one-second resolution. The type code given here matches
                            // the root element.
                            SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC513C", ""));
                        }
                        break;
                    case AESMessageType.CC515C:
                        {
                            SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC515C", ""));
                        }
                        break;
                }

                switch (msgtype)
                {
                    case AESMessageType.CC513C:
                        {
                            // CC513C uses ExportOperationType07, which carries the MRN next to the
                            // LRN; CC515C below uses ExportOperationType10 without it. Any
                            // code-list reference that is null is sent as an empty string, not
                            // left out of the call.
                            SerializeComplexType(writer, new ExportOperationType07(
                                data.LRN, 
                                data.MRN, 
                                data.DeclarationType?.Code ?? "", 
                                data.AdditionalDeclarationType?.Code ?? "",
                                data.PresentationOfTheGoodsDateAndTime,
                                data.Security?.Code ?? "",
                                data.SpecificCircumstanceIndicator?.Code ?? "",
                                data.TotalAmountInvoiced,
                                data.InvoiceCurrency?.a3Code ?? ""
                                ), "ExportOperation", SerializeExportOperationType08);
                        }
                        break;
                    case AESMessageType.CC515C:
                        {
                            SerializeComplexType(writer, new ExportOperationType10(
                                data.LRN, 
                                data.DeclarationType?.Code ?? "", 
                                data.AdditionalDeclarationType?.Code ?? "",
                                data.PresentationOfTheGoodsDateAndTime,
                                data.Security?.Code ?? "",
                                data.SpecificCircumstanceIndicator?.Code ?? "",
                                data.TotalAmountInvoiced,
                                data.InvoiceCurrency?.a3Code ?? ""
                                ), "ExportOperation", SerializeExportOperationType10);
                        }
                        break;
                }

                // Each authorisation on the declaration is projected to an AuthorisationType05,
                // with a missing type, reference or holder EORI turned into an empty string. A
                // declaration with no authorisations passes an empty array.
                SerializeSequence(writer, data.Authorisation.Select(x => new AuthorisationType05
                    (
                            x.Type?.Code ?? "",
                            x.ReferenceNumber ?? "",
                            x.HolderOfTheAuthorisation?.EORI ?? ""
                    )).ToArray(), "Authorisation", SerializeAuthorisationType05);

                // The customs offices go through SerializeNonEmptyComplexType, while Exporter and
                // Declarant use SerializeComplexType. A missing office arrives as a
                // CustomsOfficeType with an empty reference number.
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfPresentation?.ReferenceNumber ?? ""
                    ), "CustomsOfficeOfPresentation", SerializeCustomsOfficeType);

                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfExport?.ReferenceNumber ?? ""
                    ), "CustomsOfficeOfExport", SerializeCustomsOfficeType);

                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfExitDeclared?.ReferenceNumber ?? ""
                    ), "CustomsOfficeOfExitDeclared", SerializeCustomsOfficeType);

                // Exporter and Declarant are built by the ConvertTo helpers from the declaration's
                // party objects; Declarant also takes the declarant's contact person.
                SerializeComplexType(writer, ConvertToExporterType05(data.Exporter), "Exporter", SerializeExporterType05);

                SerializeComplexType(writer, ConvertToDeclarantType09(data.Declarant, data.DeclarantContactPerson), "Declarant", SerializeDeclarantType09);

                // Representative is built from three declaration fields: the party, its contact
                // person and the representative status.
                SerializeNonEmptyComplexType(writer, ConvertToRepresentativeType04(
                    data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus
                    ), "Representative", SerializeRepresentativeType04);

                // CurrencyExchange pairs the internal currency's three-letter code, or an empty
                // string if none is set, with the declaration's exchange rate.
                SerializeNonEmptyComplexType(writer, new CurrencyExchangeType03(
                    data.InternalCurrencyUnit?.a3Code ?? "", data.CurrencyExchangeRate
                    ), "CurrencyExchange", SerializeCurrencyExchangeType03);

                SerializeNonEmptyComplexType(writer, new DeferredPaymentType01(data.DeferredPayment?.Code ?? ""),
                    "DeferredPayment", SerializeDeferredPaymentType01);

                // GoodsShipment is written only when the declaration has one, and the object is
                // passed in unconverted. CC513C uses the Type05 serializer and CC515C the Type06
                // one.
                switch (msgtype)
                {
                    case AESMessageType.CC513C:
                        {
                            if(data.GoodsShipment!=null)
                                SerializeComplexType(writer, data.GoodsShipment, "GoodsShipment", SerializeGoodsShipmentType05);
                        }
                        break;
                    case AESMessageType.CC515C:
                        {
                            if (data.GoodsShipment != null)
                                SerializeComplexType(writer, data.GoodsShipment, "GoodsShipment", SerializeGoodsShipmentType06);
                        }
                        break;
                }

                // This closes the root message element opened above. It has to come before the
                // footer so the footer is written outside the message.
                writer.WriteEndElement();

                SerializeG2BMessageFooter(writer);
            }

            // The stream is rewound so callers read from the first byte. Without this, a read
            // would start at the end of the written data and return nothing.
            ms.Position = 0;
            return ms;
        }
        public static MemoryStream SerializeToCC514(string msgtypetxt, AESIE514Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC514(msgtype, data, DelegatorId, TraderMsgId);
            }
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// CC514C is a shorter message. It sends the LRN and MRN together with the invalidation
        /// request time and reason, plus the export office and the parties.
        /// </summary>
        public static MemoryStream SerializeToCC514(AESMessageType msgtype, AESIE514Data msgdata, string DelegatorId, string TraderMsgId)
        {
            // The parties and identifiers come from this declaration, while the invalidation
            // fields and MessageSender are read from msgdata.
            var data = msgdata.declaration;

            string b2gns     = @"http://www.carina.hr/b2g/v1.0.0#";
            string dsns      = @"http://www.w3.org/2000/09/xmldsig#";
            string b2gpfx    = @"b2g";
            string comment   = @"CYRILIO d.o.o. - lit ";
            string envelopId = null;
            string mfrctrid  = null;

            envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string mfrid = "";
            string cttype = "application/xml";
            string content = "";

            string ns = "";
            switch (msgtype)
            {
                case AESMessageType.CC514C:
                    mfrid = "CC514C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                default:
                    break;
            }
            cttype = "application/xml";
            // As for CC513C/CC515C, the content identifier is the LRN, falling back to the Oid
            // when the LRN is empty.
            content = String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN;

            mfrctrid = "NECA.HR";

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Text.Encoding shtuc = new System.Text.UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = shtuc;

            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                SerializeG2BMessageHeader(b2gns,
                    dsns, 
                    b2gpfx, 
                    comment, 
                    envelopId, 
                    DelegatorId, 
                    TraderMsgId, 
                    mfrctrid, 
                    mfrid, 
                    cttype, 
                    content, 
                    writer);

                // The root element is opened only for CC514C, in the same prefix-equals-local-name
                // form as the other messages.
                switch (msgtype)
                {
                    case AESMessageType.CC514C:
                        {
                            writer.WriteStartElement("CC514C", "CC514C", ns);
                        }
                        break;
                    default:
                        break;
                }

                writer.WriteAttributeString("PhaseID", "AES1.0");

                // The message-group type code is the literal "CC514C" and is written whatever
                // msgtype holds.
                SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC514C", ""));

                // ExportOperationType09 mixes sources: LRN and MRN from the declaration, and the
                // invalidation time and reason from msgdata. A null reason is sent as an empty
                // string.
                SerializeComplexType(writer, new ExportOperationType09(
                        data.LRN,
                        data.MRN,
                        msgdata.InvalidationRequestDateAndTime,
                        msgdata.InvalidationReason ?? ""
                        ), "ExportOperation", SerializeExportOperationType09);

                // Of the customs offices, only the office of export is included in this message.
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfExport?.ReferenceNumber ?? ""
                ), "CustomsOfficeOfExport", SerializeCustomsOfficeType);

                SerializeComplexType(writer, ConvertToExporterType05(data.Exporter), "Exporter", SerializeExporterType05);

                SerializeComplexType(writer, ConvertToDeclarantType09(data.Declarant, data.DeclarantContactPerson), "Declarant", SerializeDeclarantType09);

                SerializeNonEmptyComplexType(writer, ConvertToRepresentativeType04(
                    data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus
                    ), "Representative", SerializeRepresentativeType04);

                writer.WriteEndElement();

                SerializeG2BMessageFooter(writer);
            }

            ms.Position = 0;
            return ms;
        }
        public static MemoryStream SerializeToCC583(string msgtypetxt, AESIE583Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC583(msgtype, data, DelegatorId, TraderMsgId);
            }
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// CC583C takes most of its data from msgdata rather than the declaration: MRN, exit date,
        /// enquiry code, both customs offices, the exit carrier and the alternative evidence. Only
        /// Declarant, Representative and the content identifier use the declaration.
        /// </summary>
        public static MemoryStream SerializeToCC583(AESMessageType msgtype, AESIE583Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;

            string b2gns     = @"http://www.carina.hr/b2g/v1.0.0#";
            string dsns      = @"http://www.w3.org/2000/09/xmldsig#";
            string b2gpfx    = @"b2g";
            string comment   = @"CYRILIO d.o.o. - lit ";
            string envelopId = null;
            string mfrctrid  = null;

            envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string mfrid = "";
            string cttype = "application/xml";
            string content = "";

            string ns = "";
            switch (msgtype)
            {
                case AESMessageType.CC583C:
                    mfrid = "CC583C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                default:
                    break;
            }
            cttype = "application/xml";
            // The envelope content identifier uses the declaration's LRN or Oid, even though the
            // MRN written in ExportOperation comes from msgdata.
            content = String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN;

            mfrctrid = "NECA.HR";

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Text.Encoding shtuc = new System.Text.UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = shtuc;

            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                SerializeG2BMessageHeader(b2gns,
                    dsns, 
                    b2gpfx, 
                    comment, 
                    envelopId, 
                    DelegatorId, 
                    TraderMsgId, 
                    mfrctrid, 
                    mfrid, 
                    cttype, 
                    content, 
                    writer);

                switch (msgtype)
                {
                    case AESMessageType.CC583C:
                        {
                            writer.WriteStartElement("CC583C", "CC583C", ns);
                        }
                        break;
                    default:
                        break;
                }

                writer.WriteAttributeString("PhaseID", "AES1.0");

                SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC583C", ""));

                // ExportOperationType29 holds the MRN, the exit date and the enquiry information
                // code, which becomes an empty string when no code is set.
                SerializeComplexType(writer, new ExportOperationType29(
                        msgdata.MRN,
                        msgdata.ExitDate,
                        msgdata.EnquiryInformationCode?.Code ?? ""
                        ), "ExportOperation", SerializeExportOperationType29);

                // Both customs offices here are read from msgdata, and a missing office becomes an
                // empty reference number.
                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    msgdata.CustomsOfficeOfExport?.ReferenceNumber ?? ""
                ), "CustomsOfficeOfExport", SerializeCustomsOfficeType);

                SerializeNonEmptyComplexType(writer, new CustomsOfficeType(
                    msgdata.CustomsOfficeOfExitActual?.ReferenceNumber ?? ""
                ), "CustomsOfficeOfExitActual", SerializeCustomsOfficeType);

                SerializeComplexType(writer, ConvertToDeclarantType09(data.Declarant, data.DeclarantContactPerson), "Declarant", SerializeDeclarantType09);

                SerializeNonEmptyComplexType(writer, ConvertToRepresentativeType04(
                    data.Representative, data.RepresentativeContactPerson, data.RepresentativeStatus
                    ), "Representative", SerializeRepresentativeType04);

                // This exit carrier is converted from msgdata.ExitCarrier alone, unlike CC547C,
                // which also passes a contact person.
                SerializeNonEmptyComplexType(writer, ConvertToExitCarrierType04(
                    msgdata.ExitCarrier
                    ), "ExitCarrier", SerializeExitCarrierType04);

                // The AlternativeEvidence section is written only when a type of alternative
                // evidence is set. It is then one array element holding that type code and every
                // transport document mapped to a code and reference pair; for example, two
                // documents give one AlternativeEvidence containing two TransportDocument entries.
                if (msgdata.TypeOfAlternativeEvidence != null)
                {
                    SerializeSequence(writer, new AlternativeEvidenceType03[]
                    {
                        new AlternativeEvidenceType03
                        (
                            msgdata.TypeOfAlternativeEvidence?.Code ?? "",
                            msgdata.TransportDocument.Select(x=>new TransportDocumentType
                            (
                                    x.TransportDocument?.Code ?? "",
                                    x?.ReferenceNumber ?? ""
                            )).ToArray()
                        )
                    }, "AlternativeEvidence", SerializeAlternativeEvidenceType03);
                }

                writer.WriteEndElement();

                SerializeG2BMessageFooter(writer);
            }

            ms.Position = 0;
            return ms;
        }
        
        public static MemoryStream SerializeToCC507(string msgtypetxt, AESIE507Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC507(msgtype, data, DelegatorId, TraderMsgId);
            }
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// CC507C sends an arrival notification. It is keyed by MRN, and unlike the other typed
        /// overloads it opens its root element without checking msgtype.
        /// </summary>
        public static MemoryStream SerializeToCC507(AESMessageType msgtype, AESIE507Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;

            string b2gns     = @"http://www.carina.hr/b2g/v1.0.0#";
            string dsns      = @"http://www.w3.org/2000/09/xmldsig#";
            string b2gpfx    = @"b2g";
            string comment   = @"CYRILIO d.o.o. - lit ";
            string envelopId = null;
            string mfrctrid  = null;

            envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string mfrid = "";
            string cttype = "application/xml";
            string content = "";

            string ns = "";
            switch (msgtype)
            {
                case AESMessageType.CC507C:
                    mfrid = "CC507C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                default:
                    break;
            }
            cttype = "application/xml";
            // This message uses the MRN, not the LRN, as its content identifier, falling back to
            // the Oid when the MRN is empty.
            content = String.IsNullOrEmpty(data.MRN) ? data.Oid.ToString() : data.MRN;

            mfrctrid = "NECA.HR";

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Text.Encoding shtuc = new System.Text.UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = shtuc;

            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                SerializeG2BMessageHeader(b2gns,
                    dsns, 
                    b2gpfx, 
                    comment, 
                    envelopId, 
                    DelegatorId, 
                    TraderMsgId, 
                    mfrctrid, 
                    mfrid, 
                    cttype, 
                    content, 
                    writer);

                writer.WriteStartElement("CC507C", "CC507C", ns);

                writer.WriteAttributeString("PhaseID", "AES1.0");

                SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC507C", ""));

                // ExportOperationType04 holds the MRN, the arrival notification time and place,
                // the storing flag and the discrepancies flag, all taken straight from the
                // declaration.
                SerializeComplexType(writer, new ExportOperationType04(
                        data.MRN,
                        data.ArrivalNotificationDateAndTime,
                        data.ArrivalNotificationPlace,
                        data.StoringFlag,
                        data.DiscrepanciesExist
                        ), "ExportOperation", SerializeExportOperationType04);

                // Authorisations use AuthorisationType03 here, with the same field mapping and
                // empty-string defaults as the Type05 version in CC513C/CC515C.
                SerializeSequence(writer, data.Authorisation.Select(x => new AuthorisationType03
                    (
                            x.Type?.Code ?? "",
                            x.ReferenceNumber ?? "",
                            x.HolderOfTheAuthorisation?.EORI ?? ""
                    )).ToArray(), "Authorisation", SerializeAuthorisationType03);

                // The actual exit office is written with SerializeComplexType, not the NonEmpty
                // variant used for offices in the other messages.
                SerializeComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfExitActual?.ReferenceNumber ?? ""
                ), "CustomsOfficeOfExitActual", SerializeCustomsOfficeType);

                // The declaration's goods shipment is first converted to GoodsShipmentType02 and
                // then written by SerializeGoodsShipmentType02 below.
                SerializeComplexType(writer, ConvertToGoodsShipmentType02(
                    data.GoodsShipment
                    ), "GoodsShipment", SerializeGoodsShipmentType02);

                writer.WriteEndElement();

                SerializeG2BMessageFooter(writer);
            }

            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Serves as the GoodsShipment delegate for CC507C. It writes the Consignment element and
        /// then the goods items in that order, using a dedicated sequence helper for the GoodsItem
        /// list.
        /// </summary>
        private static void SerializeGoodsShipmentType02(XmlWriter writer, GoodsShipmentType02 data)
        {
            SerializeComplexType(writer, data.Consignment, "Consignment", SerializeConsignmentType02);
            SerializeGoodsItemType02Sequence(writer, data.GoodsItem, "GoodsItem", SerializeGoodsItemType02);
        }

        public static MemoryStream SerializeToCC547(string msgtypetxt, AESIE547Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC547(msgtype, data, DelegatorId, TraderMsgId);
            }
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// CC547C concerns presentation at exit. It is keyed by the manifest reference number and
        /// adds an exit carrier and a list of manifest items.
        /// </summary>
        public static MemoryStream SerializeToCC547(AESMessageType msgtype, AESIE547Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;

            string b2gns     = @"http://www.carina.hr/b2g/v1.0.0#";
            string dsns      = @"http://www.w3.org/2000/09/xmldsig#";
            string b2gpfx    = @"b2g";
            string comment   = @"CYRILIO d.o.o. - lit ";
            string envelopId = null;
            string mfrctrid  = null;

            envelopId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            string mfrid = "";
            string cttype = "application/xml";
            string content = "";

            string ns = "";
            switch (msgtype)
            {
                case AESMessageType.CC547C:
                    mfrid = "CC547C-MSG.ECS";
                    ns = @"http://ecs.dgtaxud.ec";
                    break;
                default:
                    break;
            }
            cttype = "application/xml";
            // The content identifier is the manifest reference number, falling back to the Oid
            // when it is empty.
            content = String.IsNullOrEmpty(data.ManifestReferenceNumber) ? data.Oid.ToString() : data.ManifestReferenceNumber;

            mfrctrid = "NECA.HR";

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Text.Encoding shtuc = new System.Text.UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = shtuc;

            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                SerializeG2BMessageHeader(b2gns,
                    dsns, 
                    b2gpfx, 
                    comment, 
                    envelopId, 
                    DelegatorId, 
                    TraderMsgId, 
                    mfrctrid, 
                    mfrid, 
                    cttype, 
                    content, 
                    writer);

                writer.WriteStartElement("CC547C", "CC547C", ns);

                writer.WriteAttributeString("PhaseID", "AES1.0");

                SerializeMessageGroup(writer, new MessageType(msgdata.MessageSender, mfrctrid, DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss").Substring(0, 14), "CC547C", ""));

                // ExportOperationType19 holds the manifest reference number, the presentation date
                // and time, and the discrepancies flag.
                SerializeComplexType(writer, new ExportOperationType19(
                        data.ManifestReferenceNumber,
                        data.PresentationOfTheGoodsDateAndTime,
                        data.DiscrepanciesExist
                        ), "ExportOperation", SerializeExportOperationType19);

                // Authorisations are mapped to AuthorisationType03 exactly as in CC507C.
                SerializeSequence(writer, data.Authorisation.Select(x => new AuthorisationType03
                    (
                            x.Type?.Code ?? "",
                            x.ReferenceNumber ?? "",
                            x.HolderOfTheAuthorisation?.EORI ?? ""
                    )).ToArray(), "Authorisation", SerializeAuthorisationType03);


                // As in CC507C, the actual exit office uses SerializeComplexType.
                SerializeComplexType(writer, new CustomsOfficeType(
                    data.CustomsOfficeOfExitActual?.ReferenceNumber ?? ""
                ), "CustomsOfficeOfExitActual", SerializeCustomsOfficeType);


                // The exit carrier is built from the declaration's carrier party and its contact
                // person.
                SerializeComplexType(writer, ConvertToExitCarrierType03(
                    data.ExitCarrier, data.ExitCarrierContactPerson
                    ), "ExitCarrier", SerializeExitCarrierType03);

                // ConvertToGoodsShipmentType10 receives the whole declaration instead of a single
                // shipment field.
                SerializeComplexType(writer, ConvertToGoodsShipmentType10(
                    data
                    ), "GoodsShipment", SerializeGoodsShipmentType10);

                // Each manifest item is converted one by one and the resulting array goes to the
                // manifest-item sequence helper. An empty ManifestItem collection gives an empty
                // array.
                SerializeManifestItemSequence(writer, data.ManifestItem.Select(x=>ConvertToManifestItemType(x)).ToArray(), "ManifestItem", SerializeManifestItemType);

                writer.WriteEndElement();

                SerializeG2BMessageFooter(writer);
            }

            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Serves as the GoodsShipment delegate for CC547C and writes only the Consignment, using
        /// the Type09 consignment serializer.
        /// </summary>
        private static void SerializeGoodsShipmentType10(XmlWriter writer, GoodsShipmentType10 data)
        {
            SerializeComplexType(writer, data.Consignment, "Consignment", SerializeConsignmentType09);
        }

        /// <summary>
        /// String entry point for the CC615_613 pair. The text is parsed into AESMessageType and
        /// forwarded to the typed SerializeToCC615_613 overload.
        /// </summary>
        public static MemoryStream SerializeToCC615_613(string msgtypetxt, AESIE615_613Data data, string DelegatorId, string TraderMsgId)
        {
            AESMessageType msgtype;
            if (Enum.TryParse(msgtypetxt, out msgtype))
            {
                return SerializeToCC615_613(msgtype, data, DelegatorId, TraderMsgId);
            }
            // A name that does not parse throws, with the given text used as the exception's
            // parameter name, just like the other string overloads.
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }
    }
}
