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
    public class BusinessHeaderType
    {

        private string dataSetField;

        private ImportOperationType importOperationField;

        private Common.AuthorisationType[] authorisationField;

        private string customsOfficeField;

        private Common.CustomsOfficeType customsOfficeOfPresentationField;

        private Common.CustomsOfficeType supervisingCustomsOfficeField;

        private Common.ImporterType importerField;

        private Common.DeclarantType declarantField;

        private Common.PersonIdentificationType personProvidingGuaranteeField;

        private Common.PersonIdentificationType personPayingCustomsDutyField;

        private Common.RepresentativeType representativeField;

        private Common.InsuranceType[] guaranteeField;

        private Common.CurrencyExchangeType currencyExchangeField;

        private Common.DeferredPaymentType[] deferredPaymentField;

        private Common.AuthorisationBasedOnDeclaration authorisationBasedOnDeclarationField;

        private Common.CalculationOfTaxesWithSecuritiesType calculationOfTaxesField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string DataSet
        {
            get
            {
                return this.dataSetField;
            }
            set
            {
                this.dataSetField = value;
            }
        }

        public ImportOperationType ImportOperation
        {
            get
            {
                return this.importOperationField;
            }
            set
            {
                this.importOperationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Authorisation")]
        public Common.AuthorisationType[] Authorisation
        {
            get
            {
                return this.authorisationField;
            }
            set
            {
                this.authorisationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string CustomsOffice
        {
            get
            {
                return this.customsOfficeField;
            }
            set
            {
                this.customsOfficeField = value;
            }
        }

        public Common.CustomsOfficeType CustomsOfficeOfPresentation
        {
            get
            {
                return this.customsOfficeOfPresentationField;
            }
            set
            {
                this.customsOfficeOfPresentationField = value;
            }
        }

        public Common.CustomsOfficeType SupervisingCustomsOffice
        {
            get
            {
                return this.supervisingCustomsOfficeField;
            }
            set
            {
                this.supervisingCustomsOfficeField = value;
            }
        }

        public Common.ImporterType Importer
        {
            get
            {
                return this.importerField;
            }
            set
            {
                this.importerField = value;
            }
        }

        public Common.DeclarantType Declarant
        {
            get
            {
                return this.declarantField;
            }
            set
            {
                this.declarantField = value;
            }
        }

        public Common.PersonIdentificationType PersonProvidingGuarantee
        {
            get
            {
                return this.personProvidingGuaranteeField;
            }
            set
            {
                this.personProvidingGuaranteeField = value;
            }
        }

        public Common.PersonIdentificationType PersonPayingCustomsDuty
        {
            get
            {
                return this.personPayingCustomsDutyField;
            }
            set
            {
                this.personPayingCustomsDutyField = value;
            }
        }

        public Common.RepresentativeType Representative
        {
            get
            {
                return this.representativeField;
            }
            set
            {
                this.representativeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Guarantee")]
        public Common.InsuranceType[] Guarantee
        {
            get
            {
                return this.guaranteeField;
            }
            set
            {
                this.guaranteeField = value;
            }
        }

        public Common.CurrencyExchangeType CurrencyExchange
        {
            get
            {
                return this.currencyExchangeField;
            }
            set
            {
                this.currencyExchangeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DeferredPayment")]
        public Common.DeferredPaymentType[] DeferredPayment
        {
            get
            {
                return this.deferredPaymentField;
            }
            set
            {
                this.deferredPaymentField = value;
            }
        }

        public Common.AuthorisationBasedOnDeclaration AuthorisationBasedOnDeclaration
        {
            get
            {
                return this.authorisationBasedOnDeclarationField;
            }
            set
            {
                this.authorisationBasedOnDeclarationField = value;
            }
        }

        public Common.CalculationOfTaxesWithSecuritiesType CalculationOfTaxes
        {
            get
            {
                return this.calculationOfTaxesField;
            }
            set
            {
                this.calculationOfTaxesField = value;
            }
        }
    }

}
