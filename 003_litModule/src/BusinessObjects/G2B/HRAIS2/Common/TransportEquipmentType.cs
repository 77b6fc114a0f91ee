namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class TransportEquipmentType {
        
        private string sequenceNumberField;
        
        private string containerIdentificationNumberField;
        
        private GoodsReferenceType[] goodsReferenceField;
        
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
        public string ContainerIdentificationNumber {
            get {
                return this.containerIdentificationNumberField;
            }
            set {
                this.containerIdentificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GoodsReference")]
        public GoodsReferenceType[] GoodsReference {
            get {
                return this.goodsReferenceField;
            }
            set {
                this.goodsReferenceField = value;
            }
        }
    }
}
