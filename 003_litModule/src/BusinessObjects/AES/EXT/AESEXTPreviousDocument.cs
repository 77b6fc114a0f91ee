/*
 * Persistent record for a previous document cited on an export declaration: a required type from a
 * reference list and a required reference number of up to 70 characters. It can hang off either a
 * consignment or a single consignment item, each through its own association whose name must match
 * the one on the parent's collection. Nothing in this class requires one of the two links to be
 * set, or forbids both.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("PreviousDocument")]
    public class AESEXTPreviousDocument : BaseObject
    {
        public AESEXTPreviousDocument(Session session) : base(session) { }

        /// <summary>
        /// Shown as type and reference number joined by " - "; the alias is evaluated from stored
        /// values, so it stays usable in criteria.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private RDPreviousDocumentType _Type;
        /// <summary>
        /// Saving fails while Type is null; this required rule has no warning result type, so it
        /// blocks the save rather than warning.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDPreviousDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }

        private string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }

        /// <summary>
        /// XPO sets this when the record is added to the consignment's collection; it is hidden
        /// because the user edits it from the parent side.
        /// </summary>
        [Association("AESEXTConsignment - AESEXTPreviousDocument")]
        [Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
            }
        }

        [Association("AESEXTConsignmentItem - AESEXTPreviousDocument")]
        [Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get
            {
                return _ConsignmentItem;
            }
            set
            {
                SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value);
            }
        }

        private AESEXTConsignment _Consignment;
        private AESEXTConsignmentItem _ConsignmentItem;
    }
}
