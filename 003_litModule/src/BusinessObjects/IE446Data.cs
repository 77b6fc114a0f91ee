/*
 * Domain component carrying an LRN, an MRN, a documents-available flag, an array of attached
 * documents, a description and the sender for one declaration.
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
    public class IE446Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        public string LRN { get; set; }
        public string MRN { get; set; }
        public bool DocumentsAvailable { get; set; }
        /// <summary>
        /// The array stays null until assigned, and DocumentsAvailable is a separate flag that is
        /// not derived from it.
        /// </summary>
        public HRAIS2H1H5AttachedDocument[] AttachedDocuments { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }
        public string MessageSender { get; set; }
        public string Description { get; set; }

        public IE446Data()
        {

        }

    }
}
