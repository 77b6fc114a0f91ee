namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class DutiesAndTaxesTypeBasicType {
        
        private string sequenceNumberField;
        
        private string taxTypeField;
        
        private decimal payableTaxAmountField;
        
        private bool payableTaxAmountFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
            }
        }
        
        public decimal PayableTaxAmount {
            get {
                return this.payableTaxAmountField;
            }
            set {
                this.payableTaxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PayableTaxAmountSpecified {
            get {
                return this.payableTaxAmountFieldSpecified;
            }
            set {
                this.payableTaxAmountFieldSpecified = value;
            }
        }
    }
}
