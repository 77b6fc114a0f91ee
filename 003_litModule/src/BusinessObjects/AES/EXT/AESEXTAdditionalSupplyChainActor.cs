/*
 * Defines a stored record for an additional supply-chain actor attached to a consignment or a
 * consignment item. It pairs a required role code with a required party reference. Its caption
 * joins the role and the party through a computed alias. Two hidden associations tie it to its
 * parent.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable DX8585 // Obsolete methods should not be used
namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewAndDetailView, true, NewItemRowPosition.Top)]
    [XafDisplayName("AdditionalSupplyChainActor")]
    public class AESEXTAdditionalSupplyChainActor : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://supportcenter.devexpress.com/ticket/details/e1864).
    {
        public AESEXTAdditionalSupplyChainActor(Session session) : base(session) { }
        /// <summary>
        /// Hidden from both views and evaluated on demand through EvaluateAlias. The cast gives
        /// null when the concat result is not a string.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Role,' - ',Actor)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        /// <summary>
        /// The role comes from reference data and must be set before the record can be saved.
        /// </summary>
        RDAdditionalSupplyChainActorRoleCode _Role;
        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalSupplyChainActorRoleCode Role
        {
            get { return _Role; }
            set { SetPropertyValue<RDAdditionalSupplyChainActorRoleCode>(nameof(Role), ref _Role, value); }
        }

        /// <summary>
        /// Actor is a reference to a Party object rather than text. The required rule rejects
        /// saving while it is null.
        /// </summary>
        Party _Actor;
        [XafDisplayName("Actor")]
        [ToolTip("Actor")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public Party Actor
        {
            get { return _Actor; }
            set { SetPropertyValue<Party>(nameof(Actor), ref _Actor, value); }
        }

        /// <summary>
        /// Both parent links are hidden from the UI. Each association name must equal the one on
        /// the matching parent collection, or XPO cannot connect the two ends.
        /// </summary>
        AESEXTConsignment _Consignment;
        [Association("AESEXTConsignment - AESEXTAdditionalSupplyChainActor"), Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue<AESEXTConsignment>(nameof(Consignment), ref _Consignment, value); }
        }

        AESEXTConsignmentItem _ConsignmentItem;
        [Association("AESEXTConsignmentItem - AESEXTAdditionalSupplyChainActor"), Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue<AESEXTConsignmentItem>(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }
}
