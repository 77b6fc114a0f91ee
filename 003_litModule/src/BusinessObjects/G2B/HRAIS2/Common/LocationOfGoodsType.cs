namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class LocationOfGoodsType {
        
        private string typeOfLocationField;
        
        private string qualifierOfIdentificationField;
        
        private string authorisationNumberField;
        
        private string additionalIdentifierField;
        
        private string uN_LOCODEField;
        
        private CustomsOfficeType customsOfficeField;
        
        private GNSSType gNSSField;
        
        private EconomicOperatorType economicOperatorField;
        
        private AddressType addressField;
        
        private PostcodeAddressType postcodeAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TypeOfLocation {
            get {
                return this.typeOfLocationField;
            }
            set {
                this.typeOfLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string QualifierOfIdentification {
            get {
                return this.qualifierOfIdentificationField;
            }
            set {
                this.qualifierOfIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AuthorisationNumber {
            get {
                return this.authorisationNumberField;
            }
            set {
                this.authorisationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdditionalIdentifier {
            get {
                return this.additionalIdentifierField;
            }
            set {
                this.additionalIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string UN_LOCODE {
            get {
                return this.uN_LOCODEField;
            }
            set {
                this.uN_LOCODEField = value;
            }
        }
        
        public CustomsOfficeType CustomsOffice {
            get {
                return this.customsOfficeField;
            }
            set {
                this.customsOfficeField = value;
            }
        }
        
        public GNSSType GNSS {
            get {
                return this.gNSSField;
            }
            set {
                this.gNSSField = value;
            }
        }
        
        public EconomicOperatorType EconomicOperator {
            get {
                return this.economicOperatorField;
            }
            set {
                this.economicOperatorField = value;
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
        
        public PostcodeAddressType PostcodeAddress {
            get {
                return this.postcodeAddressField;
            }
            set {
                this.postcodeAddressField = value;
            }
        }
    }
}
