/*
 * Holds one message's LRN, its admission date and time as short text, the sender and a link to its
 * declaration header. XAF shows it as a non-persistent object in its views.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC400I1AData {
        /// <summary>
        /// This is the key XAF uses to tell instances apart. The constructor is empty and nothing
        /// in this class assigns the key.
        /// </summary>
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }

        [Size(8)]
        public string AddmissionDate { get; set; }

        [Size(6)]
        public string AddmissionTime { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public CC400I1AData() {
            
        }
    }
}
