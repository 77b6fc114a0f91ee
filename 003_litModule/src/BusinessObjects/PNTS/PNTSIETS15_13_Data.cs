/*
 * Holds a non-persistent amendment form. The user enters an amendment number and a reason, while
 * the message sender and the declaration header stay hidden from list and detail views, where only
 * code reads or sets them.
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
    public class PNTSIETS15_13_Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        public int AmendmentNumber {get;set;}
        /// <summary>
        /// Shown as a six-row editor, with input capped at 512 characters.
        /// </summary>
        [ModelDefault("RowCount", "6"),
        Size(512)]
        public string AmendmentReason { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public PNTSHeader declaration { get; set; }
    }
}
