/*
 * Records the registration of one declaration as a non-persistent XAF object. It holds the LRN,
 * the customs registration number, the registration timestamp, the date presentation is due, the
 * sender and a hidden declaration header link.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC426I1AData {
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }

        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }

        /// <summary>
        /// DateTime is non-nullable, so an unassigned value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DeclarationRegistrationDateAndTime { get; set; }

        public DateTime PresentationNotificationDueDate { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }

        public CC426I1AData() {
            
        }
    }
}
