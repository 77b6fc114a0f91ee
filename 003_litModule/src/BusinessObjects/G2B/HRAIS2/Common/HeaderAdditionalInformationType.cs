namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class HeaderAdditionalInformationType {
        
        private string rateOfYieldField;
        
        private string identificationOfGoodsCodeField;
        
        private string identificationOfGoodsTextField;
        
        private string economicConditionsCodeField;
        
        private string economicConditionsTextField;
        
        private string detailsOfThePlannedActivitesField;
        
        private string additionalInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string RateOfYield {
            get {
                return this.rateOfYieldField;
            }
            set {
                this.rateOfYieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationOfGoodsCode {
            get {
                return this.identificationOfGoodsCodeField;
            }
            set {
                this.identificationOfGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string IdentificationOfGoodsText {
            get {
                return this.identificationOfGoodsTextField;
            }
            set {
                this.identificationOfGoodsTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string EconomicConditionsCode {
            get {
                return this.economicConditionsCodeField;
            }
            set {
                this.economicConditionsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string EconomicConditionsText {
            get {
                return this.economicConditionsTextField;
            }
            set {
                this.economicConditionsTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DetailsOfThePlannedActivites {
            get {
                return this.detailsOfThePlannedActivitesField;
            }
            set {
                this.detailsOfThePlannedActivitesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdditionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
    }
}
