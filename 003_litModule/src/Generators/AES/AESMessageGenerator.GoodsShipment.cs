/*
 * Writes the goods-shipment and consignment parts of an export declaration into a shared
 * XmlWriter. SerializeGoodsShipmentType05 and SerializeGoodsShipmentType06 read an
 * AESEXPGoodsShipment business object and write its shipment-level tags and document sequences.
 * They then build a consignment value object from the same object's transport, party and location
 * fields, write it under "Consignment", and write the goods items last. The two methods differ
 * only in the consignment class they build and the serializer they pass it to.
 * SerializeConsignmentType21 and SerializeConsignmentItemType02 instead stream value objects that
 * are already built, field by field, so the order of their calls is the element order in the XML.
 */
using DevExpress.Xpo;
using lit.Module.BusinessObjects.AES.EXP;
using System;
using System.Linq;
using System.Xml;

namespace lit.Module.Generators.AES
{
    public partial class AESMessageGenerator : G2BMessageGenerator
    {
        #region Goods Shipment Type

        /// <summary>
        /// Builds the GoodsShipment content for the 05 variant: it writes scalar tags first, then
        /// lookup-based sequences, then the consignment, then the goods items, all in that fixed
        /// order.
        /// </summary>
        private static void SerializeGoodsShipmentType05(XmlWriter writer, AESEXPGoodsShipment data)
        {
            // The item collection is read up front but only serialized at the very end, after the
            // Consignment element.
            XPCollection<AESEXPGoodsShipmentItem> goodsShipmentItems = data.GoodsShipmentItem;

            // Each lookup reference may be null; the ?. plus ?? "" pair turns a missing reference
            // into an empty string instead of a null dereference.
            WriteNonEmptyTag(writer, "natureOfTransaction", data.NatureOfTransaction?.Code ?? "");
            WriteNonEmptyTag(writer, "countryOfExport", data.CountryOfExport?.a2Code ?? "");
            WriteNonEmptyTag(writer, "countryOfDestination", data.CountryOfDestination?.a2Code ?? "");
            // Each linked actor row is converted from its Actor and Role pair; ToArray
            // materializes the XPO collection before SerializeSequence walks it.
            SerializeSequence(writer, data.AdditionalSupplyChainActor.Select(x => ConvertToAdditionalSupplyChainActorType(x.Actor, x.Role)).ToArray(), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            // All five delivery-term fields are bundled into one DeliveryTermsType, and the whole
            // object goes to SerializeNonEmptyComplexType, which receives it even when every field
            // is empty.
            SerializeNonEmptyComplexType(writer, new DeliveryTermsType(data.DeliveryTermsCode?.Code ?? "", data.DeliveryTermsUN_LOCODE ?? "", data.DeliveryTermsLocation ?? "", data.DeliveryTermsCountry?.a2Code ?? "", data.DeliveryTermsText ?? ""), "DeliveryTerms", SerializeDeliveryTermsType);
            SerializeNonEmptyComplexType(writer, new WareHouseType(data.WarehouseType?.Code ?? "", data.WarehouseIdentifier ?? ""), "Warehouse", SerializeWarehouseTermsType);
            SerializeSequence(writer, data.PreviousDocument.Select(x => new PreviousDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "PreviousDocument", SerializePreviousDocumentType);
            SerializeSequence(writer, data.SupportingDocument.Select(x => new SupportingDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "", x.IssuingAuthorityName ?? "", x.DateOfValidity, x.DocumentLineItemNumber)).ToArray(), "SupportingDocument", SerializeSupportingDocumentType);
            SerializeSequence(writer, data.AdditionalReference.Select(x => new AdditionalReferenceType(x.Code?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "AdditionalReference", SerializeAdditionalReferenceType);
            // The second constructor argument of AdditionalInformationType is always the empty
            // string here; only the code and the text come from the row.
            SerializeSequence(writer, data.AdditionalInformation.Select(x => new AdditionalInformationType(x.Code?.Code ?? "", "", x.Text ?? "")).ToArray(), "AdditionalInformation", SerializeAdditionalInformationType);

            // The try covers both building and writing the consignment, so an exception from a
            // conversion helper, from int.Parse or from the consignment serializer surfaces as one
            // plain Exception.
            try
            {
                // Unlike most lookups, several string fields such as ReferenceNumberUCR and the
                // location authorisation number are passed as they are, without a ?? "" fallback.
                // Goods references go through int.Parse: a DeclarationGoodsItemNumber of "12"
                // becomes 12, while "12a" or an empty string throws a FormatException, which the
                // catch below rewraps.
                ConsignmentType05 consignment = new ConsignmentType05(
                    data.InlandModeOfTransport?.Code ?? "",
                    data.ModeOfTransportAtTheBorder?.Code ?? "",
                    data.ReferenceNumberUCR,
                    ConvertToCarrierType01(data.Carrier),
                    ConvertToConsignorType03(data.Consignor),
                    ConvertToConsigneeType03(data.Consignee),
                    data.ContainerIndicator,
                    data.GrossMass,
                    data.TransportEquipment.Select(x => new TransportEquipmentType07(
                        x.ContainerIdentificationNumber,
                        x.NumberOfSeals,
                        x.Seal.Select(s => new SealType04(s.Identifier)).ToArray(),
                        x.GoodsReference.Select(y => new GoodsReferenceType(int.Parse(y.DeclarationGoodsItemNumber))).ToArray())).ToArray(),
                    new LocationOfGoodsType(
                        data.LocationOfGoodsType?.Code ?? "",
                        data.LocationOfGoodsQualifierOfIdentification?.Code ?? "",
                        data.LocationOfGoodsAuthorisationNumber,
                        data.LocationOfGoodsAdditionalIdentifier,
                        data.LocationOfGoodsUN_LOCODE,
                        new CustomsOfficeType(data.LocationOfGoodsCustomsOffice?.ReferenceNumber ?? ""),
                        new GNSSType(data.LocationOfGoodsGNSSLatitude, data.LocationOfGoodsGNSSLongitude),
                        new EconomicOperatorType(data.LocationOfGoodsGNSSEconomicOperator?.EORI ?? ""),
                        new AddressType(data.LocationOfGoodsAddressStreetAndNumber, data.LocationOfGoodsAddressPostcode, data.LocationOfGoodsAddressCity, data.LocationOfGoodsAddressCountry?.a2Code ?? ""),
                        new PostcodeAddressType(data.LocationOfGoodsPostcodeAddressHouseNumber, data.LocationOfGoodsPostcodeAddressPostcode, data.LocationOfGoodsPostcodeAddressCountry?.a2Code ?? ""),
                        ConvertToContactPersonType(data.LocationOfGoodsContactPerson)),
                    data.DepartureTransportMeans.Select(x => new DepartureTransportMeansType(x.Code?.Code ?? "", x.IdentificationNumber ?? "", x.Nationality?.a2Code ?? "")).ToArray(),
                    data.CountryOfRoutingOfConsignment.Select(x => new CountryOfRoutingOfConsignmentType(x.Country?.a2Code ?? "", x.Seq)).ToArray(),
                    new ActiveBorderTransportMeansType(data.ActiveBorderTransportMeansTypeOfIdentification?.Code ?? "", data.ActiveBorderTransportMeansIdentificationNumber ?? "", data.ActiveBorderTransportMeansNationality?.a2Code ?? ""),
                    data.TransportDocument.Select(x => new TransportDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(),
                    new TransportChargesType(data.MethodOfPayment?.Code ?? ""));

                // Writes the assembled object under the "Consignment" element using the 05
                // consignment serializer.
                SerializeComplexType(writer, consignment, "Consignment", SerializeConsignmentType05);
            }
            catch (Exception ex)
            {
                // Only the fixed prefix and the inner exception's Message are kept; the original
                // exception is not attached as InnerException.
                throw new Exception($"Consignment element nije ispravan {ex.Message}");
            }

            // Goods items are written after the consignment, each under "GoodsItem" through
            // SerializeGoodsShipmentItemType15.
            SerializeGoodsShipmentItemSequence(writer, goodsShipmentItems, "GoodsItem", SerializeGoodsShipmentItemType15);
        }
        /// <summary>
        /// Same sequence as SerializeGoodsShipmentType05, except that it builds a ConsignmentType06
        /// and writes it with SerializeConsignmentType06; a change to one method's shipment-level
        /// tags likely needs the same change in the other.
        /// </summary>
        private static void SerializeGoodsShipmentType06(XmlWriter writer, AESEXPGoodsShipment data)
        {
            // As in the 05 variant, the items are captured here and written only after the
            // consignment.
            XPCollection<AESEXPGoodsShipmentItem> goodsShipmentItems = data.GoodsShipmentItem;

            WriteNonEmptyTag(writer, "natureOfTransaction", data.NatureOfTransaction?.Code ?? "");
            WriteNonEmptyTag(writer, "countryOfExport", data.CountryOfExport?.a2Code ?? "");
            WriteNonEmptyTag(writer, "countryOfDestination", data.CountryOfDestination?.a2Code ?? "");
            SerializeSequence(writer, data.AdditionalSupplyChainActor.Select(x => ConvertToAdditionalSupplyChainActorType(x.Actor, x.Role)).ToArray(), "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            SerializeNonEmptyComplexType(writer, new DeliveryTermsType(data.DeliveryTermsCode?.Code ?? "", data.DeliveryTermsUN_LOCODE ?? "", data.DeliveryTermsLocation ?? "", data.DeliveryTermsCountry?.a2Code ?? "", data.DeliveryTermsText ?? ""), "DeliveryTerms", SerializeDeliveryTermsType);
            SerializeNonEmptyComplexType(writer, new WareHouseType(data.WarehouseType?.Code ?? "", data.WarehouseIdentifier ?? ""), "Warehouse", SerializeWarehouseTermsType);
            SerializeSequence(writer, data.PreviousDocument.Select(x => new PreviousDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "PreviousDocument", SerializePreviousDocumentType);
            SerializeSequence(writer, data.SupportingDocument.Select(x => new SupportingDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "", x.IssuingAuthorityName ?? "", x.DateOfValidity, x.DocumentLineItemNumber)).ToArray(), "SupportingDocument", SerializeSupportingDocumentType);
            SerializeSequence(writer, data.AdditionalReference.Select(x => new AdditionalReferenceType(x.Code?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(), "AdditionalReference", SerializeAdditionalReferenceType);
            SerializeSequence(writer, data.AdditionalInformation.Select(x => new AdditionalInformationType(x.Code?.Code ?? "", "", x.Text ?? "")).ToArray(), "AdditionalInformation", SerializeAdditionalInformationType);

            // As in the 05 variant, a failure while building or writing the consignment is
            // rethrown with only the prefix and the message text.
            try
            {
                // Constructor arguments match the 05 variant one for one; only the target type
                // differs, so any non-numeric goods-item number still throws inside int.Parse.
                ConsignmentType06 consignment = new ConsignmentType06(
                    data.InlandModeOfTransport?.Code ?? "",
                    data.ModeOfTransportAtTheBorder?.Code ?? "",
                    data.ReferenceNumberUCR,
                    ConvertToCarrierType01(data.Carrier),
                    ConvertToConsignorType03(data.Consignor),
                    ConvertToConsigneeType03(data.Consignee),
                    data.ContainerIndicator,
                    data.GrossMass,
                    data.TransportEquipment.Select(x => new TransportEquipmentType07(
                        x.ContainerIdentificationNumber,
                        x.NumberOfSeals,
                        x.Seal.Select(s => new SealType04(s.Identifier)).ToArray(),
                        x.GoodsReference.Select(y => new GoodsReferenceType(int.Parse(y.DeclarationGoodsItemNumber))).ToArray())).ToArray(),
                    new LocationOfGoodsType(
                        data.LocationOfGoodsType?.Code ?? "",
                        data.LocationOfGoodsQualifierOfIdentification?.Code ?? "",
                        data.LocationOfGoodsAuthorisationNumber,
                        data.LocationOfGoodsAdditionalIdentifier,
                        data.LocationOfGoodsUN_LOCODE,
                        new CustomsOfficeType(data.LocationOfGoodsCustomsOffice?.ReferenceNumber ?? ""),
                        new GNSSType(data.LocationOfGoodsGNSSLatitude, data.LocationOfGoodsGNSSLongitude),
                        new EconomicOperatorType(data.LocationOfGoodsGNSSEconomicOperator?.EORI ?? ""),
                        new AddressType(data.LocationOfGoodsAddressStreetAndNumber, data.LocationOfGoodsAddressPostcode, data.LocationOfGoodsAddressCity, data.LocationOfGoodsAddressCountry?.a2Code ?? ""),
                        new PostcodeAddressType(data.LocationOfGoodsPostcodeAddressHouseNumber, data.LocationOfGoodsPostcodeAddressPostcode, data.LocationOfGoodsPostcodeAddressCountry?.a2Code ?? ""),
                        ConvertToContactPersonType(data.LocationOfGoodsContactPerson)),
                    data.DepartureTransportMeans.Select(x => new DepartureTransportMeansType(x.Code?.Code ?? "", x.IdentificationNumber ?? "", x.Nationality?.a2Code ?? "")).ToArray(),
                    data.CountryOfRoutingOfConsignment.Select(x => new CountryOfRoutingOfConsignmentType(x.Country?.a2Code ?? "", x.Seq)).ToArray(),
                    new ActiveBorderTransportMeansType(data.ActiveBorderTransportMeansTypeOfIdentification?.Code ?? "", data.ActiveBorderTransportMeansIdentificationNumber ?? "", data.ActiveBorderTransportMeansNationality?.a2Code ?? ""),
                    data.TransportDocument.Select(x => new TransportDocumentType(x.Type?.Code ?? "", x.ReferenceNumber ?? "")).ToArray(),
                    new TransportChargesType(data.MethodOfPayment?.Code ?? ""));

                // Uses the 06 consignment serializer, which is the point where this variant
                // diverges from the 05 one.
                SerializeComplexType(writer, consignment, "Consignment", SerializeConsignmentType06);
            }
            catch (Exception ex)
            {
                throw new Exception($"Consignment element nije ispravan {ex.Message}");
            }

            // Both goods-shipment variants share the same item serializer,
            // SerializeGoodsShipmentItemType15.
            SerializeGoodsShipmentItemSequence(writer, goodsShipmentItems, "GoodsItem", SerializeGoodsShipmentItemType15);
        }
        #endregion
        #region ConsignmentType21

        /// <summary>
        /// Writes an already-built ConsignmentType21 with no lookups or conversions of its own, so
        /// every null fallback has to be handled by whoever builds data.
        /// </summary>
        private static void SerializeConsignmentType21(XmlWriter writer, ConsignmentType21 data)
        {
            // containerIndicator is written through WriteNonEmptyTag as the first child element.
            WriteNonEmptyTag(writer, "containerIndicator", data.ContainerIndicator);
            // The carrier is written through the generic SerializeEntityType rather than a
            // carrier-specific serializer.
            SerializeNonEmptyComplexType(writer, data.Carrier, "Carrier", SerializeEntityType);
            SerializeSequence(writer, data.AdditionalSupplyChainActor, "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            // Transport equipment uses the 05 equipment serializer, while the goods-shipment path
            // above builds TransportEquipmentType07 objects.
            SerializeSequence(writer, data.TransportEquipment, "TransportEquipment", SerializeTransportEquipmentType05);
            SerializeNonEmptyComplexType(writer, data.LocationOfGoods, "LocationOfGoods", SerializeLocationOfGoodsType);
            SerializeSequence(writer, data.PreviousDocument, "PreviousDocument", SerializePreviousDocumentType);
            // Supporting documents here go through SerializeSupportingDocumentType06, not the
            // SerializeSupportingDocumentType used at shipment level.
            SerializeSequence(writer, data.SupportingDocument, "SupportingDocument", SerializeSupportingDocumentType06);
            // TransportDocument comes after PreviousDocument and SupportingDocument here; moving
            // this call would move the element in the output.
            SerializeSequence(writer, data.TransportDocument, "TransportDocument", SerializeTransportDocumentType);
            SerializeSequence(writer, data.AdditionalReference, "AdditionalReference", SerializeAdditionalReferenceType);
            SerializeSequence(writer, data.AdditionalInformation, "AdditionalInformation", SerializeAdditionalInformationType);
            // Consignment items are written last, through a dedicated sequence helper whose
            // callback takes an extra int argument.
            SerializeConsignmentItemType02Sequence(writer, data.ConsignmentItem, "ConsignmentItem", SerializeConsignmentItemType02);
        }
        /// <summary>
        /// Writes one consignment item's children in a fixed order: the item number first, then the
        /// actor, packaging, document, reference and information sequences.
        /// </summary>
        private static void SerializeConsignmentItemType02(XmlWriter writer, ConsignmentItemType02 item, int seq)
        {
            // Uses WriteTag rather than WriteNonEmptyTag, so the item number element is written
            // regardless of its value.
            WriteTag(writer, "declarationGoodsItemNumber", item.DeclarationGoodsItemNumber);
            SerializeSequence(writer, item.AdditionalSupplyChainActor, "AdditionalSupplyChainActor", SerializeAdditionalSupplyChainActorType);
            // Packaging is written through the 04 packaging serializer, between the supply-chain
            // actors and the previous documents.
            SerializeSequence(writer, item.Packaging, "Packaging", SerializePackagingType04);
            SerializeSequence(writer, item.PreviousDocument, "PreviousDocument", SerializePreviousDocumentType);
            // Item-level supporting documents use the same 06 serializer as the consignment-level
            // ones.
            SerializeSequence(writer, item.SupportingDocument, "SupportingDocument", SerializeSupportingDocumentType06);
            SerializeSequence(writer, item.AdditionalReference, "AdditionalReference", SerializeAdditionalReferenceType);
            SerializeSequence(writer, item.AdditionalInformation, "AdditionalInformation", SerializeAdditionalInformationType);
        }
        #endregion
    }
}
