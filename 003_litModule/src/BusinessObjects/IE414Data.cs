/*
 * Domain component for an invalidation request: a timestamp, a reason of up to 512 characters, a
 * flag for who initiated it, the linked declaration and a hidden sender. The four-argument
 * constructor fills everything except the sender and the Id.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class IE414Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public IE414Data()
        {

        }

        /// <summary>
        /// MessageSender is not set here and stays null until it is assigned separately.
        /// </summary>
        public IE414Data(DateTime invalidationRequestDateAndTime, string invalidationReason, bool invalidationInitiatedByDeclarant, HRAIS2H1H5Header declaration)
        {
            InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            InvalidationReason = invalidationReason;
            InvalidationInitiatedByDeclarant = invalidationInitiatedByDeclarant;
            this.declaration = declaration;
        }

        public DateTime InvalidationRequestDateAndTime { get; set; }

        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public String InvalidationReason { get; set; }

        /// <summary>
        /// A plain bool, so it reads false whenever the caller never set it.
        /// </summary>
        public bool InvalidationInitiatedByDeclarant { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public String MessageSender { get; set; }
    }
}
