namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class AuthorisationBasedOnDeclaration {
        
        private CustomsOfficeType[] customsOfficeOfDischargeField;
        
        private AuthorisationBasedOnDeclarationCommodityCodeType[] commodityCodeField;
        
        private OwnerOfTheGoodsType ownerOfTheGoodsField;
        
        private DischargeOfTheProcedureType dischargeOfTheProcedureField;
        
        private HeaderAdditionalInformationType additionalInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute("CustomsOfficeOfDischarge")]
        public CustomsOfficeType[] CustomsOfficeOfDischarge {
            get {
                return this.customsOfficeOfDischargeField;
            }
            set {
                this.customsOfficeOfDischargeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CommodityCode")]
        public AuthorisationBasedOnDeclarationCommodityCodeType[] CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        public OwnerOfTheGoodsType OwnerOfTheGoods {
            get {
                return this.ownerOfTheGoodsField;
            }
            set {
                this.ownerOfTheGoodsField = value;
            }
        }
        
        public DischargeOfTheProcedureType DischargeOfTheProcedure {
            get {
                return this.dischargeOfTheProcedureField;
            }
            set {
                this.dischargeOfTheProcedureField = value;
            }
        }
        
        public HeaderAdditionalInformationType AdditionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
    }
}
