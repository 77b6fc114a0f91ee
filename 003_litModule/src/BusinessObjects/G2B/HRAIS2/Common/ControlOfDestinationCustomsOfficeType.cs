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
    public class ControlOfDestinationCustomsOfficeType
    {

        private string remarkField;

        private EndOfProcedureType[] endOfProcedureField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string Remark
        {
            get
            {
                return this.remarkField;
            }
            set
            {
                this.remarkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EndOfProcedure")]
        public EndOfProcedureType[] EndOfProcedure
        {
            get
            {
                return this.endOfProcedureField;
            }
            set
            {
                this.endOfProcedureField = value;
            }
        }
    }


}
