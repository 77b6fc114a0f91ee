/*
 * A standalone XAF data object, not derived from AESEXTData, that holds an invalidation reason and
 * request time. It also carries a hidden link to an AESEXTHeader and a MessageSender string.
 */
namespace lit.Module.BusinessObjects.AES
{
    [DevExpress.ExpressApp.DC.DomainComponentAttribute()]
    public class AESEXTIE614Data
    {
        /// <summary>
        /// Id is a public field rather than a property; the Key attribute marks it as the XAF key,
        /// and Browsable(false) keeps it out of the UI.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.KeyAttribute()]
        public System.Guid Id;
        /// <summary>
        /// The Size attribute caps the reason at 512 characters, and the model default opens a
        /// six-row editor for it.
        /// </summary>
        [DevExpress.ExpressApp.Model.ModelDefaultAttribute("RowCount", "6")]
        [DevExpress.Xpo.SizeAttribute(512)]
        public string InvalidationReason { get; set; }
        public System.DateTime InvalidationRequestDateAndTime { get; set; }
        /// <summary>
        /// The declaration link is hidden from list views, detail views and property grids, so the
        /// form shows it without letting the user change it.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public lit.Module.BusinessObjects.AES.EXT.AESEXTHeader declaration { get; set; }
        /// <summary>
        /// MessageSender is hidden from both view kinds but, without Browsable(false), stays
        /// browsable.
        /// </summary>
        [DevExpress.Persistent.Base.VisibleInListViewAttribute(false)]
        [DevExpress.Persistent.Base.VisibleInDetailViewAttribute(false)]
        public string MessageSender { get; set; }
    }
}
