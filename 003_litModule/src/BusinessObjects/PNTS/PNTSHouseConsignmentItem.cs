/*
 * Stores one goods item of a house consignment as a persisted XPO object, with scalar fields,
 * owned child collections and validation rules. When the item is attached to a house consignment
 * outside loading and saving, it numbers itself after the parent's other non-deleted items. When
 * it is deleted, the remaining siblings are renumbered from 1. On save, it asks the parent
 * consignment to recompute its totals and the master consignment header to update declaration item
 * numbers. Saving fails unless Packaging has at least one entry and the description and commodity
 * code are filled.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS
{
    /// <summary>
    /// SkipNullOrEmptyValues = false makes an empty Packaging collection fail this rule instead of
    /// being skipped, so every saved item needs at least one packaging row.
    /// </summary>
    [RuleCriteria("PNTS-HCI-Packaging-1", DefaultContexts.Save, "Packaging.Count() > 0", Name = "Packaging", CustomMessageTemplate = "Pakiranja su obavezan podatak", SkipNullOrEmptyValues = false, UsedProperties = "Packaging", ResultType = ValidationResultType.Error)]
    public class PNTSHouseConsignmentItem : BaseObject
    {
        public PNTSHouseConsignmentItem(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Assigned automatically by the HouseConsignment setter and renumbered by OnDeleting.
        /// NonCloneable keeps a clone from carrying over this item's position, and validation
        /// rejects zero or negative values.
        /// </summary>
        int _GoodsItemNumber;
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Error)]
        public int GoodsItemNumber
        {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue<int>(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); }
        }

        PNTSRDAmendmentType _AmendmentType;
        [XafDisplayName("AmendmentType")]
        [ToolTip("AmendmentType")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable]
        [Appearance("PNTS-HCI-AmendmentType-1", AppearanceItemType = "ViewItem", Criteria = "IsNullOrEmpty(HouseConsignment.MasterConsignment.Header.MRN)", Visibility = ViewItemVisibility.Hide)]
        public PNTSRDAmendmentType AmendmentType
        {
            get { return _AmendmentType; }
            set { SetPropertyValue<PNTSRDAmendmentType>(nameof(AmendmentType), ref _AmendmentType, value); }
        }

        int _DeclarationGoodsItemNumber;
        /// <summary>
        /// Unlike GoodsItemNumber, this value is copied when the object is cloned and is not set
        /// anywhere in this class, yet it must still be greater than zero to validate.
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("DeclarationGoodsItemNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Error)]
        public int DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue<int>(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        /// <summary>
        /// Aggregated makes each previous document owned by this item, so XPO deletes the children
        /// together with it. The same holds for the other aggregated collections below.
        /// </summary>
        [Association("PNTSHouseConsignmentItem - PNTSPreviousDocument"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSPreviousDocument> PreviousDocument
        {
            get { return GetCollection<PNTSPreviousDocument>(nameof(PreviousDocument)); }
        }

        [Association("PNTSHouseConsignmentItem - PNTSAdditionalInformation"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSAdditionalInformation> AdditionalInformation
        {
            get { return GetCollection<PNTSAdditionalInformation>(nameof(AdditionalInformation)); }
        }

        [Association("PNTSHouseConsignmentItem - PNTSSupportingDocument"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSSupportingDocument> SupportingDocument
        {
            get { return GetCollection<PNTSSupportingDocument>(nameof(SupportingDocument)); }
        }

        [Association("PNTSHouseConsignmentItem - PNTSAdditionalReference"), Aggregated]
        public XPCollection<PNTSAdditionalReference> AdditionalReference
        {
            get { return GetCollection<PNTSAdditionalReference>(nameof(AdditionalReference)); }
        }

        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Association("PNTSHouseConsignmentItem - PNTSAdditionalSupplyChainActor"), Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
        public XPCollection<PNTSAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<PNTSAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
        }

        decimal _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("GrossMass")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue<decimal>(nameof(GrossMass), ref _GrossMass, value); }
        }

        string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue<string>(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        [Association("PNTSHouseConsignmentItem - PNTSPackaging"), Aggregated]
        public XPCollection<PNTSPackaging> Packaging
        {
            get { return GetCollection<PNTSPackaging>(nameof(Packaging)); }
        }

        string _CUSCode;
        [XafDisplayName("CUSCode")]
        [ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string CUSCode
        {
            get { return _CUSCode; }
            set { SetPropertyValue<string>(nameof(CUSCode), ref _CUSCode, value); }
        }

        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        [RuleRequiredField(CustomMessageTemplate = "PE 1809 Oznaka robe (HS nivo) je obavezan podatak", ResultType = ValidationResultType.Error)]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); }
        }

        [Association("PNTSHouseConsignmentItem - PNTSTransportEquipment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<PNTSTransportEquipment> TransportEquipment
        {
            get { return GetCollection<PNTSTransportEquipment>(nameof(TransportEquipment)); }
        }

        PNTSHouseConsignment _HouseConsignment;
        /// <summary>
        /// This is the owning side of the parent's ConsignmentItem collection. It is hidden from
        /// the UI because items are reached through their consignment.
        /// </summary>
        [Association("PNTSHouseConsignment - PNTSHouseConsignmentItem"), Browsable(false)]
        public PNTSHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set
            {
                SetPropertyValue<PNTSHouseConsignment>(nameof(HouseConsignment), ref _HouseConsignment, value);
                // IsLoading and IsSaving are true while XPO fills or writes the object, so
                // numbering runs only on real assignments. Clearing the parent (null) leaves the
                // number untouched.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Excluding this item gives the same result whether or not the association has
                    // already added it to the collection. For example, with three siblings of
                    // which one is deleted, the count is 2 + 1 = 3.
                    int consignmentItemNumber = value.ConsignmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    GoodsItemNumber = consignmentItemNumber;
                }
            }
        }

        /// <summary>
        /// base.OnSaving runs first. The null-conditional calls then let an item with no parent, or
        /// with no master consignment or header, save without recalculation.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                HouseConsignment?.UpdateTotals();
                HouseConsignment?.MasterConsignment?.Header?.UpdateDeclarationItemNumber();
            }
            catch
            {
                throw;
            }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            // A detached item has no siblings to renumber.
            if (HouseConsignment == null)
                return;
            int index = 1;
            // This item is excluded explicitly because its own IsDeleted flag may not be set yet
            // during OnDeleting. Numbers follow the collection's enumeration order, not the old
            // values. For example, if items numbered 1, 2 and 3 are kept in that order and item 2
            // is deleted, they become 1 and 2.
            foreach (var item in HouseConsignment.ConsignmentItem.Where(x => x != this && !x.IsDeleted))
            {
                item.GoodsItemNumber = index;
                index++;
            }
        }
    }
}
