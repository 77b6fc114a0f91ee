/*
 * Carries the CC410I2A data as a non-persistent XAF domain component keyed by the hidden Guid Id
 * field. It holds the LRN and MRN values, the invalidation request and decision timestamps, who
 * initiated the invalidation, the justification text, the classification and registration numbers,
 * a resolution date and the sender. The hidden declaration property links each instance back to
 * its HRAIS2I2Header.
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
    public class CC410I2AData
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

        public DateTime InvalidationDecisionDateAndTime
        {
            get;
            set;
        }

        public DateTime InvalidationRequestDateAndTime
        {
            get;
            set;
        }

        /// <summary>
        /// A plain bool, so an unset value reads as false rather than as unknown.
        /// </summary>
        public bool InvalidationInitiatedByCustoms
        {
            get;
            set;
        }

        /// <summary>
        /// Allows up to 512 characters, the longest text field in this class.
        /// </summary>
        [Size(512)]
        public string InvalidationJustification
        {
            get;
            set;
        }

        [Size(30)]
        public string ClassificationNumber
        {
            get;
            set;
        }

        [Size(30)]
        public string RegistrationNumber
        {
            get;
            set;
        }

        public DateTime DateOfResolution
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
