/*
 * Carries the CC420I2A data as a non-persistent XAF domain component keyed by the hidden Guid Id
 * field, with the LRN, MRN, authorisation number and sender, plus a hidden link to the
 * HRAIS2I2Header declaration.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Data;
using System.ComponentModel;
using SizeAttribute = DevExpress.Xpo.SizeAttribute;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC420I2AData
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        [Size(22)]
        public string LRN
        {
            get;
            set;
        }

        [Size(18)]
        public string MRN
        {
            get;
            set;
        }

        [Size(20)]
        public string AuthorisationNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Typed with CalculationOfTaxesType from the lit.Module.Generators namespace rather than
        /// with a business object from this namespace.
        /// </summary>
        public lit.Module.Generators.CalculationOfTaxesType CalculationOfTaxes
        {
            get;
            set;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public HRAIS2I2Header declaration
        {
            get;
            set;
        }
        
        public string MessageSender
        {
            get;
            set;
        }
    }
}
