namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class DeferredPaymentType {
        
        private string sequenceNumberField;
        
        private string deferredPaymentField;
        
        private string cCQualifierField;
        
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
        public string DeferredPayment {
            get {
                return this.deferredPaymentField;
            }
            set {
                this.deferredPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CCQualifier {
            get {
                return this.cCQualifierField;
            }
            set {
                this.cCQualifierField = value;
            }
        }
    }
}
