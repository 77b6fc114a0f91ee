/*
 * Adds to the base message data a hidden reference to an ICS2ENSHeader declaration, which every
 * class derived from it shares.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects.ICS2 {
    [Browsable(false)]
    public class ICS2FXXData : ICS2Data {


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public ICS2ENSHeader declaration { get; set; }
    }

}
