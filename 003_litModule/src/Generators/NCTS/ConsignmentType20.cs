/*
 * Regular consignment data for the whole shipment: dispatch and destination countries, transport
 * modes, gross mass, the UCR reference, and the carrier, consignor and consignee. It also holds
 * arrays of supply chain actors, equipment, departure and border transport means, routing
 * countries, documents, references, additional information and house consignments. Single parties
 * and places are nested values, while repeating elements are arrays. The constructor takes one
 * argument per field in declaration order and assigns each without checks or defaults. Unlike
 * ConsignmentType05, the parties use dedicated types with their own IsEmpty, and gross mass is a
 * decimal.
 */
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Opis informacija o regularnoj pošiljci na nivou cele pošiljke.
    /// </summary>
    struct ConsignmentType20
    {
        /// <inheritdoc cref="GenData.I6"/>
        public string CountryOfDispatch;
        /// <inheritdoc cref="GenData.I6"/>
        public string CountryOfDestination;
        /// <inheritdoc cref="GenData.OE5"/>
        public bool ContainerIndicator;
        /// <inheritdoc cref="GenData.IEXAA"/>
        public string InlandModeOfTransport;
        /// <inheritdoc cref="GenData.I115"/>
        public string ModeOfTransportAtTheBorder;
        /// <inheritdoc cref="GenData.I035"/>
        public decimal GrossMass;
        /// <inheritdoc cref="GenData.I152"/>
        public string ReferenceNumberUCR;
        /// <inheritdoc cref="GenData.CarrierType04"/>
        public CarrierType04 Carrier;
        /// <inheritdoc cref="GenData.ConsignorType07"/>
        public ConsignorType07 Consignor;
        /// <inheritdoc cref="GenData.ConsigneeType05"/>
        public ConsigneeType05 Consignee;
        /// <inheritdoc cref="GenData.AdditionalSupplyChainActorType"/>
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor;
        /// <inheritdoc cref="GenData.TransportEquipmentType01"/>
        public TransportEquipmentType01_03_06[] TransportEquipment;
        /// <inheritdoc cref="GenData.LocationOfGoodsType05"/>
        public LocationOfGoodsType05 LocationOfGoods;
        /// <inheritdoc cref="GenData.DepartureTransportMeansType03"/>
        public DepartureTransportMeansType03_05[] DepartureTransportMeans;
        /// <inheritdoc cref="GenData.CountryOfRoutingOfConsignmentType"/>
        public CountryOfRoutingOfConsignmentType01[] CountryOfRoutingOfConsignment;
        /// <inheritdoc cref="GenData.ActiveBorderTransportMeansType"/>
        public ActiveBorderTransportMeansType02[] ActiveBorderTransportMeans;
        /// <inheritdoc cref="GenData.PlaceOfLoadingType03"/>
        public PlaceOfLoadingType03 PlaceOfLoading;
        /// <inheritdoc cref="GenData.PlaceOfUnloadingType"/>
        public PlaceOfUnloadingType01 PlaceOfUnloading;
        /// <inheritdoc cref="GenData.PreviousDocumentType09"/>
        public PreviousDocumentType09_10[] PreviousDocument;
        /// <inheritdoc cref="GenData.SupportingDocumentType05"/>
        public SupportingDocumentType05[] SupportingDocument;
        /// <inheritdoc cref="GenData.TransportDocumentType03"/>
        public TransportDocumentType03_04_05[] TransportDocument;
        /// <inheritdoc cref="GenData.AdditionalReferenceType05"/>
        public AdditionalReferenceType05_06_07_08[] AdditionalReference;
        /// <inheritdoc cref="GenData.AdditionalInformationType"/>
        public AdditionalInformationType03[] AdditionalInformation;
        /// <inheritdoc cref="GenData.TransportChargesType"/>
        public TransportChargesType TransportCharges;
        /// <inheritdoc cref="GenData.HouseConsignmentType10"/>
        public HouseConsignmentType10[] HouseConsignment;

        /// <summary>
        /// Takes twenty-five parameters in field order. Nothing is validated, so empty strings, a
        /// zero gross mass or null arrays are stored as given.
        /// </summary>
        public ConsignmentType20(string countryOfDispatch, string countryOfDestination, bool containerIndicator, string inlandModeOfTransport, string modeOfTransportAtTheBorder, decimal grossMass, string referenceNumberUCR, CarrierType04 carrier, ConsignorType07 consignor, ConsigneeType05 consignee, AdditionalSupplyChainActorType[] additionalSupplyChainActor, TransportEquipmentType01_03_06[] transportEquipment, LocationOfGoodsType05 locationOfGoods, DepartureTransportMeansType03_05[] departureTransportMeans, CountryOfRoutingOfConsignmentType01[] countryOfRoutingOfConsignment, ActiveBorderTransportMeansType02[] activeBorderTransportMeans, PlaceOfLoadingType03 placeOfLoading, PlaceOfUnloadingType01 placeOfUnloading, PreviousDocumentType09_10[] previousDocument, SupportingDocumentType05[] supportingDocument, TransportDocumentType03_04_05[] transportDocument, AdditionalReferenceType05_06_07_08[] additionalReference, AdditionalInformationType03[] additionalInformation, TransportChargesType transportCharges, HouseConsignmentType10[] houseConsignment)
        {
            // Dispatch and destination country reuse one doc reference and differ only by field.
            CountryOfDispatch = countryOfDispatch;
            CountryOfDestination = countryOfDestination;
            ContainerIndicator = containerIndicator;
            InlandModeOfTransport = inlandModeOfTransport;
            ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            // Decimal keeps exact values such as 1250.5, and 0m is stored like any other value.
            GrossMass = grossMass;
            ReferenceNumberUCR = referenceNumberUCR;
            // Carrier, Consignor and Consignee are structs, so these assignments copy them;
            // reassigning fields on the caller's variable later does not affect this consignment.
            Carrier = carrier;
            Consignor = consignor;
            Consignee = consignee;
            // Arrays are kept by reference, not copied: a caller that later replaces an element,
            // say index 0, changes what this struct holds.
            AdditionalSupplyChainActor = additionalSupplyChainActor;
            TransportEquipment = transportEquipment;
            LocationOfGoods = locationOfGoods;
            DepartureTransportMeans = departureTransportMeans;
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            ActiveBorderTransportMeans = activeBorderTransportMeans;
            // Place of loading and unloading are single values, not arrays, so each consignment
            // carries one of each.
            PlaceOfLoading = placeOfLoading;
            PlaceOfUnloading = placeOfUnloading;
            PreviousDocument = previousDocument;
            SupportingDocument = supportingDocument;
            TransportDocument = transportDocument;
            AdditionalReference = additionalReference;
            AdditionalInformation = additionalInformation;
            // TransportCharges is a single value, while HouseConsignment below is an array.
            TransportCharges = transportCharges;
            // House consignments are stored as given; a null array and an empty array both pass
            // through unchanged.
            HouseConsignment = houseConsignment;
        }
    }
}
