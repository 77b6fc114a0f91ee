/*
 * Models one goods item of a house consignment and keeps its goods item number and its parent's
 * totals in step. When the item is attached to a house consignment, it numbers itself after the
 * parent's other live items. When it is deleted, it renumbers its siblings. When it is saved, it
 * asks the parent to recompute its gross mass. Most data setters also raise a matching "D.E." flag
 * when they run outside load and save. The discrepancy type drives DiscrepanciesExist and a
 * one-character list flag.
 */
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    /// <summary>
    /// Both class-level rules are warnings, so a failing item can still be saved. A save with no
    /// packaging, or with a description of 281 or more characters, only raises a message.
    /// </summary>
    [DefaultProperty("GoodsItemNumber")]
    [XafDisplayName("Consignment item")]
    [RuleCriteria("NCTSUNL-CI-Packaging-1", DefaultContexts.Save, "Packaging.Count() > 0", Name = "Packaging", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Pakiranja su obavezan podatak", UsedProperties = "Packaging", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("NCTSUNL-E1107-csi-DescriptionOfGoods-an280", DefaultContexts.Save, @"Len(DescriptionOfGoods) < 281", Name = "E1107", CustomMessageTemplate = "PE 18 05 Opis robe je duži od 280 znakova.", UsedProperties = "DescriptionOfGoods", ResultType = ValidationResultType.Warning)]
    public class NCTSUNLConsignmentItem : BaseObject
    {
        public NCTSUNLConsignmentItem(Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Runs once per save of this item, after the base save logic. This keeps the parent's
        /// gross mass equal to the sum over its items, without callers having to trigger the
        /// recalculation themselves.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();

                // A detached item has no parent to total, so the recalculation is skipped rather
                // than failing.
                if (this.HouseConsignment != null)
                {
                    HouseConsignment.UpdateTotals();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gives the remaining siblings consecutive numbers from 1, in collection order, leaving no
        /// gap where this item was. For example, if items numbered 1, 2, 3 lose item 2, the old
        /// item 3 becomes 2.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();

            int goodsItemNumber = 1;
            // Excluding this item keeps the deleted one out of the numbering.
            foreach (var item in this.HouseConsignment.ConsignmentItem.Where(x => x != this))
            {
                item.GoodsItemNumber = goodsItemNumber;
                goodsItemNumber++;
            }
        }

        /// <summary>
        /// Assigned by the HouseConsignment setter and rewritten by OnDeleting. It is not copied
        /// when the object is cloned, and a value of 0 or less only produces a warning.
        /// </summary>
        private int _GoodsItemNumber;
        /// <summary>
        /// PI 18 01
        /// </summary>
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable()]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        public int GoodsItemNumber
        {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); }
        }

        /// <summary>
        /// Shares the layout group and the greater-than-zero warning with GoodsItemNumber. Nothing
        /// in this class assigns it automatically.
        /// </summary>
        private int _DeclarationGoodsItemNumber;
        /// <summary>
        /// PI 18 01
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("DeclarationGoodsItemNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        public int DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        /// <summary>
        /// Storage allows 512 characters, but the class rule warns above 280. A 300-character text
        /// is saved in full, with a warning.
        /// </summary>
        private string _DescriptionOfGoods;
        /// <summary>
        /// PE 18 05
        /// </summary>
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set 
            {
                SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value);
                
                // The flag is raised each time the setter runs from user or code edits, even when
                // the same value is assigned again. It stays untouched while the object loads from
                // or writes to the database, so stored flags survive a reload.
                if (!this.IsSaving && !this.IsLoading)
                {
                    DescriptionOfGoodsDE = true;
                }
            }
        }

        /// <summary>
        /// Once set to true by the DescriptionOfGoods setter, this flag is never reset by this
        /// class. Only an explicit assignment clears it.
        /// </summary>
        private bool _DescriptionOfGoodsDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in description of goods")]
        public bool DescriptionOfGoodsDE
        {
            get { return _DescriptionOfGoodsDE; }
            set { SetPropertyValue(nameof(DescriptionOfGoodsDE), ref _DescriptionOfGoodsDE, value); }
        }

        private string _CUSCode;
        /// <summary>
        /// PE 18 06
        /// </summary>
        [XafDisplayName("CUSCode")]
        [ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string CUSCode
        {
            get { return _CUSCode; }
            set 
            {
                SetPropertyValue(nameof(CUSCode), ref _CUSCode, value);

                // Same pattern as DescriptionOfGoods: any setter call outside load and save marks
                // the code as discrepant.
                if (!this.IsSaving && !this.IsLoading)
                {
                    CUSCodeDE = true;
                }
            }
        }

        private bool _CUSCodeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in CUS code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool CUSCodeDE
        {
            get { return _CUSCodeDE; }
            set { SetPropertyValue(nameof(CUSCodeDE), ref _CUSCodeDE, value); }
        }

        /// <summary>
        /// Holds a reference to a nomenclature record rather than a code string. Reassigning it
        /// outside load and save raises CommodityCodeDE.
        /// </summary>
        private TARICGoodsNomenclature _CommodityCode;
        /// <summary>
        /// PE 11 04
        /// </summary>
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set 
            { SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);

                if (!this.IsSaving && !this.IsLoading)
                {
                    CommodityCodeDE = true;
                }
            }
        }

        private bool _CommodityCodeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in commodity code")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool CommodityCodeDE
        {
            get { return _CommodityCodeDE; }
            set { SetPropertyValue(nameof(CommodityCodeDE), ref _CommodityCodeDE, value); }
        }

        /// <summary>
        /// A change here does not update the parent at once. The parent's gross mass is recomputed
        /// only when this item is saved, through OnSaving.
        /// </summary>
        private double _GrossMass;
        /// <summary>
        /// PE 18 07
        /// </summary>
        [XafDisplayName("GrossMass")]
        [ToolTip("GrossMass")]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        public double GrossMass
        {
            get { return _GrossMass; }
            set 
            {
                SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);

                if (!this.IsSaving && !this.IsLoading)
                {
                    GrossMassDE = true;
                }
            }
        }

        private bool _GrossMassDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in gross mass")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool GrossMassDE
        {
            get { return _GrossMassDE; }
            set { SetPropertyValue(nameof(GrossMassDE), ref _GrossMassDE, value); }
        }

        /// <summary>
        /// Edited like GrossMass and raises NetMassDE on the same terms.
        /// </summary>
        private double _NetMass;
        /// <summary>
        /// PE 18 08
        /// </summary>
        [XafDisplayName("NetMass")]
        [ToolTip("NetMass")]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        public double NetMass
        {
            get { return _NetMass; }
            set 
            { SetPropertyValue(nameof(NetMass), ref _NetMass, value);

                if (!this.IsSaving && !this.IsLoading)
                {
                    NetMassDE = true;
                }
            }
        }

        private bool _NetMassDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in net mass")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool NetMassDE
        {
            get { return _NetMassDE; }
            set { SetPropertyValue(nameof(NetMassDE), ref _NetMassDE, value); }
        }

        /// <summary>
        /// PI 18 08, PE 18 09, PE 18 10
        /// </summary>
        [Association("NCTSUNLConsignmentItem - NCTSUNLPackaging"), Aggregated]
        public XPCollection<NCTSUNLPackaging> Packaging
        {
            // Aggregated, so the packaging rows belong to this item and are deleted with it. The
            // class rule expects at least one row.
            get { return GetCollection<NCTSUNLPackaging>(nameof(Packaging)); }
        }

        /// <summary>
        /// PE 13 05
        /// </summary>
        [Association("NCTSUNLConsignmentItem - NCTSUNLSupportingDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SeparateTabbedGroup)]
        public XPCollection<NCTSUNLSupportingDocument> SupportingDocument
        {
            get { return GetCollection<NCTSUNLSupportingDocument>(nameof(SupportingDocument)); }
        }

        /// <summary>
        /// PE 13 02, PE 13 03, PE 13 04
        /// </summary>
        [Association("NCTSUNLConsignmentItem - NCTSUNLTransportDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<NCTSUNLTransportDocument> TransportDocument
        {
            get { return GetCollection<NCTSUNLTransportDocument>(nameof(TransportDocument)); }
        }

        /// <summary>
        /// PE 18 12, PE 18 13, PE 18 14
        /// </summary>
        [Association("NCTSUNLConsignmentItem - NCTSUNLAdditionalReference"), Aggregated]
        public XPCollection<NCTSUNLAdditionalReference> AdditionalReference
        {
            get { return GetCollection<NCTSUNLAdditionalReference>(nameof(AdditionalReference)); }
        }

        /// <summary>
        /// Normally derived from DiscrepancyType by that property's setter. It is persisted on its
        /// own and can also be set directly, so the two can diverge.
        /// </summary>
        private bool _DiscrepanciesExist;
        [XafDisplayName("DiscrepanciesExist")]
        [ToolTip("Discrepancies exist")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public bool DiscrepanciesExist
        {
            get { return _DiscrepanciesExist; }
            set { SetPropertyValue(nameof(DiscrepanciesExist), ref _DiscrepanciesExist, value); }
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public DiscrepancyType DiscrepancyType
        {
            get { return _DiscrepancyType; }
            set 
            { 
                SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value);

                // During load both stored values are kept as they are. Only later edits resync the
                // flag: None gives false, and every other type gives true.
                if (!this.IsLoading && !this.IsSaving)
                {
                    if (value == DiscrepancyType.None) this.DiscrepanciesExist = false;
                    else this.DiscrepanciesExist = true;
                }
            }
        }

        /// <summary>
        /// Computed from the stored enum value, with 0 to ' ', 1 to '-', 2 to '+' and 3 to '≠'. Any
        /// other value shows '?'. As a persistent alias, it can also be used in criteria and
        /// sorting.
        /// </summary>
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        private NCTSUNLHouseConsignment _HouseConsignment;
        [Association("NCTSUNLHouseConsignment - NCTSUNLConsignmentItem")]
        [Browsable(false)]
        public NCTSUNLHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set
            {
                SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);

                // Numbers the item only when it is attached to a parent by an edit. Loading keeps
                // the stored number, and detaching (null) leaves the number unchanged.
                if (!this.IsLoading && !this.IsSaving && value != null)
                {
                    // Counts the parent's other items not marked deleted and adds 1. Excluding
                    // this item gives the same count whether or not it already appears in the
                    // collection. For example, a parent with three live items gives this item
                    // number 4.
                    int gin = value.ConsignmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    this.GoodsItemNumber = gin;
                }
            }
        }
    }
}
