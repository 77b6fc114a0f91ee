/*
 * Non-persistent XAF data for an amendment. Besides the inherited key, sender and ENS header, it
 * holds the amendment type, the amendment number and a reason of up to 512 characters.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.ICS2 {
    [DomainComponent]
    public class ICS2IE3F50_A50Data : ICS2FXXData {

        #region Event information

        public int AmendmentType { get; set; }
        public int AmendmentNumber { get; set; }
        [Size(512)]
        [ModelDefault("RowCount", "6")]
        public string AmendmentReason { get; set; }
        #endregion

    }
}
