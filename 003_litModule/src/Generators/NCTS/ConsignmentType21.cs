/*
 * Goods and transport information for the complete consignment: a container flag, the carrier as
 * EntityType, the location of goods, and arrays of supply chain actors, transport equipment,
 * previous, supporting and transport documents, additional references, additional information and
 * consignment items. TransportEquipment uses the AES TransportEquipmentType05 through the alias
 * above rather than an NCTS equipment type. The constructor assigns each argument to its field in
 * declaration order without validation.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using lit.Module.BusinessObjects.NCTS;
using TransportEquipmentType05 = lit.Module.Generators.AES.TransportEquipmentType05;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Informacije koje se odnose na robu i transport na kompletnoj pošiljci.
    /// </summary>
    struct ConsignmentType21
    {
        /// <inheritdoc cref="GenData.OE5"/>
        public bool ContainerIndicator;
        /// <inheritdoc cref="GenData.CarrierType03"/>
        public EntityType Carrier;
        /// <inheritdoc cref="GenData.AdditionalSupplyChainActorType"/>
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        /// <inheritdoc cref="GenData.TransportEquipmentType05"/>
        public TransportEquipmentType05[] TransportEquipment;
        /// <inheritdoc cref="GenData.LocationOfGoodsType05"/>
        public LocationOfGoodsType05 LocationOfGoods;
        /// <inheritdoc cref="GenData.PreviousDocumentType09"/>
        public PreviousDocumentType09_10[] PreviousDocument;
        /// <inheritdoc cref="GenData.SupportingDocumentType05"/>
        public SupportingDocumentType03[] SupportingDocument;
        /// <inheritdoc cref="GenData.TransportDocumentType03"/>
        public TransportDocumentType03_04_05[] TransportDocument;
        /// <inheritdoc cref="GenData.AdditionalReferenceType05"/>
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        /// <inheritdoc cref="GenData.AdditionalInformationType"/>
        public AdditionalInformationType03[] AdditionalInformation;
        /// <inheritdoc cref="GenData.ConsignmentItemType01"/>
        public ConsignmentItemType09[] ConsignmentItem;

        /// <summary>
        /// Takes eleven parameters matching the field order. Arrays are stored by reference, so
        /// null stays null and later element changes by the caller show through.
        /// </summary>
        public ConsignmentType21(bool containerIndicator, EntityType carrier, AdditionalSupplyChainActorType[] additionalSupplyChainActor, TransportEquipmentType05[] transportEquipment, LocationOfGoodsType05 locationOfGoods, PreviousDocumentType09_10[] previousDocument, SupportingDocumentType03[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, ConsignmentItemType09[] consignmentItem)
        {
            ContainerIndicator = containerIndicator;
            // Carrier is an EntityType here, whereas ConsignmentType20 uses CarrierType04.
            Carrier = carrier;
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            // Equipment entries here are values of the AES type, so the NCTS
            // TransportEquipmentType01_03_06 arrays used by other consignment structs cannot be
            // assigned without conversion.
            TransportEquipment = transportEquipment;
            LocationOfGoods = locationOfGoods;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            ConsignmentItem = consignmentItem;
        }
    }
}
