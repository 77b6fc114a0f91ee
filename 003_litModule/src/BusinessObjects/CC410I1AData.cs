/*
 * Describes one invalidation message for a declaration as a non-persistent XAF object. It holds
 * the identifying numbers, the decision and request timestamps, whether customs started it, a
 * justification of up to 512 characters, classification and registration numbers, a resolution
 * date, the sender and the hidden link to the declaration header.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC410I1AData {
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }

        [Size(18)]
        public string MRN { get; set; }

        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }

        public DateTime InvalidationDecisionDateAndTime { get; set; }

        public DateTime InvalidationRequestDateAndTime { get; set; }

        /// <summary>
        /// True when customs initiated the invalidation; otherwise false, which is also the value a
        /// new object starts with.
        /// </summary>
        public bool InvalidationInitiatedByCustoms { get; set; }

        [Size(512)]
        public string InvalidationJustification { get; set; }

        [Size(30)]
        public string ClassificationNumber { get; set; }

        [Size(30)]
        public string RegistrationNumber { get; set; }

        public DateTime DateOfResolution { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public CC410I1AData() {
            
        }
    }
}
