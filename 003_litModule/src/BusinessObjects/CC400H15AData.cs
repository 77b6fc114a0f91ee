/*
 * Non-persistent XAF domain component holding a few message values as plain strings, keyed by a
 * Guid field and linked back to its HRAIS2H1H5Header through a property hidden from every view.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC400H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }
        /// <summary>
        /// Size(8) and Size(6) only cap the string lengths; nothing here parses these values into a
        /// date or time.
        /// </summary>
        [Size(8)]
        public string AddmissionDate { get; set; }
        [Size(6)]
        public string AddmissionTime { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }

        public CC400H15AData()
        {

        }
    }
}
