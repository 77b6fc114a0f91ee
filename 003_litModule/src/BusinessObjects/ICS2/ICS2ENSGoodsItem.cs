/*
 * Stores one goods line of an ICS2 ENS house consignment as a DevExpress XPO persistent object,
 * with XAF attributes for display, layout and save-time validation. The child collections are
 * aggregated under the line, and HouseConsignment links it to its parent consignment. Line numbers
 * stay consecutive: setting a parent gives the line the next free number, and deleting a line
 * renumbers the remaining siblings from 1. Each save of a line asks its parent consignment to
 * recompute its totals.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using System;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.ICS2
{
    public class ICS2ENSGoodsItem : BaseObject
    {
        private int _GoodsItemNumber;

        /// <summary>
        /// NonCloneable stops a cloned line from copying its source's number. The number is
        /// normally assigned by the HouseConsignment setter and rewritten by OnDeleting, not typed
        /// by the user.
        /// </summary>
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]

        [NonCloneable]

        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]

        public int GoodsItemNumber
        {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); }
        }
         
        
        /// <summary>
        /// Each association name must match the one on the child class for XPO to pair the two
        /// ends. Aggregated makes the children part of this line, so they are deleted when the line
        /// is deleted.
        /// </summary>
        [Association("ICS2F50GoodsItem - ICS2F50SupportingDocument"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<ICS2ENSSupportingDocument> SupportingDocument
        {
            get { return GetCollection<ICS2ENSSupportingDocument>(); }
        }
        [Association("ICS2F50GoodsItem - ICS2F50AdditionalInformation"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<ICS2ENSAdditionalInformation> AdditionalInformation
        {
            get { return GetCollection<ICS2ENSAdditionalInformation>(); }
        }

        /// <summary>
        /// Unlike the two collections above, this one has no visibility attributes, so it uses the
        /// default views. Its layout places it in the left column of the AdditionalInformation
        /// group.
        /// </summary>
        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip(@"AdditionalSupplyChainActor")]
        [Association("ICS2F50GoodsItem - ICS2F50AdditionalSupplyChainActor"), Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
        public XPCollection<ICS2ENSAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<ICS2ENSAdditionalSupplyChainActor>(); }
        }


        private string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        private string _CUSCode;
        /// <summary>
        /// The regex allows optional surrounding whitespace around exactly seven digits, a hyphen
        /// and one digit. For example, "1234567-8" passes, while "12345678" only gives a warning,
        /// so the save still goes through. Size(9) fits exactly that pattern.
        /// </summary>
        [XafDisplayName("CUSCode")]
        [ToolTip(@"CUSCode")]
        [Size(9)]
        [ModelDefault("EditMask", "0000000-0"),
        RuleRegularExpression("ICS2-R3020", DefaultContexts.Save, @"^\s*\b([0-9]{7}-[0-9]{1}){1}\b\s*$", Name = "R3020", CustomMessageTemplate = @"Mora biti upisan u obliku 9999999-9.", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string CUSCode
        {
            get { return _CUSCode; }
            set { SetPropertyValue(nameof(CUSCode), ref _CUSCode, value); }
        }

        /// <summary>
        /// The line refers to a shared TARIC nomenclature record instead of storing the code as
        /// text. No validation rule applies to it.
        /// </summary>
        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip(@"Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value); }
        }


        /// <summary>
        /// Hidden in every view, so only code can change it.
        /// </summary>
        private bool _CN8Level;
        [XafDisplayName("CN")]
        [ToolTip("Declare on Combined nomeclature level (8 digits).")]
        [Index(0), VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool CN8Level
        {
            get { return _CN8Level; }
            set { SetPropertyValue(nameof(CN8Level), ref _CN8Level, value); }
        }

        [Association("ICS2F50GoodsItem - ICS2F50DangerousGoods"), Aggregated]
        public XPCollection<ICS2ENSDangerousGoods> DangerousGoods
        {
            get { return GetCollection<ICS2ENSDangerousGoods>(); }
        }

        /// <summary>
        /// "0.###" shows up to three decimals and drops trailing zeros, so 12.500 displays as 12.5.
        /// </summary>
        private double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip(@"GrossMass")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "0.###")]
        [ModelDefault("EditMask", "n3")]
        public double GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        /// <summary>
        /// The count rule uses the default error result, so a line with no packaging cannot be
        /// saved. The required-field rule only adds a warning.
        /// </summary>
        [Association("ICS2F50GoodsItem - ICS2F50Packaging"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleValueComparison("ICS2F50-gi-Packaging", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCollectionAggregate = Aggregate.Count)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public XPCollection<ICS2ENSPackaging> Packaging
        {
            get { return GetCollection<ICS2ENSPackaging>(); }
        }

        /// <summary>
        /// Same pattern as Packaging: at least one passive border transport means is needed to
        /// save.
        /// </summary>
        [Association("ICS2F50GoodsItem - ICS2F50PassiveBorderTransportMeans"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleValueComparison("ICS2F50-gi-PassiveBorderTransportMeans", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCollectionAggregate = Aggregate.Count)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public XPCollection<ICS2ENSPassiveBorderTransportMeans> PassiveBorderTransportMeans
        {
            get { return GetCollection<ICS2ENSPassiveBorderTransportMeans>(); }
        }

        /// <summary>
        /// The two criteria are exact opposites, so exactly one rule applies at save time. If the
        /// consignment has ContainerIndicator set and no equipment of its own, this line needs at
        /// least one item. Otherwise this line must have none. For example, a consignment holding
        /// two equipment entries forces every goods line's list to be empty.
        /// </summary>
        [Association("ICS2F50GoodsItem - ICS2F50TransportEquipment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleValueComparison("ICS2-gi-C3014-R", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCollectionAggregate = Aggregate.Count, CustomMessageTemplate = @"Ako je postavljen indikator kontejnera i prijevoza oprema nije unešena na nivou kućne pošiljke, onda je ovaj podatak obavezan.", TargetCriteria = @"HouseConsignment.ContainerIndicator && HouseConsignment.TransportEquipment.Count() = 0")]
        [RuleValueComparison("ICS2-gi-C3014-N", DefaultContexts.Save, ValueComparisonType.Equals, 0, TargetCollectionAggregate = Aggregate.Count, CustomMessageTemplate = @"Ako je nije postavljen indikator kontejnera ili je prijevozna oprema unešena na nivou kućne pošiljke, onda se ovaj podatak ne smije koristiti.", TargetCriteria = @"Not HouseConsignment.ContainerIndicator || HouseConsignment.TransportEquipment.Count() > 0")]
        public XPCollection<ICS2ENSTransportEquipment> TransportEquipment
        {
            get { return GetCollection<ICS2ENSTransportEquipment>(); }
        }

        /// <summary>
        /// Hidden from the UI because the parent is set by adding the line to the consignment's
        /// GoodsItem collection, which fills this reference through the association.
        /// </summary>
        private ICS2ENSHouseConsignment _HouseConsignment;
        [Association("ICS2F50HouseConsignment - ICS2F50GoodsItem"), Browsable(false)]
        public ICS2ENSHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set
            {
                SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
                // Setting the parent to null, such as when the line is removed from a consignment,
                // keeps the old number unchanged.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Numbering is skipped while loading or saving, so stored numbers are not
                    // overwritten when an object is materialised. The new line takes the highest
                    // number among the consignment's other non-deleted lines plus one; with lines
                    // 1 and 3 it becomes number 4.
                    int number = value.GoodsItem.Where(x => !x.IsDeleted && x != this).Select(x => x.GoodsItemNumber).DefaultIfEmpty(0).Max() + 1;
                    GoodsItemNumber = number;
                }
            }
        }

        public ICS2ENSGoodsItem(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        /// <summary>
        /// A save with no parent skips the totals update. With several lines saved together,
        /// UpdateTotals runs once for each line.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                
                HouseConsignment?.UpdateTotals();
            }
            catch { throw; }
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            int a = 1;
            // This line is excluded explicitly because it may not yet be flagged as deleted while
            // OnDeleting runs. Numbers follow the collection's order, not the previous numbers.
            foreach (ICS2ENSGoodsItem o in HouseConsignment.GoodsItem.Where(x => x != this && !x.IsDeleted))
            {
                o.GoodsItemNumber = a;
                a++;
            }
        }
    }

}
