/*
 * Persists one container, identified by its number, as an XPO object. Each container is owned by a
 * goods shipment and owns its list of goods references. The references form an aggregated
 * collection and so belong to this equipment, and DisplayName provides the caption.
 */
namespace lit.Module.BusinessObjects {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;

    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TransportEquipment")]
    public class HRAIS2I1TransportEquipment : BaseObject {
        public HRAIS2I1TransportEquipment(Session session)
            : base(session) {
        }

        private string _ContainerIdentificationNumber;
        /// <summary>
        /// The named rule gives this check a fixed identifier. As a warning, it flags a missing
        /// container number on save without failing the save; at most 17 characters are declared.
        /// </summary>
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField("HRAIS2I1-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        public string ContainerIdentificationNumber {
            get {
                return _ContainerIdentificationNumber;
            }
            set {
                SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value);
            }
        }
        /// <summary>
        /// GetCollection returns the XPCollection that XPO keeps for this association. Aggregated
        /// makes the goods references part of the equipment, so deleting the equipment deletes them
        /// as well.
        /// </summary>
        [Association, Aggregated, Browsable(false)]
        public XPCollection<HRAIS2I1GoodsReference> GoodsReference {
            get {
                return GetCollection<HRAIS2I1GoodsReference>(nameof(GoodsReference));
            }
        }

        /// <summary>
        /// Owner link to the shipment; it is hidden, so it is set through the association rather
        /// than in a view.
        /// </summary>
        HRAIS2I1GoodsShipment _GoodsShipment;
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1TransportEquipment"), Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment {
            get {
                return _GoodsShipment;
            }
            set {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
            }
        }

        /// <summary>
        /// Computed from ContainerIdentificationNumber on each read. For example, container
        /// ABCU1234567 yields "ABCU1234567 - ".
        /// </summary>
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }
    }
}
