namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class GoodsReferenceType {
        
        private string sequenceNumberField;
        
        private string declarationGoodsItemNumberField;
        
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
        public string DeclarationGoodsItemNumber {
            get {
                return this.declarationGoodsItemNumberField;
            }
            set {
                this.declarationGoodsItemNumberField = value;
            }
        }
    }
}
