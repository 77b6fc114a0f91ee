/*
 * Domain component grouping an MRN, a payment method and arrays of guarantees and deferred
 * payments for one declaration.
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
    public class IE423Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        public string MRN { get; set; }
        public RDMethodOfPayment MethodOfPayment { get; set; }
        /// <summary>
        /// Both arrays start null because the empty constructor creates nothing, so readers must
        /// check them before iterating.
        /// </summary>
        public HRAIS2H1H5Guarantee[] Guarantee { get; set; }
        public HRAIS2H1H5DeferredPayment[] DeferredPayment { get; set; }
 
        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }

        public IE423Data()
        {

        }

    }
}
