/*
 * Stores one additional supply chain actor as a persistent XPO object that pairs a role code with
 * a Party. It can be linked to a goods shipment or to a goods shipment item through two separate
 * associations, and no rule requires either link. Both Role and Actor must be set before a save
 * passes validation. DisplayName is evaluated from its alias, which joins Role and Actor with " -
 * ".
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;


namespace lit.Module.BusinessObjects
{
	[DefaultProperty("DisplayName")]
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
	[XafDisplayName("AdditionalSupplyChainActor")]
	public class HRAIS2I1AdditionalSupplyChainActor : BaseObject
    {
		public HRAIS2I1AdditionalSupplyChainActor(Session session)
			: base(session)
        {
		}

		/// <summary>
		/// Hidden in both views, but the class-level DefaultProperty makes DisplayName the text
		/// shown when this object is referenced elsewhere.
		/// </summary>
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias(@"concat(Role,' - ',Actor)")]
		public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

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
				// SetPropertyValue stores the value and raises the change notification that XPO
				// uses to mark the object modified for the next commit.
				SetPropertyValue(nameof(Role), ref _Role, value);
			}
		}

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

		private HRAIS2I1GoodsShipment _GoodsShipment;
        /// <summary>
        /// XPO pairs the two ends of an association by this exact name, so it must match the name
        /// on the collection in the shipment class.
        /// </summary>
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1AdditionalSupplyChainActor")]
        [Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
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
        private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalSupplyChainActor")]
        [Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                // nameof must match the property name and not the field name, or change
                // notifications would go out under the wrong property.
                SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }
    }
}
