/*
 * A persistent XPO goods item belonging to a master consignment through a two-way association, and
 * owning aggregated collections of documents, references, packaging, supply chain actors and
 * transport equipment. GoodsItemNumber is kept as a running sequence among siblings: the
 * MasterConsignment setter appends the item at count plus one, and OnDeleting renumbers the
 * remaining siblings from one. Saving an item asks the consignment's header to recompute its
 * totals, so changes to mass or items reach the header through OnSaving.
 */
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS
{
    public class PNTSMasterConsignmentItem : BaseObject
    {
        public PNTSMasterConsignmentItem(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// base.OnSaving runs first, then header totals are recomputed; the null-conditional skips
        /// the refresh when the item has no master consignment yet or the consignment has no
        /// header.
        /// </summary>
        protected override void OnSaving() {
            try
            {
                base.OnSaving();
                if (MasterConsignment?.Header != null)
                {
                    MasterConsignment.Header.UpdateTotals();
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Renumbers the remaining siblings from one upward, in collection order. Example: with
        /// items numbered 1 to 4, deleting item 2 renumbers the other three as 1, 2, 3.
        /// </summary>
        protected override void OnDeleting() {
            base.OnDeleting();
            int number = 1;
            // This item and siblings that were already deleted in the same session are
            // excluded, so they take no number.
            System.Collections.Generic.IEnumerable<PNTSMasterConsignmentItem> mcis = MasterConsignment.ConsignmentItem.Where(x => x != this && !x.IsDeleted);
            foreach (PNTSMasterConsignmentItem mci in mcis)
            {
                mci.GoodsItemNumber = number;
                number++;
            }
        }

        /// <summary>
        /// Assigned automatically by the MasterConsignment setter and by OnDeleting; NonCloneable
        /// keeps a copied item from carrying over the source item's number.
        /// </summary>
        private int _GoodsItemNumber;
        [XafDisplayName("GoodsItemNumber"), ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Left, DetailViewGroup.BasicInformation, 0)]
        [NonCloneable]
        public int GoodsItemNumber {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue<int>("GoodsItemNumber", ref _GoodsItemNumber, value); }
        }
        private PNTSRDAmendmentType _AmendmentType;
        /// <summary>
        /// The appearance rule shows this editor while the header's MRN is null or empty.
        /// </summary>
        [XafDisplayName("AmendmentType"), ToolTip("AmendmentType")]
        [DetailViewLayout(LayoutColumnPosition.Left, DetailViewGroup.BasicInformation, 0)]
        [NonCloneable]
        [Size(1)]
        [DevExpress.ExpressApp.ConditionalAppearance.Appearance("PNTS-MCI-AmendmentType-1", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show, AppearanceItemType = "ViewItem", Criteria = "IsNullOrEmpty(MasterConsignment.Header.MRN)")]
        public PNTSRDAmendmentType AmendmentType {
            get { return _AmendmentType; }
            set { SetPropertyValue<PNTSRDAmendmentType>("AmendmentType", ref _AmendmentType, value); }
        }
        /// <summary>
        /// Aggregated makes the previous documents part of this item, so they are edited within its
        /// detail view and deleted together with it; the other aggregated collections below behave
        /// the same way.
        /// </summary>
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSPreviousDocument")]
        [DetailViewLayout(DetailViewGroup.Other, DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<PNTSPreviousDocument> PreviousDocument {
            get { return GetCollection<PNTSPreviousDocument>("PreviousDocument"); }
        }
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalInformation")]
        [DetailViewLayout(DetailViewGroup.Other, DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<PNTSAdditionalInformation> AdditionalInformation {
            get { return GetCollection<PNTSAdditionalInformation>("AdditionalInformation"); }
        }
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSSupportingDocument")]
        [DetailViewLayout(DetailViewGroup.Other, DevExpress.ExpressApp.Model.LayoutGroupType.Vertical)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<PNTSSupportingDocument> SupportingDocument {
            get { return GetCollection<PNTSSupportingDocument>("SupportingDocument"); }
        }
        /// <summary>
        /// No layout or visibility attributes here, so this collection takes XAF's default
        /// placement in views.
        /// </summary>
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalReference")]
        public XPCollection<PNTSAdditionalReference> AdditionalReference {
            get { return GetCollection<PNTSAdditionalReference>("AdditionalReference"); }
        }
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalSupplyChainActor")]
        [XafDisplayName("Additional Supply Chain Actor"), ToolTip("AdditionalSupplyChainActor")]
        [DetailViewLayout(LayoutColumnPosition.Left, DetailViewGroup.AdditionalInformation, 0)]
        public XPCollection<PNTSAdditionalSupplyChainActor> AdditionalSupplyChainActor {
            get { return GetCollection<PNTSAdditionalSupplyChainActor>("AdditionalSupplyChainActor"); }
        }
        private decimal _GrossMass;
        /// <summary>
        /// Displayed with up to six decimals and no trailing zeros, so 12.5 shows as 12.5, while
        /// the n3 edit mask formats input to three decimals.
        /// </summary>
        [XafDisplayName("GrossMass"), ToolTip("GrossMass")]
        [ModelDefault("DisplayFormat", "#.######"), ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Left, DetailViewGroup.BasicInformation, 0)]
        public decimal GrossMass {
            get { return _GrossMass; }
            set { SetPropertyValue<decimal>("GrossMass", ref _GrossMass, value); }
        }
        private string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods"), ToolTip("Description Of Goods")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public String DescriptionOfGoods {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue<String>("DescriptionOfGoods", ref _DescriptionOfGoods, value); }
        }
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSPackaging")]
        public XPCollection<PNTSPackaging> Packaging {
            get { return GetCollection<PNTSPackaging>("Packaging"); }
        }
        private string _CUSCode;
        [XafDisplayName("CUSCode"), ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CUSCode {
            get { return _CUSCode; }
            set { SetPropertyValue<string>("CUSCode", ref _CUSCode, value); }
        }
        private TARICGoodsNomenclature _CommodityCode;
        /// <summary>
        /// ResultType Warning reports an empty commodity code as a validation warning, which the
        /// user can ignore, unlike an error.
        /// </summary>
        [XafDisplayName("CommodityCode"), ToolTip("Commodity Code")]
        [RuleRequiredField(CustomMessageTemplate = "PE 1809 Oznaka robe (HS nivo) je obavezan podatak", ResultType = ValidationResultType.Warning)]
        public TARICGoodsNomenclature CommodityCode {
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>("CommodityCode", ref _CommodityCode, value); }
        }
        [Aggregated]
        [Association("PNTSMasterConsignmentItem - PNTSTransportEquipment")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<PNTSTransportEquipment> TransportEquipment {
            get { return GetCollection<PNTSTransportEquipment>("TransportEquipment"); }
        }
        /// <summary>
        /// XPO sets this reference when the item is added to the consignment's ConsignmentItem
        /// collection, so the setter also runs on adding.
        /// </summary>
        private PNTSMasterConsignment _MasterConsignment;
        [Association("PNTSMasterConsignment - PNTSMasterConsignmentItem"), Browsable(false)]
        public PNTSMasterConsignment MasterConsignment {
            get { return _MasterConsignment; }
            set {
                SetPropertyValue<PNTSMasterConsignment>("MasterConsignment", ref _MasterConsignment, value);
                // The IsLoading and IsSaving guards keep numbers read from the database or written
                // during a save from being recomputed. Example: with three non-deleted siblings
                // already present, the new item gets number 4.
                if (!IsLoading && !IsSaving && value != null)
                {
                    GoodsItemNumber = value.ConsignmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                }
            }
        }
    }
}
