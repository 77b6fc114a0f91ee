/*
 * Stores one goods shipment of an H1-H5 declaration as an XPO persistent object. The shipment
 * itself holds scalar fields and reference-data lookups. It owns collections of documents, actors,
 * references, additions and deductions, and transport equipment, and it has the goods items below
 * it. Every setter goes through SetPropertyValue, so XPO tracks each change for the unit of work
 * and XAF views refresh. The shipment is tied to its header through the HRAIS2H1H5Header
 * association, and each item points back both to this shipment and to that header.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Goods shipment of an H1-H5 declaration: parties, countries, delivery terms, totals and the
    /// shipment-level documents; the goods items hang below it.
    /// </summary>
    [DefaultProperty(nameof(DeclarationGoodsShipmentNumber))]
    [XafDisplayName("GoodsShipment")]
    public class HRAIS2H1H5GoodsShipment : BaseObject
    {
        /// <summary>
        /// XPO creates and loads instances through this constructor; the session decides which unit
        /// of work and database the object belongs to.
        /// </summary>
        public HRAIS2H1H5GoodsShipment(Session session) : base(session) { }

        /// <summary>
        /// Number of the shipment within its declaration. As the DefaultProperty it is the caption
        /// shown wherever this shipment is referenced.
        /// </summary>
        private int _DeclarationGoodsShipmentNumber;
        [XafDisplayName("DeclarationGoodsShipmentNumber")]
        public int DeclarationGoodsShipmentNumber { get => _DeclarationGoodsShipmentNumber; set => SetPropertyValue(nameof(DeclarationGoodsShipmentNumber), ref _DeclarationGoodsShipmentNumber, value); }
        /// <summary>
        /// Parties are references to shared Party records, not copies, so editing a party changes
        /// what every shipment pointing at it shows.
        /// </summary>
        private Party _Exporter;
        [XafDisplayName("Exporter")]
        public Party Exporter { get => _Exporter; set => SetPropertyValue(nameof(Exporter), ref _Exporter, value); }
        private Party _Seller;
        [XafDisplayName("Seller")]
        public Party Seller { get => _Seller; set => SetPropertyValue(nameof(Seller), ref _Seller, value); }
        private Party _Buyer;
        [XafDisplayName("Buyer")]
        public Party Buyer { get => _Buyer; set => SetPropertyValue(nameof(Buyer), ref _Buyer, value); }
        private Country _CountryOfDispatch;
        [XafDisplayName("CountryOfDispatch")]
        public Country CountryOfDispatch { get => _CountryOfDispatch; set => SetPropertyValue(nameof(CountryOfDispatch), ref _CountryOfDispatch, value); }
        private Country _CountryOfDestination;
        [XafDisplayName("CountryOfDestination")]
        public Country CountryOfDestination { get => _CountryOfDestination; set => SetPropertyValue(nameof(CountryOfDestination), ref _CountryOfDestination, value); }
        private RDDeliveryTerm _DeliveryTermsCode;
        [XafDisplayName("DeliveryTermsCode")]
        public RDDeliveryTerm DeliveryTermsCode { get => _DeliveryTermsCode; set => SetPropertyValue(nameof(DeliveryTermsCode), ref _DeliveryTermsCode, value); }
        /// <summary>
        /// Has no Size attribute, so XPO uses its default string column length here, unlike the
        /// sized fields next to it.
        /// </summary>
        private string _DeliveryTermsLocation;
        [XafDisplayName("DeliveryTermsLocation")]
        public string DeliveryTermsLocation { get => _DeliveryTermsLocation; set => SetPropertyValue(nameof(DeliveryTermsLocation), ref _DeliveryTermsLocation, value); }
        /// <summary>
        /// Size caps the database column at 17 characters; the Size(35) on
        /// ArrivalTransportMeansIdentificationNumber works the same way.
        /// </summary>
        private string _DeliveryTermsUN_LOCODE;
        [XafDisplayName("DeliveryTermsUN_LOCODE"), Size(17)]
        public string DeliveryTermsUN_LOCODE { get => _DeliveryTermsUN_LOCODE; set => SetPropertyValue(nameof(DeliveryTermsUN_LOCODE), ref _DeliveryTermsUN_LOCODE, value); }
        private Country _DeliveryTermsCountry;
        [XafDisplayName("DeliveryTermsCountry")]
        public Country DeliveryTermsCountry { get => _DeliveryTermsCountry; set => SetPropertyValue(nameof(DeliveryTermsCountry), ref _DeliveryTermsCountry, value); }
        private RDTransportMode _InlandModeOfTransport;
        [XafDisplayName("InlandModeOfTransport")]
        public RDTransportMode InlandModeOfTransport { get => _InlandModeOfTransport; set => SetPropertyValue(nameof(InlandModeOfTransport), ref _InlandModeOfTransport, value); }
        private RDTypeOfIdentificationOfMeansOfTransport _ArrivalTransportMeansTypeOfIdentification;
        [XafDisplayName("ArrivalTransportMeansTypeOfIdentification")]
        public RDTypeOfIdentificationOfMeansOfTransport ArrivalTransportMeansTypeOfIdentification { get => _ArrivalTransportMeansTypeOfIdentification; set => SetPropertyValue(nameof(ArrivalTransportMeansTypeOfIdentification), ref _ArrivalTransportMeansTypeOfIdentification, value); }
        private string _ArrivalTransportMeansIdentificationNumber;
        [XafDisplayName("ArrivalTransportMeansIdentificationNumber"), Size(35)]
        public string ArrivalTransportMeansIdentificationNumber { get => _ArrivalTransportMeansIdentificationNumber; set => SetPropertyValue(nameof(ArrivalTransportMeansIdentificationNumber), ref _ArrivalTransportMeansIdentificationNumber, value); }
        private Country _ActiveBorderTransportMeansNationality;
        [XafDisplayName("ActiveBorderTransportMeansNationality")]
        public Country ActiveBorderTransportMeansNationality { get => _ActiveBorderTransportMeansNationality; set => SetPropertyValue(nameof(ActiveBorderTransportMeansNationality), ref _ActiveBorderTransportMeansNationality, value); }
        private Currency _InvoiceCurrency;
        [XafDisplayName("InvoiceCurrency")]
        public Currency InvoiceCurrency { get => _InvoiceCurrency; set => SetPropertyValue(nameof(InvoiceCurrency), ref _InvoiceCurrency, value); }
        /// <summary>
        /// Format n shows the culture's default number of decimals with group separators. Only the
        /// display and input mask change; the stored decimal keeps full precision.
        /// </summary>
        private decimal _TotalAmountInvoiced;
        [XafDisplayName("TotalAmountInvoiced"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal TotalAmountInvoiced { get => _TotalAmountInvoiced; set => SetPropertyValue(nameof(TotalAmountInvoiced), ref _TotalAmountInvoiced, value); }
        /// <summary>
        /// n3 shows three decimals, so 1234.5 appears as 1,234.500 under a culture that groups with
        /// commas.
        /// </summary>
        private decimal _GrossMass;
        [XafDisplayName("GrossMass"), ModelDefault("DisplayFormat", "n3"), ModelDefault("EditMask", "n3")]
        public decimal GrossMass { get => _GrossMass; set => SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }

        /// <summary>
        /// Aggregated makes these children part of the shipment: XAF edits them inside the
        /// shipment's detail view, and deleting the shipment deletes them with it.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalSupplyChainActor"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalSupplyChainActor> AdditionalSupplyChainActor => GetCollection<HRAIS2H1H5AdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5PreviousDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5PreviousDocument> PreviousDocument => GetCollection<HRAIS2H1H5PreviousDocument>(nameof(PreviousDocument));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5SupportingDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5SupportingDocument> SupportingDocument => GetCollection<HRAIS2H1H5SupportingDocument>(nameof(SupportingDocument));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalReference"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalReference> AdditionalReference => GetCollection<HRAIS2H1H5AdditionalReference>(nameof(AdditionalReference));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalInformation"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalInformation> AdditionalInformation => GetCollection<HRAIS2H1H5AdditionalInformation>(nameof(AdditionalInformation));
        /// <summary>
        /// The same child classes also hang below goods items through separately named
        /// associations, so one class serves both levels.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalFiscalReference"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionalFiscalReference> AdditionalFiscalReference => GetCollection<HRAIS2H1H5AdditionalFiscalReference>(nameof(AdditionalFiscalReference));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionsAndDeductions"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionsAndDeductions> AdditionsAndDeductions => GetCollection<HRAIS2H1H5AdditionsAndDeductions>(nameof(AdditionsAndDeductions));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5TransportEquipment"), Aggregated]
        public XPCollection<HRAIS2H1H5TransportEquipment> TransportEquipment => GetCollection<HRAIS2H1H5TransportEquipment>(nameof(TransportEquipment));
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5TransportDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5TransportDocument> TransportDocument => GetCollection<HRAIS2H1H5TransportDocument>(nameof(TransportDocument));
        /// <summary>
        /// Not Aggregated, unlike the lists above, so items are not deleted together with the
        /// shipment. The association name must match the one on the item's GoodsShipment property
        /// character for character, or XPO cannot pair the two ends. Assigning an item's
        /// GoodsShipment adds the item to this collection.
        /// </summary>
        [XafDisplayName("GoodsShipmentItems")]
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5GoodsShipmentItem")]
        public XPCollection<HRAIS2H1H5GoodsShipmentItem> GoodsShipmentItem => GetCollection<HRAIS2H1H5GoodsShipmentItem>(nameof(GoodsShipmentItem));

        /// <summary>
        /// Browsable(false) keeps the header link out of the views, so it changes only through code
        /// or the association.
        /// </summary>
        private HRAIS2H1H5Header _HRAIS2H1H5Header;
        [Association("HRAIS2H1H5Header - HRAIS2H1H5GoodsShipment")]
        [Browsable(false)]
        public HRAIS2H1H5Header HRAIS2H1H5Header { get => _HRAIS2H1H5Header; set => SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5Header, value); }
    }
}
