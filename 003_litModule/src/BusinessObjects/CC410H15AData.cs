/*
 * Non-persistent XAF domain component describing one invalidation: identifiers, decision and
 * request timestamps, who initiated it, a justification, and the classification, registration and
 * resolution data, linked to its hidden HRAIS2H1H5Header.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC410H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }
        public DateTime InvalidationDecisionDateAndTime { get; set; }
        public DateTime	InvalidationRequestDateAndTime { get; set; }
        /// <summary>
        /// A plain bool defaults to false, so an unset value reads as not initiated by customs.
        /// </summary>
        public bool InvalidationInitiatedByCustoms { get; set; }
        /// <summary>
        /// The justification holds up to 512 characters, and the two numbers below hold up to 30
        /// each.
        /// </summary>
        [Size(512)]
        public string InvalidationJustification { get; set; }
        [Size(30)]
        public string ClassificationNumber { get; set; }
        [Size(30)]
        public string RegistrationNumber { get; set; }
        public DateTime DateOfResolution { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }

        public CC410H15AData()
        {

        }
    }
}
