/*
 * Persists one additional supply chain actor: a role from a reference list paired with a Party,
 * owned by either a goods shipment or a shipment item. The only validation is that Role and Actor
 * are both required on save, with the default result type. No rule here checks which owner link is
 * set, so either one, both or neither may be filled.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    [XafDisplayName("AdditionalSupplyChainActor")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]

    public class HRAIS2H1H5AdditionalSupplyChainActor : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        /// <summary>
        /// XPO creates and loads instances through this session constructor.
        /// </summary>
        public HRAIS2H1H5AdditionalSupplyChainActor(DevExpress.Xpo.Session session)
            : base(session)
        {
        }

        #region persistent properties
        /// <summary>
        /// Built on read from Role and Actor by the alias expression, and used as the caption
        /// through DefaultProperty.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Role,' - ',Actor)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
        private RDAdditionalSupplyChainActorRoleCode _Role;
        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalSupplyChainActorRoleCode Role
        {
            get
            {
                return _Role;
            }
            set
            {
                SetPropertyValue(nameof(Role), ref _Role, value);
            }
        }

        /// <summary>
        /// Actor is a reference to a Party object rather than free text, so the actor data lives in
        /// that Party record.
        /// </summary>
        private Party _Actor;
        [XafDisplayName("Actor")]
        [ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public Party Actor
        {
            get
            {
                return _Actor;
            }
            set
            {
                SetPropertyValue(nameof(Actor), ref _Actor, value);
            }
        }

        #endregion

        #region Associations
        /// <summary>
        /// The association name is what XPO uses to pair this reference with the shipment end of
        /// the relation, so renaming it breaks the link.
        /// </summary>
        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalSupplyChainActor")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
            }
        }
        /// <summary>
        /// Item-level owner, hidden from property editors like the shipment link.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalSupplyChainActor")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }
        #endregion
    }
}
