/*
 * Keeps the consignment part of a transit declaration and links it to its header and house
 * consignments. The carrier, consignor and consignee AEO flags are pushed down to the house
 * consignments as soon as the user changes them, using the matching party's AEO certificate.
 * GetAEOStatuses reports the four AEO roles together with the holder of the transit procedure from
 * the header. A save gives a warning, not an error, when no house consignment exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    // Consignment of a transit declaration (IE015 Consignment): parties, transport, location of
    // goods, the documents at consignment level and the house consignments with their items.
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-CS-HouseConsignment-1", DefaultContexts.Save, "HouseConsignment.Count() > 0",
        CustomMessageTemplate = "Pošiljka mora imati barem jednu kućnu pošiljku.", ResultType = ValidationResultType.Warning, SkipNullOrEmptyValues = false)]
    public class NCTSTRAConsignment : BaseObject
    {
        /// <summary>
        /// The backing fields are grouped by type; each one is read and written only through its
        /// property's SetPropertyValue, which tracks changes.
        /// </summary>
        Country _CountryOfDispatch, _CountryOfDestination;
        bool _ContainerIndicator, _CarrierAEO, _ConsignorAEO, _ConsigneeAEO;
        RDTransportMode _InlandModeOfTransport, _ModeOfTransportAtTheBorder;
        decimal _GrossMass;
        string _ReferenceNumberUCR, _LocationOfGoodsUN_LOCODE, _LocationOfGoodsAuthorisationNumber, _LocationOfGoodsAdditionalIdentifier, _PlaceOfLoadingLocation, _PlaceOfUnloadingLocation;
        Party _Carrier, _Consignor, _Consignee;
        ContactPerson _Driver;
        RDTypeOfLocation _LocationOfGoodsType;
        RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        CustomsOffice _LocationOfGoodsCustomsOffice;
        RDTransportChargesMethodOfPayment _MethodOfPayment;
        /// <summary>
        /// Plain reference to the owning header, without an association; it is hidden in the detail
        /// view.
        /// </summary>
        NCTSTRAHeader _Header;

        public NCTSTRAConsignment(Session session) : base(session) { }

        /// <summary>
        /// Returns the four roles always in the same order: holder, carrier, consignor, consignee.
        /// A missing party gives an empty certificate, and a missing header gives false for the
        /// holder flag.
        /// </summary>
        internal List<AEOStatus> GetAEOStatuses()
        {
            return new List<AEOStatus>
            {
                new AEOStatus("HolderOfTheTransitProcedure", Header?.HolderOfTheTransitProcedure?.AEOCertificate ?? "", Header?.HolderOfTheTransitProcedureAEO ?? false),
                new AEOStatus("Carrier", Carrier?.AEOCertificate ?? "", CarrierAEO),
                new AEOStatus("Consignor", Consignor?.AEOCertificate ?? "", ConsignorAEO),
                new AEOStatus("Consignee", Consignee?.AEOCertificate ?? "", ConsigneeAEO),
            };
        }

        // The AEO additional references are kept on the items, so the flag is passed down to them.
        internal void AdjustAEOStatus(string role, string cert, bool status)
        {
            // Each house consignment receives the same role, certificate and flag and applies them
            // to its own items.
            foreach (var hc in HouseConsignment)
                hc.AdjustAEOStatus(role, cert, status);
        }

        public Country CountryOfDispatch { get { return _CountryOfDispatch; } set { SetPropertyValue(nameof(CountryOfDispatch), ref _CountryOfDispatch, value); } }
        public Country CountryOfDestination { get { return _CountryOfDestination; } set { SetPropertyValue(nameof(CountryOfDestination), ref _CountryOfDestination, value); } }
        public bool ContainerIndicator { get { return _ContainerIndicator; } set { SetPropertyValue(nameof(ContainerIndicator), ref _ContainerIndicator, value); } }
        public RDTransportMode InlandModeOfTransport { get { return _InlandModeOfTransport; } set { SetPropertyValue(nameof(InlandModeOfTransport), ref _InlandModeOfTransport, value); } }
        public RDTransportMode ModeOfTransportAtTheBorder { get { return _ModeOfTransportAtTheBorder; } set { SetPropertyValue(nameof(ModeOfTransportAtTheBorder), ref _ModeOfTransportAtTheBorder, value); } }
        /// <summary>
        /// Read-only in the UI; no code in this class assigns it.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefault("AllowEdit", "False")]
        public decimal GrossMass { get { return _GrossMass; } set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); } }
        public string ReferenceNumberUCR { get { return _ReferenceNumberUCR; } set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); } }
        public Party Carrier { get { return _Carrier; } set { SetPropertyValue(nameof(Carrier), ref _Carrier, value); } }
        public bool CarrierAEO
        {
            get { return _CarrierAEO; }
            // Propagation happens only on a user-side change, not while the object is loaded or
            // saved, so values read back from storage never rewrite the house consignments. The
            // certificate is taken from the current Carrier; changing the Carrier afterwards does
            // not push it again.
            set { SetPropertyValue(nameof(CarrierAEO), ref _CarrierAEO, value); if (!IsSaving && !IsLoading) AdjustAEOStatus("Carrier", Carrier?.AEOCertificate ?? "", value); }
        }
        public Party Consignor { get { return _Consignor; } set { SetPropertyValue(nameof(Consignor), ref _Consignor, value); } }
        public bool ConsignorAEO
        {
            get { return _ConsignorAEO; }
            // Same rule as CarrierAEO, using the Consignor's certificate.
            set { SetPropertyValue(nameof(ConsignorAEO), ref _ConsignorAEO, value); if (!IsSaving && !IsLoading) AdjustAEOStatus("Consignor", Consignor?.AEOCertificate ?? "", value); }
        }
        public Party Consignee { get { return _Consignee; } set { SetPropertyValue(nameof(Consignee), ref _Consignee, value); } }
        public bool ConsigneeAEO
        {
            get { return _ConsigneeAEO; }
            // Same rule as CarrierAEO, using the Consignee's certificate.
            set { SetPropertyValue(nameof(ConsigneeAEO), ref _ConsigneeAEO, value); if (!IsSaving && !IsLoading) AdjustAEOStatus("Consignee", Consignee?.AEOCertificate ?? "", value); }
        }
        public ContactPerson Driver { get { return _Driver; } set { SetPropertyValue(nameof(Driver), ref _Driver, value); } }
        /// <summary>
        /// The location of goods fields run from here to LocationOfGoodsCustomsOffice; the
        /// consignment stores them side by side and none of them is validated here.
        /// </summary>
        public RDTypeOfLocation LocationOfGoodsType { get { return _LocationOfGoodsType; } set { SetPropertyValue(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value); } }
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification { get { return _LocationOfGoodsQualifierOfIdentification; } set { SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value); } }
        public string LocationOfGoodsAuthorisationNumber { get { return _LocationOfGoodsAuthorisationNumber; } set { SetPropertyValue(nameof(LocationOfGoodsAuthorisationNumber), ref _LocationOfGoodsAuthorisationNumber, value); } }
        public string LocationOfGoodsAdditionalIdentifier { get { return _LocationOfGoodsAdditionalIdentifier; } set { SetPropertyValue(nameof(LocationOfGoodsAdditionalIdentifier), ref _LocationOfGoodsAdditionalIdentifier, value); } }
        public string LocationOfGoodsUN_LOCODE { get { return _LocationOfGoodsUN_LOCODE; } set { SetPropertyValue(nameof(LocationOfGoodsUN_LOCODE), ref _LocationOfGoodsUN_LOCODE, value); } }
        public CustomsOffice LocationOfGoodsCustomsOffice { get { return _LocationOfGoodsCustomsOffice; } set { SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value); } }
        public string PlaceOfLoadingLocation { get { return _PlaceOfLoadingLocation; } set { SetPropertyValue(nameof(PlaceOfLoadingLocation), ref _PlaceOfLoadingLocation, value); } }
        public string PlaceOfUnloadingLocation { get { return _PlaceOfUnloadingLocation; } set { SetPropertyValue(nameof(PlaceOfUnloadingLocation), ref _PlaceOfUnloadingLocation, value); } }
        public RDTransportChargesMethodOfPayment MethodOfPayment { get { return _MethodOfPayment; } set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); } }
        [Association("NCTSTRAConsignment - NCTSTRAAdditionalSupplyChainActor"), Aggregated]
        public XPCollection<NCTSTRAAdditionalSupplyChainActor> AdditionalSupplyChainActor { get { return GetCollection<NCTSTRAAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); } }
        [Association("NCTSTRAConsignment - NCTSTRATransportEquipment"), Aggregated]
        public XPCollection<NCTSTRATransportEquipment> TransportEquipment { get { return GetCollection<NCTSTRATransportEquipment>(nameof(TransportEquipment)); } }
        [Association("NCTSTRAConsignment - NCTSTRADepartureTransportMeans"), Aggregated]
        public XPCollection<NCTSTRADepartureTransportMeans> DepartureTransportMeans { get { return GetCollection<NCTSTRADepartureTransportMeans>(nameof(DepartureTransportMeans)); } }
        [Association("NCTSTRAConsignment - NCTSTRACountryOfRoutingOfConsignment"), Aggregated]
        public XPCollection<NCTSTRACountryOfRoutingOfConsignment> CountryOfRoutingOfConsignment { get { return GetCollection<NCTSTRACountryOfRoutingOfConsignment>(nameof(CountryOfRoutingOfConsignment)); } }
        [Association("NCTSTRAConsignment - NCTSTRAActiveBorderTransportMeans"), Aggregated]
        public XPCollection<NCTSTRAActiveBorderTransportMeans> ActiveBorderTransportMeans { get { return GetCollection<NCTSTRAActiveBorderTransportMeans>(nameof(ActiveBorderTransportMeans)); } }
        [Association("NCTSTRAConsignment - NCTSTRAPreviousDocument"), Aggregated]
        public XPCollection<NCTSTRAPreviousDocument> PreviousDocument { get { return GetCollection<NCTSTRAPreviousDocument>(nameof(PreviousDocument)); } }
        [Association("NCTSTRAConsignment - NCTSTRASupportingDocument"), Aggregated]
        public XPCollection<NCTSTRASupportingDocument> SupportingDocument { get { return GetCollection<NCTSTRASupportingDocument>(nameof(SupportingDocument)); } }
        [Association("NCTSTRAConsignment - NCTSTRATransportDocument"), Aggregated]
        public XPCollection<NCTSTRATransportDocument> TransportDocument { get { return GetCollection<NCTSTRATransportDocument>(nameof(TransportDocument)); } }
        [Association("NCTSTRAConsignment - NCTSTRAAdditionalReference"), Aggregated]
        public XPCollection<NCTSTRAAdditionalReference> AdditionalReference { get { return GetCollection<NCTSTRAAdditionalReference>(nameof(AdditionalReference)); } }
        [Association("NCTSTRAConsignment - NCTSTRAAdditionalInformation"), Aggregated]
        public XPCollection<NCTSTRAAdditionalInformation> AdditionalInformation { get { return GetCollection<NCTSTRAAdditionalInformation>(nameof(AdditionalInformation)); } }
        /// <summary>
        /// The save rule on this class warns when this collection is empty. AdjustAEOStatus walks
        /// it, so house consignments added after an AEO flag is changed do not receive that change.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRAHouseConsignment"), Aggregated]
        public XPCollection<NCTSTRAHouseConsignment> HouseConsignment { get { return GetCollection<NCTSTRAHouseConsignment>(nameof(HouseConsignment)); } }
        /// <summary>
        /// Set from outside; GetAEOStatuses reads the holder of the transit procedure and its AEO
        /// flag through it, and a null Header gives an empty certificate and false.
        /// </summary>
        [VisibleInDetailView(false)]
        public NCTSTRAHeader Header { get { return _Header; } set { SetPropertyValue(nameof(Header), ref _Header, value); } }
    }
}
