/*
 * Writes the XML content of customs message sections (consignments, consignment and goods items,
 * commodities, measures, supporting documents and manifest items) through an XmlWriter, with one
 * static method per data type. Each method writes its child elements in a fixed order and passes
 * nested objects and arrays to shared helpers, together with the serializer for the nested type.
 * So a consignment writer calls an item-sequence writer, which calls the item writer, which calls
 * the commodity writer, and so on down. The item-sequence helpers sort items by their number
 * before writing and pass a running 1-based position as seq. The methods keep no state of their
 * own; the only outside value they read is TPEndDate compared with the current UTC date.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System;
using System.Globalization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Native;
using System.IO.Compression;
using System.Security.Cryptography;
using lit.Module.BusinessObjects.AES.EXP;

namespace lit.Module.Generators.AES
{
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        #region Obsolete

        /// <summary>
        /// Writes scalar consignment fields first, then parties, equipment, places, documents and
        /// charges, and finally the consignment items; reordering these calls changes the element
        /// order in the output.
        /// </summary>
        private static void SerializeConsignmentType23(XmlWriter writer, ConsignmentType23 data)
        {
            WriteNonEmptyTag(writer, "containerIndicator", data.ContainerIndicator);
            // The gross mass rule depends on the current UTC date. Once today is past TPEndDate,
            // grossMass is always written, so 0 becomes "0". Until then a zero mass is skipped.
            // "0.###" with InvariantCulture keeps at most three decimals and a dot separator, so
            // 12.3456 becomes "12.346" and 5 becomes "5".
            if (DateTime.UtcNow.Date > TPEndDate)
                WriteTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            else if (data.GrossMass != 0)
                WriteNonEmptyTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            WriteNonEmptyTag(writer, "referenceNumberUCR", data.ReferenceNumberUCR);

            SerializeNonEmptyComplexType(writer, data.Carrier, "Carrier", SerializeCarrierType05);
            SerializeNonEmptyComplexType(writer, data.Consignor, "Consignor", SerializeConsignorType03);
            SerializeNonEmptyComplexType(writer, data.Consignee, "Consignee", SerializeConsigneeType03);
            SerializeSequence(writer, data.AdditionalSupplyChainActor, "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            SerializeSequence(writer, data.TransportEquipment, "TransportEquipment", SerializeTransportEquipmentType07);
            SerializeNonEmptyComplexType(writer, data.LocationOfGoods, "LocationOfGoods", SerializeLocationOfGoodsType);
            SerializeSequenceIndexSeq(writer, data.CountryOfRoutingOfConsignment, "CountryOfRoutingOfConsignment", SerializeCountryOfRoutingOfConsignmentType);
            SerializeSequence(writer, data.PreviousDocument, "PreviousDocument", SerializePreviousDocumentType);
            SerializeSequence(writer, data.SupportingDocument, "SupportingDocument", SerializeSupportingDocumentType08);
            SerializeSequence(writer, data.TransportDocument, "TransportDocument", SerializeTransportDocumentType);
            SerializeSequence(writer, data.AdditionalReference, "AdditionalReference", SerializeAdditionalReferenceType);
            SerializeSequence(writer, data.AdditionalInformation, "AdditionalInformation", SerializeAdditionalInformationType);
            SerializeNonEmptyComplexType(writer, data.TransportCharges, "TransportCharges", SerializeTransportChargesType);
            // Items go through the sorting helper, so they come out in ascending
            // DeclarationGoodsItemNumber order whatever order the array holds.
            SerializeConsignmentItemType03Sequence(writer, data.ConsignmentItem, "ConsignmentItem", SerializeConsignmentItemType03);
        }
        private static void SerializeConsignmentItemType03(XmlWriter writer, ConsignmentItemType03 item, int seq)
        {
            // The number written here is the item's stored DeclarationGoodsItemNumber, not the seq
            // position supplied by the sequence helper.
            WriteTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
            WriteNonEmptyTag(writer, "referenceNumberUCR", item.ReferenceNumberUCR);

            SerializeNonEmptyComplexType(writer, item.Consignor, "Consignor", SerializeEntityType);
            SerializeNonEmptyComplexType(writer, item.Consignee, "Consignee", SerializeEntityType);
            SerializeSequence(writer, item.AdditionalSupplyChainActor, "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            // Commodity goes to SerializeComplexType, whereas the neighbouring parties and charges
            // go to SerializeNonEmptyComplexType.
            SerializeComplexType(writer, item.Commodity, "Commodity", SerializeCommodityType08Type);
            SerializeSequence(writer, item.Packaging, "Packaging", SerializePackagingType05);
            SerializeSequence(writer, item.PreviousDocument, "PreviousDocument", SerializePreviousDocumentType);
            SerializeSequence(writer, item.SupportingDocument, "SupportingDocument", SerializeSupportingDocumentType08);
            SerializeSequence(writer, item.AdditionalReference, "AdditionalReference", SerializeAdditionalReferenceType);
            SerializeSequence(writer, item.AdditionalInformation, "AdditionalInformation", SerializeAdditionalInformationType);
            SerializeNonEmptyComplexType(writer, item.TransportCharges, "TransportCharges", SerializeTransportChargesType);
        }
        private static void SerializeCommodityType08Type(XmlWriter writer, CommodityType08 data)
        {
            WriteNonEmptyTag(writer, "descriptionOfGoods", data.DescriptionOfGoods);
            WriteNonEmptyTag(writer, "cusCode", data.CUSCode);
            SerializeNonEmptyComplexType(writer, data.CommodityCode, "CommodityCode", SerializeCommodityCodeType02);
            SerializeSequence(writer, data.DangerousGoods, "DangerousGoods", SerializeDangerousGoodsType01);
            SerializeNonEmptyComplexType(writer, data.GoodsMeasure, "GoodsMeasure", SerializeGoodsMeasureType03);
        }
        /// <summary>
        /// Unlike the consignment-level mass, this grossMass has no zero or date check, so a zero
        /// mass is written as "0".
        /// </summary>
        private static void SerializeGoodsMeasureType03(XmlWriter writer, GoodsMeasureType03 data)
        {
            WriteTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
        }
        private static void SerializeDangerousGoodsType01(XmlWriter writer, DangerousGoodsType01 item, int seq)
        {
            // sequenceNumber is the 1-based position supplied by the caller's sequence helper, not
            // a value stored on the item.
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "UNNumber", item.UNNumber);
        }
        private static void SerializeCommodityCodeType02(XmlWriter writer, CommodityCodeType02 data)
        {
            // Both codes are passed to WriteTag rather than WriteNonEmptyTag.
            WriteTag(writer, "harmonizedSystemSubHeadingCode", data.HarmonizedSystemSubheadingCode);
            WriteTag(writer, "combinedNomenclatureCode", data.CombinedNomenclatureCode);
        }
        /// <summary>
        /// Writes one tagName element per item, sorted by DeclarationGoodsItemNumber, and calls f1
        /// inside each element with a running position. For example, items numbered 7, 2 and 4 are
        /// written in the order 2, 4, 7 and receive seq 1, 2 and 3. An empty array writes nothing.
        /// </summary>
        private static void SerializeConsignmentItemType02Sequence(XmlWriter writer, ConsignmentItemType02[] items, string tagName, Action<XmlWriter, ConsignmentItemType02, int> f1)
        {
            var dict = new Dictionary<int, ConsignmentItemType02>();
            // Dictionary.Add throws ArgumentException when two items share a
            // DeclarationGoodsItemNumber, so goods item numbers must be unique within the array.
            foreach (var itemIndex in items)
                dict.Add(itemIndex.DeclarationGoodsItemNumber, itemIndex);
            // The position counter starts at 1 and counts written elements, so gaps in item
            // numbers (5, 10) still give seq 1 and 2.
            int cnt = 1;
            foreach (var pair in dict.OrderBy(x => x.Key))
            {
                // f1 writes only the content, and the start/end pair here wraps it, so f1 must
                // leave the writer at the same nesting depth it received.
                writer.WriteStartElement(tagName);
                f1(writer, pair.Value, cnt);
                cnt++;
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Works the same way as the ConsignmentItemType02 helper above: it sorts by
        /// DeclarationGoodsItemNumber, requires unique numbers and passes a 1-based position.
        /// </summary>
        private static void SerializeConsignmentItemType03Sequence(XmlWriter writer, ConsignmentItemType03[] items, string tagName, Action<XmlWriter, ConsignmentItemType03, int> f1)
        {
            var dict = new Dictionary<int, ConsignmentItemType03>();
            foreach (var itemIndex in items)
                dict.Add(itemIndex.DeclarationGoodsItemNumber, itemIndex);
            int cnt = 1;
            foreach (var pair in dict.OrderBy(x => x.Key))
            {
                writer.WriteStartElement(tagName);
                f1(writer, pair.Value, cnt);
                cnt++;
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Both warehouse fields are written through WriteTag, not the NonEmpty variant.
        /// </summary>
        private static void SerializeWarehouseTermsType(XmlWriter writer, WareHouseType data)
        {
            WriteTag(writer, "type", data.Type);
            WriteTag(writer, "identifier", data.Identifier);
        }
        /// <summary>
        /// Every delivery term goes through WriteNonEmptyTag, so each one is handled as optional.
        /// </summary>
        private static void SerializeDeliveryTermsType(XmlWriter writer, DeliveryTermsType data)
        {
            WriteNonEmptyTag(writer, "incotermCode", data.INCOTERMCode);
            WriteNonEmptyTag(writer, "UNLocode", data.UN_LOCODE);
            WriteNonEmptyTag(writer, "location", data.Location);
            WriteNonEmptyTag(writer, "country", data.Country);
            WriteNonEmptyTag(writer, "text", data.Text);
        }


        #endregion

        #region ECS helpers

        /// <summary>
        /// Sorting helper for persisted export goods shipment items. It reads them from an XPO
        /// XPCollection instead of an array, keys them by DeclarationGoodsItemNumber and throws on
        /// duplicate numbers. It writes them in ascending order with a 1-based seq.
        /// </summary>
        private static void SerializeGoodsShipmentItemSequence(XmlWriter writer, DevExpress.Xpo.XPCollection<AESEXPGoodsShipmentItem> items, string tagName, Action<XmlWriter, AESEXPGoodsShipmentItem, int> f1)
        {
            var dict = new Dictionary<int, AESEXPGoodsShipmentItem>();
            foreach (var itemIndex in items)
                dict.Add(itemIndex.DeclarationGoodsItemNumber, itemIndex);
            int cnt = 1;
            foreach (var pair in dict.OrderBy(x => x.Key))
            {
                writer.WriteStartElement(tagName);
                f1(writer, pair.Value, cnt);
                cnt++;
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Same sort-then-write pattern for GoodsItemType02 arrays. Duplicate
        /// DeclarationGoodsItemNumber values make Dictionary.Add throw.
        /// </summary>
        private static void SerializeGoodsItemType02Sequence(XmlWriter writer, GoodsItemType02[] items, string tagName, Action<XmlWriter, GoodsItemType02, int> f1)
        {
            var dict = new Dictionary<int, GoodsItemType02>();
            foreach (var itemIndex in items)
                dict.Add(itemIndex.DeclarationGoodsItemNumber, itemIndex);
            int cnt = 1;
            foreach (var pair in dict.OrderBy(x => x.Key))
            {
                writer.WriteStartElement(tagName);
                f1(writer, pair.Value, cnt);
                cnt++;
                writer.WriteEndElement();
            }
        }
        private static void SerializeGoodsItemType02(XmlWriter writer, GoodsItemType02 item, int seq)
        {
            WriteTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
            WriteNonEmptyTag(writer, "referenceNumberUCR", item.ReferenceNumberUCR);

            SerializeSequence(writer, item.Authorisation, "Authorisation", SerializeAuthorisationType03);
            // Commodity is written only when the GrossMassDE or NetMassDE flag on its GoodsMeasure
            // is set. With both flags false the whole Commodity element is left out, even if mass
            // values are present.
            if (item.Commodity.GoodsMeasure.GrossMassDE || item.Commodity.GoodsMeasure.NetMassDE)
                SerializeNonEmptyComplexType(writer, item.Commodity, "Commodity", SerializeCommodityType05);
            SerializeSequence(writer, item.Packaging, "Packaging", SerializePackagingType01);
            SerializeSequence(writer, item.TransportDocument, "TransportDocument", SerializeTransportDocumentType01);
        }
        #endregion

        #region eMCF Helpers

        /// <summary>
        /// Sorting helper for manifest items, keyed by ManifestItemNumber instead of a goods item
        /// number. Duplicate numbers throw, and elements come out in ascending number order with a
        /// 1-based seq.
        /// </summary>
        private static void SerializeManifestItemSequence(XmlWriter writer, ManifestItemType[] items, string tagName, Action<XmlWriter, ManifestItemType, int> f1)
        {
            var dict = new Dictionary<int, ManifestItemType>();
            foreach (var itemIndex in items)
                dict.Add(itemIndex.ManifestItemNumber, itemIndex);
            int cnt = 1;
            foreach (var pair in dict.OrderBy(x => x.Key))
            {
                writer.WriteStartElement(tagName);
                f1(writer, pair.Value, cnt);
                cnt++;
                writer.WriteEndElement();
            }
        }

        private static void SerializeManifestItemType(XmlWriter writer, ManifestItemType item, int seq)
        {
            // The manifest item number comes from the item itself, so the order produced by the
            // sequence helper matches these values.
            WriteTag(writer, "manifestItemNumber", item.ManifestItemNumber);
            SerializeComplexType(writer, item.TransportDocumentData, "TransportDocumentData", SerializeTransportDocumentDataType);
        }

        #endregion

        /// <summary>
        /// A commodity here carries only its goods measure; description and codes are not written
        /// by this variant.
        /// </summary>
        private static void SerializeCommodityType05(XmlWriter writer, CommodityType05 data)
        {
            SerializeNonEmptyComplexType(writer, data.GoodsMeasure, "GoodsMeasure", SerializeGoodsMeasureType09);
        }
        private static void SerializeGoodsMeasureType09(XmlWriter writer, GoodsMeasureType09 data)
        {
            // Masses of zero or below are skipped. Gross mass is formatted with "0.###", so
            // 1.23456 is written as "1.235".
            if (data.GrossMass > 0)
                WriteNonEmptyTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            if (data.NetMass > 0)
                WriteNonEmptyTag(writer, "netMass", XmlConvert.ToString(data.NetMass));
        }

        private static void SerializeConsignmentType02(XmlWriter writer, ConsignmentType02 data)
        {
            WriteNonEmptyTag(writer, "modeOfTransportAtTheBorder", data.ModeOfTransportAtTheBorder);
            WriteNonEmptyTag(writer, "referenceNumberUCR", data.ReferenceNumberUCR);
            // ExitCarrier goes to SerializeComplexType, whereas ActiveBorderTransportMeans below
            // goes to the NonEmpty variant.
            SerializeComplexType(writer, data.ExitCarrier, "ExitCarrier", SerializeExitCarrierType02);
            SerializeSequenceIndexSequenceNumberWithDiscrepancies(writer, data.TransportEquipment, "TransportEquipment", SerializeTransportEquipmentType02);
            // The single LocationOfGoods object is wrapped in a one-element array so it goes
            // through SerializeSequence like the repeated children.
            SerializeSequence(writer, new LocationOfGoodsType02[] { data.LocationOfGoods }, "LocationOfGoods", SerializeLocationOfGoodsType02);
            SerializeNonEmptyComplexType(writer, data.ActiveBorderTransportMeans, "ActiveBorderTransportMeans", SerializeActiveBorderTransportMeansType03);
            SerializeSequenceIndexSequenceNumberWithDiscrepancies(writer, data.TransportDocument, "TransportDocument", SerializeTransportDocumentType01);
        }
        private static void SerializeSupportingDocumentType(XmlWriter writer, SupportingDocumentType item, int seq)
        {
            // The seq value from the sequence helper becomes the sequenceNumber; type and
            // referenceNumber go through WriteTag, the remaining fields through WriteNonEmptyTag.
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
            WriteNonEmptyTag(writer, "documentLineItemNumber", item.DocumentLineItemNumber);
            WriteNonEmptyTag(writer, "issuingAuthorityName", item.IssuingAuthorityName);
            // DateTime.MinValue stands for "no validity date", and the element is then skipped.
            // Otherwise only the date part is kept and written as yyyy-MM-dd, so any time of day
            // is dropped.
            if (item.DateOfValidity != DateTime.MinValue)
                WriteNonEmptyTag(writer, "validityDate", XmlConvert.ToString(item.DateOfValidity.Date, "yyyy-MM-dd"));
        }
        /// <summary>
        /// Extends the plain supporting document with unit, quantity, currency and amount, each
        /// passed to WriteNonEmptyTag after the validity date.
        /// </summary>
        private static void SerializeSupportingDocumentType04(XmlWriter writer, SupportingDocumentType04 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
            WriteNonEmptyTag(writer, "documentLineItemNumber", item.DocumentLineItemNumber);
            WriteNonEmptyTag(writer, "issuingAuthorityName", item.IssuingAuthorityName);
            if (item.DateOfValidity != DateTime.MinValue)
                WriteNonEmptyTag(writer, "validityDate", XmlConvert.ToString(item.DateOfValidity.Date, "yyyy-MM-dd"));

            WriteNonEmptyTag(writer, "measurementUnitAndQualifier", item.MeasurementUnitAndQualifier);
            // A zero quantity is turned into an empty string instead of "0". Other values keep up
            // to six decimals, so 2.5 is written as "2.5".
            WriteNonEmptyTag(writer, "quantity", item.Quantity == 0 ? "" : item.Quantity.ToString("0.######", CultureInfo.InvariantCulture));
            WriteNonEmptyTag(writer, "currency", item.Currency);
            // A zero amount is also passed on as empty. Other amounts always get exactly two
            // decimals with a dot, so 12.5 is written as "12.50".
            WriteNonEmptyTag(writer, "amount", item.Amount == 0 ? "" : item.Amount.ToString("0.00", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// This variant writes only the position, type and reference number, with no optional
        /// fields or date.
        /// </summary>
        private static void SerializeSupportingDocumentType06(XmlWriter writer, SupportingDocumentType06 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
        }
        /// <summary>
        /// Same three fields as SupportingDocumentType06; used for the consignment and
        /// consignment-item supporting documents above.
        /// </summary>
        private static void SerializeSupportingDocumentType08(XmlWriter writer, SupportingDocumentType08 item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteTag(writer, "referenceNumber", item.ReferenceNumber);
        }
        /// <summary>
        /// type goes to WriteTag, while referenceNumber goes to WriteNonEmptyTag.
        /// </summary>
        private static void SerializeAdditionalReferenceType(XmlWriter writer, AdditionalReferenceType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "type", item.Type);
            WriteNonEmptyTag(writer, "referenceNumber", item.ReferenceNumber);
        }
        /// <summary>
        /// code goes to WriteTag, while text goes to WriteNonEmptyTag.
        /// </summary>
        private static void SerializeAdditionalInformationType(XmlWriter writer, AdditionalInformationType item, int seq)
        {
            WriteTag(writer, "sequenceNumber", seq.ToString());
            WriteTag(writer, "code", item.Code);
            WriteNonEmptyTag(writer, "text", item.Text);
        }

        /// <summary>
        /// Writes the consignment section of this message variant. Compared with ConsignmentType23
        /// it adds transport modes, departure and active border means, and it has no consignment
        /// items.
        /// </summary>
        private static void SerializeConsignmentType05(XmlWriter writer, ConsignmentType05 data)
        {
            // The boolean becomes "1" or "0" and is always written, so false produces "0" rather
            // than leaving the element out.
            WriteTag(writer, "containerIndicator", (data.ContainerIndicator ? "1" : "0"));


            WriteNonEmptyTag(writer, "inlandModeOfTransport", data.InlandModeOfTransport);
            WriteNonEmptyTag(writer, "modeOfTransportAtTheBorder", data.ModeOfTransportAtTheBorder);
            // Same date-dependent rule as in ConsignmentType23: after TPEndDate a zero gross mass
            // is written as "0", before that it is skipped.
            if (DateTime.UtcNow.Date > TPEndDate)
                WriteTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            else if (data.GrossMass != 0)
                WriteNonEmptyTag(writer, "grossMass", data.GrossMass.ToString("0.###", CultureInfo.InvariantCulture));
            WriteNonEmptyTag(writer, "referenceNumberUCR", data.ReferenceNumberUCR);

            SerializeNonEmptyComplexType(writer, data.Carrier, "Carrier", SerializeCarrierType01);
            SerializeNonEmptyComplexType(writer, data.Consignor, "Consignor", SerializeConsignorType03);
            SerializeNonEmptyComplexType(writer, data.Consignee, "Consignee", SerializeConsigneeType03);
            SerializeSequence(writer, data.TransportEquipment, "TransportEquipment", SerializeTransportEquipmentType07);
            SerializeNonEmptyComplexType(writer, data.LocationOfGoods, "LocationOfGoods", SerializeLocationOfGoodsType);
            SerializeSequence(writer, data.DepartureTransportMeans, "DepartureTransportMeans", SerializeDepartureTransportMeansType);
            SerializeSequenceIndexSeq(writer, data.CountryOfRoutingOfConsignment, "CountryOfRoutingOfConsignment", SerializeCountryOfRoutingOfConsignmentType);
            SerializeNonEmptyComplexType(writer, data.ActiveBorderTransportMeans, "ActiveBorderTransportMeans", SerializeActiveBorderTransportMeansType);
            // Each transport document is copied into a TransportDocumentType carrying only Type
            // and ReferenceNumber, so the shared SerializeTransportDocumentType writer can be
            // reused. Any other fields of the source documents are not written.
            SerializeSequence(writer, data.TransportDocument.Select(x => new TransportDocumentType(x.Type, x.ReferenceNumber)).ToArray(), "TransportDocument", SerializeTransportDocumentType);
            SerializeNonEmptyComplexType(writer, data.TransportCharges, "TransportCharges", SerializeTransportChargesType);
        }
    }
}
