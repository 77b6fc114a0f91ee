/*
 * Non-persistent XAF data that pairs the inherited key and sender with a hidden ICS2PREHeader
 * declaration, not the ENS header used on the ICS2FXXData branch.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using lit.Module.BusinessObjects.ICS2.PRE;

namespace lit.Module.BusinessObjects.ICS2 {
    [DomainComponent]
    public class ICS2IE3G301Data : ICS2Data {

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public ICS2PREHeader declaration { get; set; }
    }

}
