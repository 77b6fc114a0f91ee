/*
 * Non-persistent XAF domain component pairing LRN, MRN and an authorisation number with a
 * structured tax calculation for one declaration.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using lit.Module.Generators;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC420H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        [Size(20)]
        public string AuthorisationNumber { get; set; }
        /// <summary>
        /// Held as a single reference that stays null until a caller assigns it, since the empty
        /// constructor sets nothing.
        /// </summary>
        public CalculationOfTaxesType CalculationOfTaxes { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }
        public string MessageSender { get; set; }
        public CC420H15AData()
        {

        }
    }
}
