/*
 * Carries the CC426I2A data as a non-persistent XAF domain component keyed by the hidden Guid Id
 * field: the LRN, the customs registration number, the declaration registration time, the
 * presentation notification due date and the sender, plus a hidden link to the HRAIS2I2Header
 * declaration.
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
    public class CC426I2AData
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        [Size(22)]
        public string LRN
        {
            get;
            set;
        }

        [Size(18)]
        public string CustomsRegistrationNumber
        {
            get;
            set;
        }

        public DateTime DeclarationRegistrationDateAndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an instance created without a due date holds DateTime.MinValue here.
        /// </summary>
        public DateTime PresentationNotificationDueDate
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
