/*
 * Holds only an LRN, the sender and a hidden link to the declaration header. It is a
 * non-persistent XAF object keyed by a Guid.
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
    public class HRAIS2I1IE432Data {
        [Browsable(false)]  
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        /// <summary>
        /// Unlike the other message objects, this LRN carries no Size limit.
        /// </summary>
        public string LRN { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public HRAIS2I1IE432Data() {
            
        }
    }
}
