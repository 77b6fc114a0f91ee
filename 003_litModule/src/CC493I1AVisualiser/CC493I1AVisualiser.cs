using lit.Module.BusinessObjects.G2B.HRAIS2.Common;

namespace CC493I1AVisualiser {

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class GoodsShipmentWithExchangeType {
        
        private string declarationGoodsShipmentNumberField;
        
        private decimal totalAmountInvoicedField;
        
        private bool totalAmountInvoicedFieldSpecified;
        
        private string invoiceCurrencyField;
        
        private decimal invoiceCurrencyExchangeRateField;
        
        private bool invoiceCurrencyExchangeRateFieldSpecified;
        
        private AdditionalSupplyChainActorType[] additionalSupplyChainActorField;
        
        private EntityType exporterField;

        private CountryOfDispatchType countryOfDispatchField;
        
        private PreviousDocumentType[] previousDocumentField;
        
        private SupportingDocumentType[] supportingDocumentField;
        
        private AdditionalReferenceType[] additionalReferenceField;
        
        private AdditionalInformationType[] additionalInformationField;
        
        private AdditionalFiscalReferenceBaseType[] additionalFiscalReferenceField;
        
        private ConsignmentType consignmentField;
        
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
        
        public EntityType Exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("AdditionalFiscalReference")]
        public AdditionalFiscalReferenceBaseType[] AdditionalFiscalReference {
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

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class RepresentativeType {
        
        private string identificationNumberField;
        
        private string statusField;
        
        private ContactPersonType contactPersonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationNumber {
            get {
                return this.identificationNumberField;
            }
            set {
                this.identificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public ContactPersonType ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class ContactPersonType {
        
        private string nameField;
        
        private string phoneNumberField;
        
        private string emailAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class PersonIdentificationType {
        
        private string identificationNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationNumber {
            get {
                return this.identificationNumberField;
            }
            set {
                this.identificationNumberField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class DeclarantType {
        
        private string identificationNumberField;
        
        private string nameField;
        
        private bool oibIndicatorField;
        
        private AddressType addressField;
        
        private ContactPersonType contactPersonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationNumber {
            get {
                return this.identificationNumberField;
            }
            set {
                this.identificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool OibIndicator {
            get {
                return this.oibIndicatorField;
            }
            set {
                this.oibIndicatorField = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public ContactPersonType ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/a/complexTypes")]
    public class ImporterType {
        
        private string identificationNumberField;
        
        private string nameField;
        
        private bool oibIndicatorField;
        
        private bool oibIndicatorFieldSpecified;
        
        private AddressType addressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationNumber {
            get {
                return this.identificationNumberField;
            }
            set {
                this.identificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool OibIndicator {
            get {
                return this.oibIndicatorField;
            }
            set {
                this.oibIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OibIndicatorSpecified {
            get {
                return this.oibIndicatorFieldSpecified;
            }
            set {
                this.oibIndicatorFieldSpecified = value;
            }
        }
        
        public AddressType Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/cc493i1a")]
    public class ImportOperationType {
        
        private string lRNField;
        
        private string mRNField;
        
        private string declarationTypeField;
        
        private string additionalDeclarationTypeField;
        
        private string amendmentDateAndTimeField;
        
        private string amendmentAcceptanceDateAndTimeField;
        
        private string changeCodeField;
        
        private string amendmentExplanationField;
        
        private string classificationNumberField;
        
        private string registrationNumberField;
        
        private string dateOfResolutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string LRN {
            get {
                return this.lRNField;
            }
            set {
                this.lRNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string MRN {
            get {
                return this.mRNField;
            }
            set {
                this.mRNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DeclarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdditionalDeclarationType {
            get {
                return this.additionalDeclarationTypeField;
            }
            set {
                this.additionalDeclarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AmendmentDateAndTime {
            get {
                return this.amendmentDateAndTimeField;
            }
            set {
                this.amendmentDateAndTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AmendmentAcceptanceDateAndTime {
            get {
                return this.amendmentAcceptanceDateAndTimeField;
            }
            set {
                this.amendmentAcceptanceDateAndTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ChangeCode {
            get {
                return this.changeCodeField;
            }
            set {
                this.changeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AmendmentExplanation {
            get {
                return this.amendmentExplanationField;
            }
            set {
                this.amendmentExplanationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ClassificationNumber {
            get {
                return this.classificationNumberField;
            }
            set {
                this.classificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string RegistrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DateOfResolution {
            get {
                return this.dateOfResolutionField;
            }
            set {
                this.dateOfResolutionField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/i1/cc493i1a")]
    public class BusinessHeaderType {
        
        private string dataSetField;
        
        private ImportOperationType importOperationField;
        
        private AuthorisationType[] authorisationField;
        
        private string customsOfficeField;
        
        private CustomsOfficeType customsOfficeOfPresentationField;
        
        private CustomsOfficeType supervisingCustomsOfficeField;
        
        private ImporterType importerField;
        
        private DeclarantType declarantField;
        
        private PersonIdentificationType personPayingCustomsDutyField;
        
        private RepresentativeType representativeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DataSet {
            get {
                return this.dataSetField;
            }
            set {
                this.dataSetField = value;
            }
        }
        
        public ImportOperationType ImportOperation {
            get {
                return this.importOperationField;
            }
            set {
                this.importOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Authorisation")]
        public AuthorisationType[] Authorisation {
            get {
                return this.authorisationField;
            }
            set {
                this.authorisationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CustomsOffice {
            get {
                return this.customsOfficeField;
            }
            set {
                this.customsOfficeField = value;
            }
        }
        
        public CustomsOfficeType CustomsOfficeOfPresentation {
            get {
                return this.customsOfficeOfPresentationField;
            }
            set {
                this.customsOfficeOfPresentationField = value;
            }
        }
        
        public CustomsOfficeType SupervisingCustomsOffice {
            get {
                return this.supervisingCustomsOfficeField;
            }
            set {
                this.supervisingCustomsOfficeField = value;
            }
        }
        
        public ImporterType Importer {
            get {
                return this.importerField;
            }
            set {
                this.importerField = value;
            }
        }
        
        public DeclarantType Declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        public PersonIdentificationType PersonPayingCustomsDuty {
            get {
                return this.personPayingCustomsDutyField;
            }
            set {
                this.personPayingCustomsDutyField = value;
            }
        }
        
        public RepresentativeType Representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }
    }
}
