/*
 * Groups consignment-level transport data: modes of transport, the UCR reference, three parties
 * held as EntityType, a container flag, gross mass, the location of goods, and arrays of
 * equipment, departure means, routing countries and transport documents.
 * ActiveBorderTransportMeans uses the AES type through the alias above and is a single value, not
 * an array. The constructor copies each argument straight into its field with no checks, so null
 * arrays or empty strings pass through unchanged.
 */
using DevExpress.Xpo;
using static lit.Module.Generators.NCTS.NCTSFunctions;
using ActiveBorderTransportMeansType = lit.Module.Generators.AES.ActiveBorderTransportMeansType;

namespace lit.Module.Generators.NCTS
{
    struct ConsignmentType05
    {
        public string InlandModeOfTransport;
        public string ModeOfTransportAtTheBorder;
        public string ReferenceNumberUCR;
        public EntityType Carrier;
        public EntityType Consignor;
        public EntityType Consignee;
        public bool ContainerIndicator;
        /// <summary>
        /// Stored as float, so a decimal source value needs an explicit cast and keeps only about
        /// seven significant digits.
        /// </summary>
        public float GrossMass;
        public TransportEquipmentType01_03_06[] TransportEquipment;
        public LocationOfGoodsType05 LocationOfGoods;
        public ActiveBorderTransportMeansType ActiveBorderTransportMeans;
        public DepartureTransportMeansType03_04_05[] DepartureTransportMeans;
        public CountryOfRoutingOfConsignmentType[] CountryOfRoutingOfConsignment;
        public TransportDocumentType03_04_05[] TransportDocument;
        public TransportChargesType TransportCharges;

        /// <summary>
        /// Parameter order differs from field order: activeBorderTransportMeans comes after
        /// countryOfRoutingOfConsignment rather than after locationOfGoods, so positional callers
        /// must match arguments carefully.
        /// </summary>
        public ConsignmentType05(string inlandModeOfTransport, string modeOfTransportAtTheBorder, string referenceNumberUCR, EntityType carrier, EntityType consignor, EntityType consignee, bool containerIndicator, float grossMass, TransportEquipmentType01_03_06[] transportEquipment, LocationOfGoodsType05 locationOfGoods, DepartureTransportMeansType03_04_05[] departureTransportMeans, CountryOfRoutingOfConsignmentType[] countryOfRoutingOfConsignment, ActiveBorderTransportMeansType activeBorderTransportMeans, TransportDocumentType03_04_05[] transportDocument, TransportChargesType transportCharges)
        {
            InlandModeOfTransport = inlandModeOfTransport;
            ModeOfTransportAtTheBorder = modeOfTransportAtTheBorder;
            ReferenceNumberUCR = referenceNumberUCR;
            Carrier = carrier;
            Consignor = consignor;
            Consignee = consignee;
            ContainerIndicator = containerIndicator;
            GrossMass = grossMass;
            TransportEquipment = transportEquipment;
            LocationOfGoods = locationOfGoods;
            DepartureTransportMeans = departureTransportMeans;
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            ActiveBorderTransportMeans = activeBorderTransportMeans;
            TransportDocument = transportDocument;
            TransportCharges = transportCharges;
        }
    }
}
