/*
 * Non-persistent XAF domain component keyed by the hidden Guid Id field. It carries only an LRN,
 * with no size limit, and a hidden link to the HRAIS2I2Header declaration.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System;
using DevExpress.ExpressApp.Data;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class HRAIS2I2IE432Data
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        public string LRN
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
    }
}
