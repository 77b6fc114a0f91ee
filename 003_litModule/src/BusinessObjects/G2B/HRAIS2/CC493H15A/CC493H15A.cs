using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://apisit.hr/b46/hrais2/h15/cc493h15a")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://apisit.hr/b46/hrais2/h15/cc493h15a", IsNullable = false)]
    public class CC493H15A
    {

        private Common.TechnicalHeaderType technicalHeaderField;

        private BusinessHeaderType businessHeaderField;

        private Common.GoodsShipmentWithExchangeType[] goodsShipmentField;

        private Common.ControlResultType controlResultField;

        private Common.ControlResultsType[] controlResultsField;

        private Common.ControlOfDestinationCustomsOfficeType controlOfDestinationCustomsOfficeField;

        public Common.TechnicalHeaderType TechnicalHeader
        {
            get
            {
                return this.technicalHeaderField;
            }
            set
            {
                this.technicalHeaderField = value;
            }
        }

        public BusinessHeaderType BusinessHeader
        {
            get
            {
                return this.businessHeaderField;
            }
            set
            {
                this.businessHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("GoodsShipment")]
        public Common.GoodsShipmentWithExchangeType[] GoodsShipment
        {
            get
            {
                return this.goodsShipmentField;
            }
            set
            {
                this.goodsShipmentField = value;
            }
        }

        public Common.ControlResultType ControlResult
        {
            get
            {
                return this.controlResultField;
            }
            set
            {
                this.controlResultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ControlResults")]
        public Common.ControlResultsType[] ControlResults
        {
            get
            {
                return this.controlResultsField;
            }
            set
            {
                this.controlResultsField = value;
            }
        }

        public Common.ControlOfDestinationCustomsOfficeType ControlOfDestinationCustomsOffice
        {
            get
            {
                return this.controlOfDestinationCustomsOfficeField;
            }
            set
            {
                this.controlOfDestinationCustomsOfficeField = value;
            }
        }
    }


}
