/*
 * Plain non-persistent base for ICS2 message data: it holds a Guid key marked for XAF and a hidden
 * MessageSender string, and the declaration-bearing data classes inherit both.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using lit.Module.BusinessObjects.ICS2.PRE;
namespace lit.Module.BusinessObjects.ICS2 {
    [Browsable(false)]
    public class ICS2Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }

    }
}
