namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class CalculationOfTaxesWithSecuritiesType {
        
        private decimal totalDutiesAndTaxesAmountField;
        
        private decimal totalAmountAdditionalGuaranteeField;
        
        private bool totalAmountAdditionalGuaranteeFieldSpecified;
        
        private decimal additionalSecuritiesField;
        
        private bool additionalSecuritiesFieldSpecified;
        
        private DutiesAndTaxesTypeBasicType[] dutiesAndTaxesField;
        
        public decimal TotalDutiesAndTaxesAmount {
            get {
                return this.totalDutiesAndTaxesAmountField;
            }
            set {
                this.totalDutiesAndTaxesAmountField = value;
            }
        }
        
        public decimal TotalAmountAdditionalGuarantee {
            get {
                return this.totalAmountAdditionalGuaranteeField;
            }
            set {
                this.totalAmountAdditionalGuaranteeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountAdditionalGuaranteeSpecified {
            get {
                return this.totalAmountAdditionalGuaranteeFieldSpecified;
            }
            set {
                this.totalAmountAdditionalGuaranteeFieldSpecified = value;
            }
        }
        
        public decimal AdditionalSecurities {
            get {
                return this.additionalSecuritiesField;
            }
            set {
                this.additionalSecuritiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdditionalSecuritiesSpecified {
            get {
                return this.additionalSecuritiesFieldSpecified;
            }
            set {
                this.additionalSecuritiesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DutiesAndTaxes")]
        public DutiesAndTaxesTypeBasicType[] DutiesAndTaxes {
            get {
                return this.dutiesAndTaxesField;
            }
            set {
                this.dutiesAndTaxesField = value;
            }
        }
    }
}
