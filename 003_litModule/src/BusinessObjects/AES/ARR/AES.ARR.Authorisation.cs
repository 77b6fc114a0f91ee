/*
 * A persistent XPO record of one authorisation, holding its type, reference number and holder. It
 * is tied through two associations to an ARR header or to an ARR goods shipment item. The type,
 * reference number and holder must be filled before save, and lookups show the record through its
 * DisplayName alias. PropagateToItems is stored and hidden in the UI, and nothing in this class
 * reads it.
 */
namespace lit.Module.BusinessObjects.AES.ARR
{
    using System;
    using System.ComponentModel;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Security;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [XafDisplayName("Authorisation")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    public class AESARRAuthorisation : BaseObject
    {
        private RDAuthorisationType _Type;
        private string _ReferenceNumber;
        private Party _HolderOfTheAuthorisation;
        private Boolean _PropagateToItems;
        private AESARRHeader _AES;
        private AESARRGoodsShipmentItem _GoodsShipmentItem;
        public AESARRAuthorisation(Session session) : base(session)
        {
        }

        /// <summary>
        /// Computed from the PersistentAlias expression through EvaluateAlias, so the same text is
        /// available to criteria and sorting. It joins Type and ReferenceNumber with " - ". It is
        /// hidden in views but serves as the default property in lookups.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName => Convert.ToString(EvaluateAlias("DisplayName"));

        [XafDisplayName("Type"), ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Index(0)]
        public RDAuthorisationType Type 
        { 
            get => _Type;
            set => SetPropertyValue(nameof(Type), ref _Type, value); 
        }

        /// <summary>
        /// Size(35) limits the stored column to 35 characters.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("Reference Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(35)]
        [Index(1)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
        }

        [XafDisplayName("HolderOfTheAuthorisation"), ToolTip("Holder Of The Authorisation")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Index(2)]
        public Party HolderOfTheAuthorisation 
        { 
            get => _HolderOfTheAuthorisation;
            set => SetPropertyValue(nameof(HolderOfTheAuthorisation), ref _HolderOfTheAuthorisation, value); 
        }

        [XafDisplayName("PropagateToItems"), ToolTip("Propagate To Items")]
        [Browsable(false)]
        public Boolean PropagateToItems 
        { 
            get => _PropagateToItems;
            set => SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value); 
        }

        /// <summary>
        /// The backing field is named _AES, but SetPropertyValue receives the property name, so the
        /// association change notifications fire under AESARRHeader. This class does not stop both
        /// this reference and GoodsShipmentItem from being set.
        /// </summary>
        [Association("AESARRHeader - AESARRAuthorisation"), Browsable(false)]
        public AESARRHeader AESARRHeader
        {
            get => _AES;
            set => SetPropertyValue(nameof(AESARRHeader), ref _AES, value);
        }

        /// <summary>
        /// The other side of the item-level association, which the UI hides through
        /// Browsable(false).
        /// </summary>
        [Association("AESARRGoodsShipmentItem - AESARRAuthorisation"), Browsable(false)]
        public AESARRGoodsShipmentItem GoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
