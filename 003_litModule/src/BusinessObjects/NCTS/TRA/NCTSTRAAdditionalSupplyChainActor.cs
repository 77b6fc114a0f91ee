/*
 * Persists one additional supply chain actor row for a transit declaration: a role code paired
 * with a party. The row is linked back to its owner through one of three association references,
 * to a consignment, a house consignment or a consignment item, and nothing here requires exactly
 * one of them to be set. Role and Actor both carry save-time required rules at warning level, so a
 * missing value is reported as a warning rather than an error.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    /// <summary>
    /// Rows are edited inline in list views only, with the new-item row placed at the bottom.
    /// </summary>
    [XafDisplayName("AdditionalSupplyChainActor")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRAAdditionalSupplyChainActor : BaseObject
    {
        public NCTSTRAAdditionalSupplyChainActor(Session session) : base(session) { }

        /// <summary>
        /// Alias combining Role and Actor with a dash between them; hidden in views but used as the
        /// default property, so it captions the object in lookups.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Role,' - ',Actor)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Role code of the actor; checked as required on save at warning level.
        /// </summary>
        RDAdditionalSupplyChainActorRoleCode _Role;
        [XafDisplayName("Role"), ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalSupplyChainActorRoleCode Role { get { return _Role; } set { SetPropertyValue(nameof(Role), ref _Role, value); } }

        Party _Actor;
        [XafDisplayName("Actor"), ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(70)]
        public Party Actor { get { return _Actor; } set { SetPropertyValue(nameof(Actor), ref _Actor, value); } }

        #region Collections

        /// <summary>
        /// Each parent reference pairs with a collection on the owning class through the named
        /// association and is hidden from the UI because the owner's collection sets it.
        /// </summary>
        NCTSTRAConsignment _Consignment;
        [Association(@"NCTSTRAConsignment - NCTSTRAAdditionalSupplyChainActor")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment { get { return _Consignment; } set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); } }

        NCTSTRAHouseConsignment _HouseConsignment;
        [Association(@"NCTSTRAHouseConsignment - NCTSTRAAdditionalSupplyChainActor")]
        [Browsable(false)]
        public NCTSTRAHouseConsignment HouseConsignment { get { return _HouseConsignment; } set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); } }

        NCTSTRAConsignmentItem _ConsignmentItem;
        [Association(@"NCTSTRAConsignmentItem - NCTSTRAAdditionalSupplyChainActor")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem { get { return _ConsignmentItem; } set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); } }

        #endregion
    }
}
