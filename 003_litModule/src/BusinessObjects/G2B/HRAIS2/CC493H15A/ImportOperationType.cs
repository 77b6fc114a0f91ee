using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://apisit.hr/b46/hrais2/h15/cc493h15a")]
    public class ImportOperationType
    {

        private string lRNField;

        private string mRNField;

        private string declarationTypeField;

        private string additionalDeclarationTypeField;

        private string amendmentDateAndTimeField;

        private string amendmentAcceptanceDateAndTimeField;

        private string changeCodeField;

        private string amendmentExplanationField;

        private string classificationNumberField;

        private string registrationNumberField;

        private string dateOfResolutionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string LRN
        {
            get
            {
                return this.lRNField;
            }
            set
            {
                this.lRNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string DeclarationType
        {
            get
            {
                return this.declarationTypeField;
            }
            set
            {
                this.declarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AdditionalDeclarationType
        {
            get
            {
                return this.additionalDeclarationTypeField;
            }
            set
            {
                this.additionalDeclarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AmendmentDateAndTime
        {
            get
            {
                return this.amendmentDateAndTimeField;
            }
            set
            {
                this.amendmentDateAndTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AmendmentAcceptanceDateAndTime
        {
            get
            {
                return this.amendmentAcceptanceDateAndTimeField;
            }
            set
            {
                this.amendmentAcceptanceDateAndTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ChangeCode
        {
            get
            {
                return this.changeCodeField;
            }
            set
            {
                this.changeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string AmendmentExplanation
        {
            get
            {
                return this.amendmentExplanationField;
            }
            set
            {
                this.amendmentExplanationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ClassificationNumber
        {
            get
            {
                return this.classificationNumberField;
            }
            set
            {
                this.classificationNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string RegistrationNumber
        {
            get
            {
                return this.registrationNumberField;
            }
            set
            {
                this.registrationNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string DateOfResolution
        {
            get
            {
                return this.dateOfResolutionField;
            }
            set
            {
                this.dateOfResolutionField = value;
            }
        }
    }


}
