using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://apisit.hr/b46/hrais2/h15/cc429h15a")]
    public class ImportOperationType
    {

        private string lRNField;

        private string mRNField;

        private string declarationTypeField;

        private string additionalDeclarationTypeField;

        private string declarationAcceptanceDateField;

        private string releaseDateField;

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
        public string DeclarationAcceptanceDate
        {
            get
            {
                return this.declarationAcceptanceDateField;
            }
            set
            {
                this.declarationAcceptanceDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string ReleaseDate
        {
            get
            {
                return this.releaseDateField;
            }
            set
            {
                this.releaseDateField = value;
            }
        }
    }

}
