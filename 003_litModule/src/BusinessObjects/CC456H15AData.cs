/*
 * Read-only XAF domain component captioned "IE456" that holds one rejection: its identifiers,
 * timestamp, type, code and reason, plus a list of FunctionalErrorType rows. The parent's
 * constructor creates an empty list, so rows can be added right away. Each row is a separate
 * domain component with its own Guid key and its own list view options.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    [XafDisplayName("IE456")]
    public class CC456H15AData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public CC456H15AData()
        {
            // Without this the list would start null, and calling Add on it would throw a
            // NullReferenceException.
            FunctionalError = new List<FunctionalErrorType>();
        }

        [Size(22)]
        [ModelDefault("AllowEdit", "False")]
        public string LRN { get; set; }
        [Size(18)]
        [ModelDefault("AllowEdit", "False")]
        public string MRN { get; set; }
        [Size(18)]
        [ModelDefault("AllowEdit", "False")]
        public string CustomsRegistrationNumber { get; set; }
        [ModelDefault("AllowEdit", "False")]
        public DateTime RejectionDateAndTime { get; set; }
        [Size(3)]
        [ModelDefault("AllowEdit", "False")]
        public string BusinessRejectionType { get; set; }
        [Size(1)]
        [ModelDefault("AllowEdit", "False")]
        public string RejectionCode { get; set; }
        [Size(512)]
        [ModelDefault("AllowEdit", "False")]
        public string RejectionReason { get; set; }
        [ModelDefault("AllowEdit", "False")]
        public IList<FunctionalErrorType> FunctionalError { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public string MessageSender { get; set; }

       }

    /// <summary>
    /// ListViewOnly mode shows the rows without a separate detail pane, the true argument allows
    /// inline editing, and new rows are entered at the bottom of the grid.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DomainComponent]
    public class FunctionalErrorType
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(5)]
        public string SequenceNumber { get; set; }
        [Size(512)]
        public string ErrorPointer { get; set; }
        [Size(2)]
        public string ErrorCode { get; set; }
        [Size(10)]
        public string ErrorReason { get; set; }
        /// <summary>
        /// Unlimited size removes the length cap, unlike the fixed 2 to 512 character limits on the
        /// other strings.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Remarks { get; set; }
        [Size(512)]
        public string OriginalAttributeValue { get; set; }

        public FunctionalErrorType()
        {
        }
    }
}
