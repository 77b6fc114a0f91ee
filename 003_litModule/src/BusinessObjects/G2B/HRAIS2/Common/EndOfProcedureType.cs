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
    public class EndOfProcedureType
    {

        private string sequenceNumberField;

        private string unfinishedControlCodeField;

        private string unfinishedControlTextField;

        private string deadlineField;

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
        public string UnfinishedControlCode
        {
            get
            {
                return this.unfinishedControlCodeField;
            }
            set
            {
                this.unfinishedControlCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string UnfinishedControlText
        {
            get
            {
                return this.unfinishedControlTextField;
            }
            set
            {
                this.unfinishedControlTextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Deadline
        {
            get
            {
                return this.deadlineField;
            }
            set
            {
                this.deadlineField = value;
            }
        }
    }


}
