/*
 * Holds a non-persistent cancellation form. The user types a reason, while the message sender and
 * the declaration header stay out of list and detail views, where only code reads or sets them.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class PNTSIETS14Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        /// <summary>
        /// Shown as a six-row text editor, with input capped at 512 characters by the Size
        /// attribute.
        /// </summary>
        [ModelDefault("RowCount", "6"),
        Size(512)]
        public string CancellationReason { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public PNTSHeader declaration { get; set; }
    }
}
