/*
 * Carries the CC428I2A data as a non-persistent XAF domain component keyed by the hidden Guid Id
 * field: the declaration acceptance time, the LRN, MRN and customs registration number, and the
 * sender.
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
    public class CC428I2AData
    {
        [Browsable(false)]
        [Key]
        public System.Guid Id;

        public DateTime DeclarationAcceptanceDateAndTime
        {
            get;
            set;
        }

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

        /// <summary>
        /// Hidden from list views, detail views and property grids, so it links the instance to its
        /// HRAIS2I2Header without that link being shown or edited.
        /// </summary>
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
