/*
 * Persistent XPO record naming a party and the role it plays in the supply chain, which can be
 * attached to a master consignment, a master consignment item, a house consignment or a house
 * consignment item. Both Actor and Role must be filled before a save succeeds. XAF edits the
 * records in place in a grid and labels each one as role, then " - ", then actor.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.PNTS
{
	/// <summary>
	/// DefaultProperty points lookups at DisplayName; ListViewOnly with allowEdit set to true keeps
	/// editing inside the grid, with new rows at the bottom.
	/// </summary>
	[DefaultProperty(nameof(DisplayName)), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("AdditionalSupplyChainActor")]
    public class PNTSAdditionalSupplyChainActor : BaseObject
    {
		public PNTSAdditionalSupplyChainActor(Session session) : base(session)
		{
		}

        #region Properties

        /// <summary>
        /// Unlike the other records in this group, the role comes first and the actor second in
        /// this caption.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Role,' - ',Actor)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));


        Party _Actor;
        /// <summary>
        /// Actor is a reference to a Party record rather than text; the required rule uses the
        /// default error level, so saving without an actor fails.
        /// </summary>
        [XafDisplayName("Actor"), ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public Party Actor { get => _Actor; set => SetPropertyValue(nameof(Actor), ref _Actor, value); }

        RDAdditionalSupplyChainActorRoleCode _Role;
        /// <summary>
        /// The role is required at error level as well, so both halves of the caption must be set
        /// before the record can be saved.
        /// </summary>
        [XafDisplayName("Role"), ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalSupplyChainActorRoleCode Role { get => _Role; set => SetPropertyValue(nameof(Role), ref _Role, value); }


        PNTSMasterConsignment _MasterConsignment;
        /// <summary>
        /// Each parent reference is one end of a named XPO association; setting it through
        /// SetPropertyValue keeps the collection with the matching name in step. Browsable(false)
        /// hides the link from the editors.
        /// </summary>
        [Association("PNTSMasterConsignment - PNTSAdditionalSupplyChainActor"), Browsable(false)]
        public PNTSMasterConsignment MasterConsignment { get => _MasterConsignment; set => SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value); }

        PNTSMasterConsignmentItem _MasterConsignmentItem;
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalSupplyChainActor"), Browsable(false)]
        public PNTSMasterConsignmentItem PNTSMasterConsignmentItem { get => _MasterConsignmentItem; set => SetPropertyValue(nameof(PNTSMasterConsignmentItem), ref _MasterConsignmentItem, value); }

        PNTSHouseConsignment _HouseConsignment;
        [Association("PNTSHouseConsignment - PNTSAdditionalSupplyChainActor"), Browsable(false)]
        public PNTSHouseConsignment HouseConsignment { get => _HouseConsignment; set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }

        PNTSHouseConsignmentItem _HouseConsignmentItem;
        [Association("PNTSHouseConsignmentItem - PNTSAdditionalSupplyChainActor"), Browsable(false)]
        public PNTSHouseConsignmentItem HouseConsignmentItem { get => _HouseConsignmentItem; set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value); }
        #endregion
    }
}
