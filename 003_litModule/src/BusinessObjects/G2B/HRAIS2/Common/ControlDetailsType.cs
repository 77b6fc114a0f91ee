using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class ControlDetailsType
    {

        private string sequenceNumberField;

        private string typeOfDiscrepanciesField;

        private string attributePointerField;

        private string correctedValueField;

        private string remarksField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string SequenceNumber
        {
            get
            {
                return this.sequenceNumberField;
            }
            set
            {
                this.sequenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TypeOfDiscrepancies
        {
            get
            {
                return this.typeOfDiscrepanciesField;
            }
            set
            {
                this.typeOfDiscrepanciesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AttributePointer
        {
            get
            {
                return this.attributePointerField;
            }
            set
            {
                this.attributePointerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string CorrectedValue
        {
            get
            {
                return this.correctedValueField;
            }
            set
            {
                this.correctedValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
            }
        }
    }


}
