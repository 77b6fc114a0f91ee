/*
 * Consignment data for the whole shipment: gross mass with its GrossMassDE flag, beside arrays of
 * transport equipment, departure means, supporting and transport documents, additional references
 * and house consignments. GrossMass is the only value with a paired DE flag, and the constructor
 * takes that flag right after it.
 */
namespace lit.Module.Generators.NCTS
{
    struct ConsignmentType06
    {
        /// <inheritdoc cref="lit.Module.Generators.GenData.I035"/>
        public decimal GrossMass;
        /// <inheritdoc cref="lit.Module.Generators.GenData.TransportEquipmentType01"/>
        public TransportEquipmentType01_03_06[] TransportEquipment;
        /// <inheritdoc cref="lit.Module.Generators.GenData.DepartureTransportMeansType04"/>
        public DepartureTransportMeansType04[] DepartureTransportMeans;
        /// <inheritdoc cref="lit.Module.Generators.GenData.SupportingDocumentType03"/>
        public SupportingDocumentType03[] SupportingDocument;
        /// <inheritdoc cref="lit.Module.Generators.GenData.TransportDocumentType03"/>
        public TransportDocumentType03_04_05[] TransportDocument;
        /// <inheritdoc cref="lit.Module.Generators.GenData.AdditionalReferenceType05"/>
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        /// <inheritdoc cref="lit.Module.Generators.GenData.HouseConsignmentType05"/>
        public HouseConsignmentType05[] HouseConsignment;
        /// <inheritdoc cref="lit.Module.Generators.GenData.I035"/>
        public bool GrossMassDE;

        /// <summary>
        /// GrossMassDE is the second parameter although its field is declared last. Arrays are
        /// stored by reference, so later changes to their elements show through this struct.
        /// </summary>
        public ConsignmentType06(decimal grossMass, bool grossMassDE, TransportEquipmentType01_03_06[] transportEquipment, DepartureTransportMeansType04[] departureTransportMeans, SupportingDocumentType03[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, HouseConsignmentType05[] houseConsignment)
        {
            GrossMass = grossMass;
            // Shares the GenData.I035 doc with GrossMass, as the flag attached to that value.
            GrossMassDE = grossMassDE;
            TransportEquipment = transportEquipment;
            DepartureTransportMeans = departureTransportMeans;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            HouseConsignment = houseConsignment;
        }
    }
}
