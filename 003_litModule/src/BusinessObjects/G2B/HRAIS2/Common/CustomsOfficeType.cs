namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class CustomsOfficeType {
        
        private string referenceNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
    }
}
