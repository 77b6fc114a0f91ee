/*
 * Non-persistent XAF domain component carrying the LRN, MRN, registration number, amendment
 * timestamps and amendment code of one message, tied to its HRAIS2H1H5Header through a property
 * hidden from the UI.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC404H15AData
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
        /// <summary>
        /// DateTime is a value type, so an unset timestamp reads as default(DateTime) rather than
        /// null.
        /// </summary>
        public DateTime AmendmentDateAndTime { get; set; }
        public DateTime AmendmentAcceptanceDateAndTime { get; set; }
        [Size(1)]
        public string AmendmentCode { get; set; }
        public DateTime Remarks { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }
        public CC404H15AData()
        {

        }
    }
}
