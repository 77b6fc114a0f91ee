namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class AuthorisationBasedOnDeclarationCommodityCodeType {
        
        private string descriptionOfGoodsField;
        
        private string harmonizedSystemSubheadingCodeField;
        
        private string combinedNomenclatureCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DescriptionOfGoods {
            get {
                return this.descriptionOfGoodsField;
            }
            set {
                this.descriptionOfGoodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string HarmonizedSystemSubheadingCode {
            get {
                return this.harmonizedSystemSubheadingCodeField;
            }
            set {
                this.harmonizedSystemSubheadingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CombinedNomenclatureCode {
            get {
                return this.combinedNomenclatureCodeField;
            }
            set {
                this.combinedNomenclatureCodeField = value;
            }
        }
    }
}
