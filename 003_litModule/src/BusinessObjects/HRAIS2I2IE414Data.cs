/*
 * Non-persistent XAF domain component describing an invalidation request for a HRAIS2I2Header
 * declaration: when it was requested, why, and whether the declarant started it, plus a separate
 * sender.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using DevExpress.ExpressApp.Data;
using System.ComponentModel;
using SizeAttribute = DevExpress.Xpo.SizeAttribute;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class HRAIS2I2IE414Data
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        /// <summary>
        /// This is the only constructor, so every instance must supply the request time, reason,
        /// initiator flag and declaration. MessageSender is not among them and stays null until it
        /// is set.
        /// </summary>
        public HRAIS2I2IE414Data(DateTime invalidationRequestDateAndTime, string invalidationReason, bool invalidationInitiatedByDeclarant, HRAIS2I2Header declaration)
        {
            InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            InvalidationReason = invalidationReason;
            InvalidationInitiatedByDeclarant = invalidationInitiatedByDeclarant;
            this.declaration = declaration;
        }

        public DateTime InvalidationRequestDateAndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Allows up to 512 characters of reason, edited in a six-row text box.
        /// </summary>
        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public string InvalidationReason
        {
            get;
            set;
        }

        public bool InvalidationInitiatedByDeclarant
        {
            get;
            set;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public HRAIS2I2Header declaration
        {
            get;
            set;
        }

        public string MessageSender
        {
            get;
            set;
        }
    }
}
