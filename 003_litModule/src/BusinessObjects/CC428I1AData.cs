/*
 * Carries the acceptance of one declaration as a non-persistent XAF object. It holds the
 * acceptance timestamp, LRN, MRN, customs registration number, sender and a hidden declaration
 * header link.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC428I1AData {
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public DateTime DeclarationAcceptanceDateAndTime { get; set; }

        [Size(22)]
        public string LRN { get; set; }

        [Size(18)]
        public string MRN { get; set; }

        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        /// <summary>
        /// Unlike the identifier strings above, the sender has no Size attribute, so no length
        /// limit is declared for it.
        /// </summary>
        public string MessageSender{ get; set; }

        public CC428I1AData() {
            
        }
    }
}
