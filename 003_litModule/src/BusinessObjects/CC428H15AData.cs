/*
 * Read-only XAF domain component captioned "IE428": every visible property carries ModelDefault
 * AllowEdit False, so views show the acceptance timestamp, LRN, MRN, registration number and
 * sender but do not let them be edited.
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
    [XafDisplayName("IE428")]
    public class CC428H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        [ModelDefault("AllowEdit", "False")]
        public DateTime DeclarationAcceptanceDateAndTime { get; set; }
        [Size(22)]
        [ModelDefault("AllowEdit", "False")]
        public string LRN { get; set; }
        [Size(18)]
        [ModelDefault("AllowEdit", "False")]
        public string MRN { get; set; }
        [Size(18)]
        [ModelDefault("AllowEdit", "False")]
        public string CustomsRegistrationNumber { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }
        /// <summary>
        /// The sender is locked against editing as well, while the declaration link needs no such
        /// setting because no view shows it.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public string MessageSender { get; set; }

        public CC428H15AData()
        {

        }
    }
}
