/*
 * Carries the CC400I2A data as a non-persistent XAF domain component, keyed by the hidden Guid Id
 * field and linked back to the HRAIS2I2Header declaration it concerns.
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
    public class CC400I2AData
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

        /// <summary>
        /// Admission date and time are kept as plain strings of at most 8 and 6 characters, so
        /// nothing in this class parses or checks them.
        /// </summary>
        [Size(8)]
        public string AddmissionDate
        {
            get;
            set;
        }

        [Size(6)]
        public string AddmissionTime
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
