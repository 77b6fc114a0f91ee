/*
 * Holds a request to invalidate a declaration as a non-persistent XAF object. It records the
 * request time, a reason of up to 512 characters, whether the declarant initiated it, and the
 * header link. It can be created empty or through the four-argument constructor.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using System.Drawing;

namespace lit.Module.BusinessObjects {
    [DomainComponent()]
    public class HRAIS2I1IE414Data {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public HRAIS2I1IE414Data() { }

        /// <summary>
        /// Sets every property except Id and MessageSender, so the sender stays null until it is
        /// assigned separately.
        /// </summary>
        public HRAIS2I1IE414Data(DateTime invalidationRequestDateAndTime, string invalidationReason, bool invalidationInitiatedByDeclarant, HRAIS2I1Header declaration) {
            this.InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            this.InvalidationReason = invalidationReason;
            this.InvalidationInitiatedByDeclarant = invalidationInitiatedByDeclarant;
            this.declaration = declaration;
        }
        public DateTime InvalidationRequestDateAndTime { get; set; }
        
        /// <summary>
        /// Displayed as a six-row multi-line editor.
        /// </summary>
        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public string InvalidationReason { get; set; }
        public bool InvalidationInitiatedByDeclarant { get; set; }

        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public HRAIS2I1Header declaration { get; set; }

        /// <summary>
        /// Unlike the sibling message objects, the sender here is hidden from every view, so users
        /// can neither see nor edit it.
        /// </summary>
        [Browsable(false), VisibleInDetailView(false), VisibleInListView(false)]
        public string MessageSender {
            get; set;
        }
    }
}
