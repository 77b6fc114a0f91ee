/*
 * Pairs an MRN with a chosen method of payment, plus the sender and a hidden declaration header
 * link. It is a non-persistent XAF object keyed by a Guid.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class HRAIS2I1IE423Data {
        [Browsable(false)]  
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        
        /// <summary>
        /// There is no Size attribute, so no maximum length is declared for this MRN.
        /// </summary>
        public string MRN { get; set; }
        
        public RDMethodOfPayment MethodOfPayment { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public HRAIS2I1IE423Data() {
            
        }
    }
}
