namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class GoodsShipmentWithExchangeType {
        
        private string declarationGoodsShipmentNumberField;
        
        private string natureOfTransactionField;
        
        private decimal totalAmountInvoicedField;
        
        private bool totalAmountInvoicedFieldSpecified;
        
        private string invoiceCurrencyField;
        
        private decimal invoiceCurrencyExchangeRateField;
        
        private bool invoiceCurrencyExchangeRateFieldSpecified;
        
        private AdditionalSupplyChainActorType[] additionalSupplyChainActorField;
        
        private EntityType buyerField;
        
        private EntityType sellerField;
        
        private EntityType exporterField;
        
        private DeliveryTermsType deliveryTermsField;
        
        private CountryOfDispatchType countryOfDispatchField;
        
        private DestinationType destinationField;
        
        private WarehouseType warehouseField;
        
        private PreviousDocumentType[] previousDocumentField;
        
        private SupportingDocumentType[] supportingDocumentField;
        
        private AdditionalReferenceType[] additionalReferenceField;
        
        private AdditionalInformationType[] additionalInformationField;
        
        private AdditionsAndDeductionsType[] additionsAndDeductionsField;
        
        private AdditionalFiscalReferenceType[] additionalFiscalReferenceField;
        
        private ConsignmentType consignmentField;
        
        private string dateOfAcceptanceField;
        
        private GoodsShipmentItemWithExchangeType[] goodsShipmentItemField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DeclarationGoodsShipmentNumber {
            get {
                return this.declarationGoodsShipmentNumberField;
            }
            set {
                this.declarationGoodsShipmentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NatureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        public decimal TotalAmountInvoiced {
            get {
                return this.totalAmountInvoicedField;
            }
            set {
                this.totalAmountInvoicedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountInvoicedSpecified {
            get {
                return this.totalAmountInvoicedFieldSpecified;
            }
            set {
                this.totalAmountInvoicedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string InvoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        public decimal InvoiceCurrencyExchangeRate {
            get {
                return this.invoiceCurrencyExchangeRateField;
            }
            set {
                this.invoiceCurrencyExchangeRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceCurrencyExchangeRateSpecified {
            get {
                return this.invoiceCurrencyExchangeRateFieldSpecified;
            }
            set {
                this.invoiceCurrencyExchangeRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionalSupplyChainActor")]
        public AdditionalSupplyChainActorType[] AdditionalSupplyChainActor {
            get {
                return this.additionalSupplyChainActorField;
            }
            set {
                this.additionalSupplyChainActorField = value;
            }
        }
        
        public EntityType Buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        public EntityType Seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        public EntityType Exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        public DeliveryTermsType DeliveryTerms {
            get {
                return this.deliveryTermsField;
            }
            set {
                this.deliveryTermsField = value;
            }
        }
        
        public CountryOfDispatchType CountryOfDispatch {
            get {
                return this.countryOfDispatchField;
            }
            set {
                this.countryOfDispatchField = value;
            }
        }
        
        public DestinationType Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public WarehouseType Warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PreviousDocument")]
        public PreviousDocumentType[] PreviousDocument {
            get {
                return this.previousDocumentField;
            }
            set {
                this.previousDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SupportingDocument")]
        public SupportingDocumentType[] SupportingDocument {
            get {
                return this.supportingDocumentField;
            }
            set {
                this.supportingDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionalReference")]
        public AdditionalReferenceType[] AdditionalReference {
            get {
                return this.additionalReferenceField;
            }
            set {
                this.additionalReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionalInformation")]
        public AdditionalInformationType[] AdditionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionsAndDeductions")]
        public AdditionsAndDeductionsType[] AdditionsAndDeductions {
            get {
                return this.additionsAndDeductionsField;
            }
            set {
                this.additionsAndDeductionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionalFiscalReference")]
        public AdditionalFiscalReferenceType[] AdditionalFiscalReference {
            get {
                return this.additionalFiscalReferenceField;
            }
            set {
                this.additionalFiscalReferenceField = value;
            }
        }
        
        public ConsignmentType Consignment {
            get {
                return this.consignmentField;
            }
            set {
                this.consignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DateOfAcceptance {
            get {
                return this.dateOfAcceptanceField;
            }
            set {
                this.dateOfAcceptanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GoodsShipmentItem")]
        public GoodsShipmentItemWithExchangeType[] GoodsShipmentItem {
            get {
                return this.goodsShipmentItemField;
            }
            set {
                this.goodsShipmentItemField = value;
            }
        }
    }
}
