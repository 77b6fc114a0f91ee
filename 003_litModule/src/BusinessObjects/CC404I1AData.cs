/*
 * Carries one amendment message for a declaration as a non-persistent XAF object. It holds the
 * LRN, MRN, registration number, amendment and acceptance timestamps, a one-character code and the
 * sender, and links to a declaration header.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC404I1AData {
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }

        [Size(18)]
        public string MRN { get; set; }

        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }

        public DateTime AmendmentDateAndTime { get; set; }

        public DateTime AmendmentAcceptanceDateAndTime { get; set; }

        [Size(1)]
        public string AmendmentCode { get; set; }

        public DateTime Remarks { get; set; }

        /// <summary>
        /// Hidden from every view, so users cannot pick the header link in the UI and it has to be
        /// set in code.
        /// </summary>
        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public CC404I1AData() {
            
        }
    }
}
