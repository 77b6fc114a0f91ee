/*
 * Non-persistent XAF domain component holding an LRN, a registration number and two timestamps for
 * one declaration, which is linked through a hidden property.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC426H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable DateTime, so a missing value shows as
        /// default(DateTime).
        /// </summary>
        public DateTime DeclarationRegistrationDateAndTime { get; set; }
        public DateTime PresentationNotificationDueDate { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }
        public CC426H15AData()
        {

        }
    }
}
