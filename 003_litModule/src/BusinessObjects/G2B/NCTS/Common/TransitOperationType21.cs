using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.NCTS.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ncts.dgtaxud.ec")]
    public class TransitOperationType21
    {

        private string mRNField;

        private string businessRejectionTypeField;

        private System.DateTime rejectionDateAndTimeField;

        private string rejectionCodeField;

        private string rejectionReasonField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string MRN
        {
            get
            {
                return this.mRNField;
            }
            set
            {
                this.mRNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "token")]
        public string businessRejectionType
        {
            get
            {
                return this.businessRejectionTypeField;
            }
            set
            {
                this.businessRejectionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime rejectionDateAndTime
        {
            get
            {
                return this.rejectionDateAndTimeField;
            }
            set
            {
                this.rejectionDateAndTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "token")]
        public string rejectionCode
        {
            get
            {
                return this.rejectionCodeField;
            }
            set
            {
                this.rejectionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "normalizedString")]
        public string rejectionReason
        {
            get
            {
                return this.rejectionReasonField;
            }
            set
            {
                this.rejectionReasonField = value;
            }
        }
    }

}
