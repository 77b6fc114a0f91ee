/*
 * Carries the CC404I2A data as a non-persistent XAF domain component: the LRN and MRN values, the
 * customs registration number, the amendment timestamps and code, and the sender. The hidden
 * declaration property ties each instance to its HRAIS2I2Header, and the hidden Guid Id field is
 * its key.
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
    public class CC404I2AData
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
        public string MRN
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

        /// <summary>
        /// Both amendment timestamps are non-nullable DateTime values, so an instance created
        /// without them holds DateTime.MinValue.
        /// </summary>
        public DateTime AmendmentDateAndTime
        {
            get;
            set;
        }

        public DateTime AmendmentAcceptanceDateAndTime
        {
            get;
            set;
        }

        [Size(1)]
        public string AmendmentCode
        {
            get;
            set;
        }

        public DateTime Remarks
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
