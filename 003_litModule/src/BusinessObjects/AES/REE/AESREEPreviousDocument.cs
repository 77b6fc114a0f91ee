/*
 * Defines a persisted XPO record for a previous document. It holds a required type and a reference
 * number of up to 70 characters. It links to a consignment, a consignment item, or both, through
 * two separate associations. Values are assigned through SetPropertyValue, so the session tracks
 * each change for saving.
 */
namespace lit.Module.BusinessObjects.AES.REE
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp;

    [DefaultProperty("DisplayName"), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("PreviousDocument")]
    public class AESREEPreviousDocument : BaseObject
    {
        RDPreviousDocumentType _Type;
        string _ReferenceNumber;
        AESREEConsignment _Consignment;
        AESREEConsignmentItem _ConsignmentItem;

        public AESREEPreviousDocument(Session session) : base(session) { }

        /// <summary>
        /// The value comes from the persistent alias, not a stored column, so it can be used in
        /// criteria and sorting. It is hidden in both views but still serves as the object's
        /// default display text.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        [XafDisplayName("Type"), ToolTip("Previous Document Type")]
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

        /// <summary>
        /// Size(70) sets the stored column length. Both this and Type must be filled before a save
        /// passes validation.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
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
        /// Nothing here requires either link to be set or forbids setting both. Each one is the
        /// single-object end of its own named association.
        /// </summary>
        [Association("AESREEConsignment - AESREEPreviousDocument")]
        [Browsable(false)]
        public AESREEConsignment Consignment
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

        [Association("AESREEConsignmentItem - AESREEPreviousDocument")]
        [Browsable(false)]
        public AESREEConsignmentItem ConsignmentItem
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
    }
}
