namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public partial class ConsignmentType {
        
        private string containerIndicatorField;
        
        private string inlandModeOfTransportField;
        
        private string modeOfTransportAtTheBorderField;
        
        private decimal grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string referenceNumberUCRField;
        
        private TransportEquipmentType[] transportEquipmentField;
        
        private LocationOfGoodsType locationOfGoodsField;
        
        private ArrivalTransportMeansType arrivalTransportMeansField;
        
        private ActiveBorderTransportMeansType activeBorderTransportMeansField;
        
        private TransportDocumentType[] transportDocumentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ContainerIndicator {
            get {
                return this.containerIndicatorField;
            }
            set {
                this.containerIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string InlandModeOfTransport {
            get {
                return this.inlandModeOfTransportField;
            }
            set {
                this.inlandModeOfTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ModeOfTransportAtTheBorder {
            get {
                return this.modeOfTransportAtTheBorderField;
            }
            set {
                this.modeOfTransportAtTheBorderField = value;
            }
        }
        
        public decimal GrossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string ReferenceNumberUCR {
            get {
                return this.referenceNumberUCRField;
            }
            set {
                this.referenceNumberUCRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TransportEquipment")]
        public TransportEquipmentType[] TransportEquipment {
            get {
                return this.transportEquipmentField;
            }
            set {
                this.transportEquipmentField = value;
            }
        }
        
        public LocationOfGoodsType LocationOfGoods {
            get {
                return this.locationOfGoodsField;
            }
            set {
                this.locationOfGoodsField = value;
            }
        }
        
        public ArrivalTransportMeansType ArrivalTransportMeans {
            get {
                return this.arrivalTransportMeansField;
            }
            set {
                this.arrivalTransportMeansField = value;
            }
        }
        
        public ActiveBorderTransportMeansType ActiveBorderTransportMeans {
            get {
                return this.activeBorderTransportMeansField;
            }
            set {
                this.activeBorderTransportMeansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TransportDocument")]
        public TransportDocumentType[] TransportDocument {
            get {
                return this.transportDocumentField;
            }
            set {
                this.transportDocumentField = value;
            }
        }
    }
}
