/*
 * Writes the transport, consignment and party parts of AES messages as XML through an XmlWriter,
 * with one static method per data type. Each method writes its child tags in a fixed order. It
 * hands nested objects to the next method through SerializeNonEmptyComplexType or one of the
 * SerializeSequence helpers, passing a method group as the callback, so one consignment fans out
 * into carriers, parties, equipment, locations and documents. Methods with an int seq parameter
 * take their sequenceNumber from the calling helper, while the discrepancy variants read a stored
 * SequenceNumber and may write nothing at all. Masses are formatted with the invariant culture, so
 * the decimal separator is a dot whatever the server locale.
 */
using Raverus.Export;
using System;
using System.Linq;
using lit.Module.BusinessObjects.AES;
using lit.Module.Generators.AES;
using System.Globalization;
using System.Xml;
using lit.Module.Controllers.AES;
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.Generators.AES
{
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        private static void SerializeConsignmentType06(XmlWriter writer, ConsignmentType06 data)
        {
            // The boolean is written as "1" or "0" rather than true/false, so a false indicator
            // still produces an element.
            WriteTag(writer, "containerIndicator", data.ContainerIndicator ? "1" : "0");
            WriteNonEmptyTag(writer, "inlandModeOfTransport", data.InlandModeOfTransport);
            WriteNonEmptyTag(writer, "modeOfTransportAtTheBorder", data.ModeOfTransportAtTheBorder);
            // Date-dependent rule: once today's UTC date is later than TPEndDate, grossMass is
            // written unconditionally, even as "0". On or before that date, a zero mass is
            // omitted. UtcNow.Date drops the time of day, so the switch happens at UTC midnight
            // after TPEndDate, not at local midnight.
            if (DateTime.UtcNow.Date > TPEndDate)

                WriteTag(writer, "grossMass", (data.GrossMass).ToString("0.###", CultureInfo.InvariantCulture));
            else
            {
                // Only an exact zero is suppressed. A tiny value such as 0.0004 passes this check
                // and is then rounded by the format to "0".
                if (data.GrossMass != 0)
                    WriteNonEmptyTag(writer, "grossMass", (data.GrossMass).ToString("0.###", CultureInfo.InvariantCulture));
            }
            WriteNonEmptyTag(writer, "referenceNumberUCR", data.ReferenceNumberUCR);
            SerializeNonEmptyComplexType(writer, data.Carrier, "Carrier", SerializeCarrierType01);
            SerializeNonEmptyComplexType(writer, data.Consignor, "Consignor", SerializeConsignorType03);
            SerializeNonEmptyComplexType(writer, data.Consignee, "Consignee", SerializeConsigneeType03);
            SerializeSequence(writer, data.TransportEquipment, "TransportEquipment", SerializeTransportEquipmentType07);
            SerializeNonEmptyComplexType(writer, data.LocationOfGoods, "LocationOfGoods", SerializeLocationOfGoodsType);
            SerializeSequence(writer, data.DepartureTransportMeans, "DepartureTransportMeans", SerializeDepartureTransportMeansType);
            SerializeSequenceIndexSeq(writer, data.CountryOfRoutingOfConsignment, "CountryOfRoutingOfConsignment", SerializeCountryOfRoutingOfConsignmentType);
            SerializeNonEmptyComplexType(writer, data.ActiveBorderTransportMeans, "ActiveBorderTransportMeans", SerializeActiveBorderTransportMeansType);
            // Each TransportDocument entry is projected into a new TransportDocumentType carrying
            // only Type and ReferenceNumber, so other properties of the source items never reach
            // the XML. Select is called directly on the collection, so TransportDocument must not
            // be null.
            SerializeSequence(writer, data.TransportDocument.Select(x => new TransportDocumentType(x.Type, x.ReferenceNumber)).ToArray(), "TransportDocument", SerializeTransportDocumentType);
            SerializeNonEmptyComplexType(writer, data.TransportCharges, "TransportCharges", SerializeTransportChargesType);
        }

        /// <summary>
        /// Reduced consignment variant with only border mode, mass and active border means. Unlike
        /// SerializeConsignmentType06, grossMass is always written here, including "0", with no
        /// date check.
        /// </summary>
        private static void SerializeConsignmentType09(XmlWriter writer, ConsignmentType09 data)
        {
            WriteNonEmptyTag(writer, "modeOfTransportAtTheBorder", data.ModeOfTransportAtTheBorder);
            WriteTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            SerializeNonEmptyComplexType(writer, data.ActiveBorderTransportMeans, "ActiveBorderTransportMeans", SerializeActiveBorderTransportMeansType03);
        }

        private static void SerializeTransportChargesType(XmlWriter writer, TransportChargesType data)
        {
            WriteTag(writer, "methodOfPayment", data.MethodOfPayment);
        }

        private static void SerializeTransportDocumentDataType(XmlWriter writer, TransportDocumentDataType data)
        {
            WriteTag(writer, "transportDocumentReference", data.TransportDocumentReference);
            WriteNonEmptyTag(writer, "shippingMarks", data.ShippingMarks);
            WriteTag(writer, "typeOfPackages", data.TypeOfPackages);
            WriteNonEmptyTag(writer, "numberOfPackages", data.NumberOfPackages);
            // Goods-level mass uses "0.######", which keeps up to six decimals: 0.1234567 becomes
            // "0.123457", while the consignment and customs masses keep three.
            WriteTag(writer, "grossMass", data.GrossMass.ToString("0.######", CultureInfo.InvariantCulture));
            WriteNonEmptyTag(writer, "harmonizedSystemSubHeadingCode", data.HarmonizedSystemSubHeading);
            WriteNonEmptyTag(writer, "descriptionOfGoods", data.DescriptionOfGoods);
            SerializeSequence(writer, data.CustomsData, "CustomsData", SerializeCustomsDataType);
        }

        /// <summary>
        /// sequenceNumber comes from the seq passed by the sequence helper, not from the data
        /// object, so reordering the CustomsData collection renumbers the output.
        /// </summary>
        private static void SerializeCustomsDataType(XmlWriter writer, CustomsDataType data, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "MRN", data.MRN);
            WriteTag(writer, "finalOrPartialShipmentFlag", data.FinalOrPartialShipmentFlag);
            WriteNonEmptyTag(writer, "numberOfPackages", data.NumberOfPackages);
            WriteTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            WriteTag(writer, "declarationGoodsItemNumber", data.DeclarationGoodsItemNumber);
        }

        /// <summary>
        /// Target of the projection in SerializeConsignmentType06. Numbering follows the order of
        /// the projected array.
        /// </summary>
        private static void SerializeTransportDocumentType(XmlWriter writer, TransportDocumentType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
        }

        /// <summary>
        /// Discrepancy variant. DiscrepancyType.None writes nothing. Missing writes only the stored
        /// sequenceNumber that identifies the entry. Any other value also writes type and
        /// referenceNumber, each only when its TypeDE or ReferenceNumberDE flag is set.
        /// </summary>
        private static void SerializeTransportDocumentType01(XmlWriter writer, TransportDocumentType01 item)
        {
            if (item.DiscrepancyType == DiscrepancyType.None)
                return;

            WriteTag(writer, "sequenceNumber", item.SequenceNumber);
            if (item.DiscrepancyType != DiscrepancyType.Missing)
            {
                if (item.TypeDE)
                    WriteNonEmptyTag(writer, "type", item.Type);
                if (item.ReferenceNumberDE)
                    WriteNonEmptyTag(writer, "referenceNumber", item.ReferenceNumber);
            }
        }

        /// <summary>
        /// Two overloads exist: this one numbers from the caller-supplied seq, and the one below
        /// uses the item's own Seq property. Which one runs depends on the delegate type the
        /// calling helper expects.
        /// </summary>
        private static void SerializeCountryOfRoutingOfConsignmentType(XmlWriter writer, CountryOfRoutingOfConsignmentType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "country", item.CountryOfRoutingOfConsignment);
        }

        /// <summary>
        /// The stored Seq is written as is, so gaps or repeats in the stored values appear
        /// unchanged in the output.
        /// </summary>
        private static void SerializeCountryOfRoutingOfConsignmentType(XmlWriter writer, CountryOfRoutingOfConsignmentType item)
        {
            WriteTag(writer, "sequenceNumber", item.Seq.ToString());
            WriteTag(writer, "country", item.CountryOfRoutingOfConsignment);
        }

        /// <summary>
        /// All three fields go through WriteTag here, while the Type03 variant below uses
        /// WriteNonEmptyTag for each. Pick the variant that matches how the message treats these
        /// fields.
        /// </summary>
        private static void SerializeActiveBorderTransportMeansType(XmlWriter writer, ActiveBorderTransportMeansType item)
        {
            WriteTag(writer, "typeOfIdentification", item.TypeOfIdentification);
            WriteTag(writer, "identificationNumber", item.IdentificationNumber);
            WriteTag(writer, "nationality", item.Nationality);
        }

        private static void SerializeActiveBorderTransportMeansType03(XmlWriter writer, ActiveBorderTransportMeansType03 item)
        {
            WriteNonEmptyTag(writer, "typeOfIdentification", item.TypeOfIdentification);
            WriteNonEmptyTag(writer, "identificationNumber", item.IdentificationNumber);
            WriteNonEmptyTag(writer, "nationality", item.Nationality);
        }

        /// <summary>
        /// identificationNumber uses plain WriteTag, while typeOfIdentification and nationality use
        /// the NonEmpty variant.
        /// </summary>
        private static void SerializeDepartureTransportMeansType(XmlWriter writer, DepartureTransportMeansType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteNonEmptyTag(writer, "typeOfIdentification", item.TypeOfIdentification);
            WriteTag(writer, "identificationNumber", item.IdentificationNumber);
            WriteNonEmptyTag(writer, "nationality", item.Nationality);
        }

        /// <summary>
        /// Same None/Missing/other rule as SerializeTransportDocumentType01. For changed entries,
        /// the nested GoodsReference list goes through SerializeGoodsReferenceType04, which applies
        /// the None check again per reference, so unchanged nested references are skipped one by
        /// one.
        /// </summary>
        private static void SerializeTransportEquipmentType02(XmlWriter writer, TransportEquipmentType02 item)
        {
            if (item.DiscrepancyType == DiscrepancyType.None)
                return;

            WriteTag(writer, "sequenceNumber", item.SequenceNumber);
            if (item.DiscrepancyType != DiscrepancyType.Missing)
            {
                if (item.ContainerIdentificationNumberDE)
                    WriteNonEmptyTag(writer, "containerIdentificationNumber", item.ContainerIdentificationNumber);
                if (item.NumberOfSealsDE)
                    WriteNonEmptyTag(writer, "numberOfSeals", item.NumberOfSeals);
                SerializeSequenceIndexSequenceNumber(writer, item.Seal, "Seal", SerializeSealType01);
                SerializeSequenceIndexSequenceNumber(writer, item.GoodsReference, "GoodsReference", SerializeGoodsReferenceType04);
            }
        }

        /// <summary>
        /// Like SerializeTransportEquipmentType07, but without numberOfSeals or seals.
        /// </summary>
        private static void SerializeTransportEquipmentType05(XmlWriter writer, TransportEquipmentType05 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteNonEmptyTag(writer, "containerIdentificationNumber", item.ContainerIdentificationNumber);
            SerializeSequence(writer, item.GoodsReference, "GoodsReference", SerializeGoodsReferenceType02);
        }

        private static void SerializeTransportEquipmentType07(XmlWriter writer, TransportEquipmentType07 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteNonEmptyTag(writer, "containerIdentificationNumber", item.ContainerIdentificationNumber);
            // numberOfSeals is written with WriteTag even when the container number is left out.
            WriteTag(writer, "numberOfSeals", item.NumberOfSeals);
            SerializeSequence(writer, item.Seal, "Seal", SerializeSealType04);
            SerializeSequence(writer, item.GoodsReference, "GoodsReference", SerializeGoodsReferenceType02);
        }

        /// <summary>
        /// The identification number and the name/address pair are alternatives. A party with an id
        /// such as "X1" writes only the id. With a null, empty or whitespace id, name and Address
        /// are written instead.
        /// </summary>
        private static void SerializeEntityType(XmlWriter writer, EntityType entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            if (string.IsNullOrWhiteSpace(entity.IdentificationNumber))
            {
                WriteNonEmptyTag(writer, "name", entity.Name);
                SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType);
            }
        }

        /// <summary>
        /// The exit carrier variants differ only in which parts they write: Type02 writes id, name,
        /// address and contact; Type03 writes id and contact; Type04 writes id, name and address.
        /// Unlike SerializeEntityType, name is written whether or not an id is present.
        /// </summary>
        private static void SerializeExitCarrierType02(XmlWriter writer, ExitCarrierType02 entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            WriteNonEmptyTag(writer, "name", entity.Name);
            SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType05);
            SerializeNonEmptyComplexType(writer, entity.ContactPerson, "ContactPerson", SerializeContactPersonType01);
        }

        private static void SerializeExitCarrierType03(XmlWriter writer, ExitCarrierType03 entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            SerializeNonEmptyComplexType(writer, entity.ContactPerson, "ContactPerson", SerializeContactPersonType01);
        }
        private static void SerializeExitCarrierType04(XmlWriter writer, ExitCarrierType04 entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            WriteNonEmptyTag(writer, "name", entity.Name);
            SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType05);
        }

        private static void SerializeConsigneeType02(XmlWriter writer, EntityType entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            // The IsNullOrWhiteSpace test short-circuits before PadRight, which would throw on
            // null. PadRight(2) makes Substring(0, 2) work for one-character ids: "H" becomes "H
            // ", fails the match, and name and address are written. "HR123" matches "HR", so only
            // the id is written. The comparison is case-sensitive, so "hr123" still writes name
            // and address.
            if (string.IsNullOrWhiteSpace(entity.IdentificationNumber) || (entity.IdentificationNumber.PadRight(2).Substring(0, 2) != "HR"))
            {
                WriteNonEmptyTag(writer, "name", entity.Name);
                SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType);
            }
        }
        private static void SerializeConsigneeType03(XmlWriter writer, ConsigneeType03 entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            WriteNonEmptyTag(writer, "name", entity.Name);
            SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType05);
        }

        private static void SerializeConsignorType03(XmlWriter writer, ConsignorType03 entity)
        {
            WriteNonEmptyTag(writer, "identificationNumber", entity.IdentificationNumber);
            WriteNonEmptyTag(writer, "name", entity.Name);
            SerializeNonEmptyComplexType(writer, entity.Address, "Address", SerializeAddressType05);
        }

        /// <summary>
        /// Positional numbering. This method is shared by TransportEquipmentType05 and
        /// TransportEquipmentType07.
        /// </summary>
        private static void SerializeGoodsReferenceType02(XmlWriter writer, GoodsReferenceType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
        }

        /// <summary>
        /// Unlike the TransportDocument and TransportEquipment discrepancy variants, there is no
        /// Missing branch here: any value other than None writes both sequenceNumber and
        /// declarationGoodsItemNumber.
        /// </summary>
        private static void SerializeGoodsReferenceType04(XmlWriter writer, GoodsReferenceType04 item)
        {
            if (item.DiscrepancyType == DiscrepancyType.None)
                return;

            WriteTag(writer, "sequenceNumber", item.SequenceNumber);
            WriteNonEmptyTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
        }

        private static void SerializeLocationOfGoodsType(XmlWriter writer, LocationOfGoodsType item)
        {
            // typeOfLocation and qualifierOfIdentification are written with WriteTag. Every later
            // field and nested block goes through a NonEmpty helper.
            WriteTag(writer, "typeOfLocation", item.TypeOfLocation);
            WriteTag(writer, "qualifierOfIdentification", item.QualifierOfIdentification);
            WriteNonEmptyTag(writer, "authorisationNumber", item.AuthorisationNumber);
            WriteNonEmptyTag(writer, "additionalIdentifier", item.AdditionalIdentifier);
            WriteNonEmptyTag(writer, "UNLocode", item.UN_LOCODE);
            SerializeNonEmptyComplexType(writer, item.CustomsOffice, "CustomsOffice", SerializeCustomsOfficeType);
            SerializeNonEmptyComplexType(writer, item.GNSS, "GNSS", SerializeGNSSType);
            SerializeNonEmptyComplexType(writer, item.EconomicOperator, "EconomicOperator", SerializeEconomicOperatorType);
            SerializeNonEmptyComplexType(writer, item.Address, "Address", SerializeAddressType);
            SerializeNonEmptyComplexType(writer, item.PostcodeAddress, "PostcodeAddress", SerializePostcodeAddressType);
            SerializeNonEmptyComplexType(writer, item.ContactPerson, "ContactPerson", SerializeContactPersonType);
        }

        /// <summary>
        /// Same fields in the same order as SerializeLocationOfGoodsType, plus a leading positional
        /// sequenceNumber so locations can be written as a numbered list. Keep both methods in step
        /// when fields change.
        /// </summary>
        private static void SerializeLocationOfGoodsType02(XmlWriter writer, LocationOfGoodsType02 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "typeOfLocation", item.TypeOfLocation);
            WriteTag(writer, "qualifierOfIdentification", item.QualifierOfIdentification);
            WriteNonEmptyTag(writer, "authorisationNumber", item.AuthorisationNumber);
            WriteNonEmptyTag(writer, "additionalIdentifier", item.AdditionalIdentifier);
            WriteNonEmptyTag(writer, "UNLocode", item.UN_LOCODE);
            SerializeNonEmptyComplexType(writer, item.CustomsOffice, "CustomsOffice", SerializeCustomsOfficeType);
            SerializeNonEmptyComplexType(writer, item.GNSS, "GNSS", SerializeGNSSType);
            SerializeNonEmptyComplexType(writer, item.EconomicOperator, "EconomicOperator", SerializeEconomicOperatorType);
            SerializeNonEmptyComplexType(writer, item.Address, "Address", SerializeAddressType);
            SerializeNonEmptyComplexType(writer, item.PostcodeAddress, "PostcodeAddress", SerializePostcodeAddressType);
            SerializeNonEmptyComplexType(writer, item.ContactPerson, "ContactPerson", SerializeContactPersonType);
        }
    }
}
