/*
 * Domain component carrying only an LRN, the hidden declaration link and the sender, created empty
 * and filled through its setters.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class IE432Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        /// <summary>
        /// No Size attribute is given, so no length cap is declared for it here.
        /// </summary>
        public string LRN { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }

        public IE432Data()
        {

        }
    }
}
