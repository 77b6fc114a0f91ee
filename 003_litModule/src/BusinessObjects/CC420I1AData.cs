/*
 * Holds one message's LRN, MRN, an authorisation number of up to 20 characters, a tax calculation
 * value and the sender. It is a non-persistent XAF object linked to a declaration header.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;
using lit.Module.Generators;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC420I1AData {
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
        /// The type comes from the Generators namespace imported above; this object only stores
        /// whatever value callers assign.
        /// </summary>
        public CalculationOfTaxesType CalculationOfTaxes { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public CC420I1AData() {
            
        }
    }
}
