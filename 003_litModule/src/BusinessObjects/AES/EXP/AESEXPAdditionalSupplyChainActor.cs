/*
 * Records an extra supply-chain actor for an export goods shipment or one of its items, as a
 * required role code paired with a required Party. XAF builds its views and save-time
 * required-field checks from the attributes. DisplayName gives a caption of the form role and
 * actor.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace lit.Module.BusinessObjects.AES.EXP
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("AdditionalSupplyChainActor")]
    public class AESEXPAdditionalSupplyChainActor : BaseObject
    {
        RDAdditionalSupplyChainActorRoleCode _Role;
        Party _Actor;
        AESEXPGoodsShipment _GoodsShipment;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        public AESEXPAdditionalSupplyChainActor(Session session) : base(session) { }
        /// <summary>
        /// Evaluated from the alias expression, joining Role and Actor with ' - '. The property is
        /// hidden from both views and serves only as the caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Role,' - ',Actor)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        /// <summary>
        /// Role and Actor must both be set before the object can be saved.
        /// </summary>
        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalSupplyChainActorRoleCode Role
        {
            get => _Role;
            set => SetPropertyValue(nameof(Role), ref _Role, value);
        }

        [XafDisplayName("Actor")]
        [ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public Party Actor
        {
            get => _Actor;
            set => SetPropertyValue(nameof(Actor), ref _Actor, value);
        }

        /// <summary>
        /// Only a goods shipment or a goods shipment item can own this object. No header
        /// association exists here.
        /// </summary>
        [Association("AESEXPGoodsShipment - AESEXPAdditionalSupplyChainActor")]
        [Browsable(false)]
        public AESEXPGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

        /// <summary>
        /// The setter passes nameof of the property so that XPO tracks the change under the
        /// property's own name.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPAdditionalSupplyChainActor")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
