namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class DischargeOfTheProcedureType {
        
        private string estimatedPeriodField;
        
        private string automaticExtensionField;
        
        private string calculationOfTheAmountField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string EstimatedPeriod {
            get {
                return this.estimatedPeriodField;
            }
            set {
                this.estimatedPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AutomaticExtension {
            get {
                return this.automaticExtensionField;
            }
            set {
                this.automaticExtensionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CalculationOfTheAmount {
            get {
                return this.calculationOfTheAmountField;
            }
            set {
                this.calculationOfTheAmountField = value;
            }
        }
    }
}
