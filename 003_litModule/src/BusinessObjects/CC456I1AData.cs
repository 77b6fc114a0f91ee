/*
 * Represents one rejection message for a declaration as a non-persistent XAF object. It holds the
 * identifiers, the rejection timestamp, type and code, a reason of up to 512 characters, a list of
 * functional errors, the sender and a hidden declaration header link. The constructor creates the
 * error list, and any entries come from outside this class.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class CC456I1AData {
        [Browsable(false)]    
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public CC456I1AData() {
            // Starting with an empty list lets callers Add errors without a null check, so a new
            // object reports zero errors until some are added.
            FunctionalError = new List<lit.Module.BusinessObjects.FunctionalErrorType>();
        }

        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }
        public DateTime RejectionDateAndTime { get; set; }
        [Size(3)]
        public string BusinessRejectionType { get; set; }
        [Size(1)]
        public string RejectionCode { get; set; }
        [Size(512)]
        public string RejectionReason { get; set; }
        /// <summary>
        /// The setter is public, so callers can replace the list the constructor created, including
        /// with null.
        /// </summary>
        public IList<lit.Module.BusinessObjects.FunctionalErrorType> FunctionalError { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        public string MessageSender{ get; set; }
    }
}
