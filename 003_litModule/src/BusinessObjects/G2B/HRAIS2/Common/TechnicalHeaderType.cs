using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.G2B.HRAIS2.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://apisit.hr/b46/hrais2/h15/a/complexTypes")]
    public class TechnicalHeaderType
    {

        private string messageSenderField;

        private string messageRecipientField;

        private string dateOfPreparationField;

        private string timeOfPreparationField;

        private string priorityField;

        private string testIndicatorField;

        private string messageIdentificationField;

        private MessageType messageTypeField;

        private string correlationIdentifierField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string MessageSender
        {
            get
            {
                return this.messageSenderField;
            }
            set
            {
                this.messageSenderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string MessageRecipient
        {
            get
            {
                return this.messageRecipientField;
            }
            set
            {
                this.messageRecipientField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string DateOfPreparation
        {
            get
            {
                return this.dateOfPreparationField;
            }
            set
            {
                this.dateOfPreparationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TimeOfPreparation
        {
            get
            {
                return this.timeOfPreparationField;
            }
            set
            {
                this.timeOfPreparationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string TestIndicator
        {
            get
            {
                return this.testIndicatorField;
            }
            set
            {
                this.testIndicatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string MessageIdentification
        {
            get
            {
                return this.messageIdentificationField;
            }
            set
            {
                this.messageIdentificationField = value;
            }
        }

        public MessageType MessageType
        {
            get
            {
                return this.messageTypeField;
            }
            set
            {
                this.messageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string CorrelationIdentifier
        {
            get
            {
                return this.correlationIdentifierField;
            }
            set
            {
                this.correlationIdentifierField = value;
            }
        }
    }

}
