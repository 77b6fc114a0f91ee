/*
 * A standalone XAF data object, not derived from AESEXPData, that holds an invalidation reason and
 * request time. It also carries a hidden link to an AESEXPHeader and a MessageSender string.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESIE514Data
    {
        /// <summary>
        /// Id is a public field, not a property; the Key attribute makes it the XAF key, and
        /// Browsable(false) hides it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.KeyAttribute()]
        public System.Guid Id;
        /// <summary>
        /// The reason is capped at 512 characters by Size and gets a six-row editor from the model
        /// default.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("RowCount", "6")]
        [DevExpress.Xpo.SizeAttribute(512)]
        public string InvalidationReason { get; set; }
        public System.DateTime InvalidationRequestDateAndTime { get; set; }
        /// <summary>
        /// The declaration link is hidden in every generated view and property grid, so users
        /// cannot edit it.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public lit.Module.BusinessObjects.AES.EXP.AESEXPHeader declaration { get; set; }
        /// <summary>
        /// MessageSender is kept out of list and detail views but remains browsable.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        public string MessageSender { get; set; }
    }
}
