/*
 * Holds a transport document reference, made of a type and a reference number, that can attach
 * either to a goods shipment or to a single goods shipment item. Each editable field has a DE flag
 * that its setter raises when changed outside XPO loading and saving. The flags therefore record
 * which parts a user altered after the object was loaded. DiscrepancyType marks the document as a
 * whole, and DiscrepancyTypeFlag shows that mark as one symbol. The two back references are
 * independent association ends, and nothing in this class decides which parent is set.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.BusinessObjects.AES.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [DevExpress.ExpressApp.DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [XafDisplayName("TransportDocument")]
    public class AESARRTransportDocument : BaseObject, IDiscrepancyType
    {
        public AESARRTransportDocument(Session session) : base(session)
        {
        }

        /// <summary>
        /// Computed, not stored: it joins Type and ReferenceNumber with ' - ' between them.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber"), ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value);
        }

        private RDTransportDocumentType _Type;
        /// <summary>
        /// Type references an RDTransportDocumentType object, and the Save rule requires one to be
        /// chosen.
        /// </summary>
        [XafDisplayName("Type"), ToolTip("Type")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
                // Skipping the flag during load and save keeps persisted values from counting as
                // user changes. Re-assigning the same value outside those phases still sets
                // TypeDE.
                if (!IsSaving && !IsLoading)
                {
                    this.TypeDE = true;
                }
            }
        }

        private bool _TypeDE;
        /// <summary>
        /// The DE check boxes sit in the left layout column at indexes 1 and 3, while
        /// DiscrepancyType and SequenceNumber sit in the right column at indexes 0 and 1.
        /// </summary>
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in type of transport document")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool TypeDE { get => _TypeDE; set => SetPropertyValue(nameof(TypeDE), ref _TypeDE, value); }


        private string _ReferenceNumber;
        /// <summary>
        /// The column holds up to 70 characters, and saving is rejected while it is empty.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        [Index(1)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
                // This follows the same rule as Type: only edits made outside loading and saving
                // raise ReferenceNumberDE.
                if (!IsSaving && !IsLoading)
                {
                    this.ReferenceNumberDE = true;
                }
            }
        }

        private bool _ReferenceNumberDE;
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in reference number")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool ReferenceNumberDE { get => _ReferenceNumberDE; set => SetPropertyValue(nameof(ReferenceNumberDE), ref _ReferenceNumberDE, value); }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType"), ToolTip("Discrepancy type")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType { get => _DiscrepancyType; set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }

        /// <summary>
        /// 0 maps to a blank, 1 to '-', 2 to '+', 3 to '≠', and anything else to '?'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F."), ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag => Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag"));

        /// <summary>
        /// Links the document to a whole shipment; the matching collection end uses the identical
        /// association name.
        /// </summary>
        [Association("AESARRGoodsShipment - AESARRTransportDocument"), Browsable(false)]
        public AESARRGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

        /// <summary>
        /// A separate association to a single shipment item, stored independently of GoodsShipment,
        /// so either, both or neither may be set.
        /// </summary>
        [Association("AESARRGoodsShipmentItem - AESARRTransportDocument"), Browsable(false)]
        public AESARRGoodsShipmentItem GoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value);
        }

        private AESARRGoodsShipment _GoodsShipment;
        private AESARRGoodsShipmentItem _GoodsShipmentItem;
    }
}
