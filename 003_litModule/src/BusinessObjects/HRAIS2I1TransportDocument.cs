/*
 * Persists one transport document, made of a required type and a required reference number, as an
 * XPO object. It can be attached at shipment level through GoodsShipment or at item level through
 * HRAIS2I1GoodsShipmentItem, and the two links are independent. DisplayName joins the type and the
 * number into the caption.
 */
namespace lit.Module.BusinessObjects {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System;
    using System.ComponentModel;

    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TransportDocument")]
    public class HRAIS2I1TransportDocument : BaseObject {
        public HRAIS2I1TransportDocument(Session session)
            : base(session) {
        }

        private RDTransportDocumentType _Type;
        /// <summary>
        /// Saving fails while no document type is selected.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportDocumentType Type {
            get {
                return _Type;
            }
            set {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }

        private string _ReferenceNumber;
        /// <summary>
        /// Also required on save; its declared length is 70 characters.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber {
            get {
                return _ReferenceNumber;
            }
            set {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }

        /// <summary>
        /// Unlike the single-field captions of the sibling classes, this one joins two members. For
        /// reference number ABC123 the caption is the type, then " - ", then ABC123.
        /// </summary>
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Shipment-level owner link, hidden from the UI and set through the association.
        /// </summary>
        HRAIS2I1GoodsShipment _GoodsShipment;
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1TransportDocument"), Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment {
            get {
                return _GoodsShipment;
            }
            set {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
            }
        }

        /// <summary>
        /// Item-level owner link, independent of GoodsShipment. Nothing in this class keeps the two
        /// links consistent or mutually exclusive.
        /// </summary>
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        [Association(@"HRAIS2I1GoodsShipmentItem - HRAIS2I1TransportDocument"), Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem {
            get {
                return _GoodsShipmentItem;
            }
            set {
                SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }
    }
}
