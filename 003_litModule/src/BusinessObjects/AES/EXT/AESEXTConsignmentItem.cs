/*
 * A persistent item of an EXT export consignment, carrying parties, goods description, codes,
 * gross mass, payment method and several aggregated child collections. When the item is attached
 * to a consignment outside loading and saving, it numbers itself one past the consignment's other
 * undeleted items. Every save of an attached item first calls Consignment.UpdateTotals and then
 * continues the base save. Two warning-level validation rules on save compare the item number with
 * the consignment's item count and require a positive gross mass.
 */
namespace lit.Module.BusinessObjects.AES.EXT
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Security;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    /// <summary>
    /// The criterion checks only that the number does not exceed the consignment's item count, and
    /// it runs as a warning. For example, with 3 items an item numbered 4 raises it. The item count
    /// here includes every member of the collection.
    /// </summary>
    [XafDisplayName("ConsignmentItem")]
    [RuleCriteria("AESEXT-NP001-gdi", DefaultContexts.Save, "DeclarationGoodsItemNumber <= Consignment.ConsignmentItem.Count()", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", ResultType = ValidationResultType.Warning, Name = "NP0001")]
    [RuleCriteria("AESEXT-csi-GrossMass", DefaultContexts.Save, "GrossMass > 0 ", CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa mora biti veća od nule.", ResultType = ValidationResultType.Warning, UsedProperties = "GrossMass", Name = "GrossMass")]
    [DefaultProperty("DeclarationGoodsItemNumber")]
    public class AESEXTConsignmentItem : BaseObject
    {
        private int _DeclarationGoodsItemNumber;
        private string _ReferenceNumberUCR;
        private Party _Consignor;
        private Party _Consignee;
        private string _DescriptionOfGoods;
        private string _CUSCode;
        private TARICGoodsNomenclature _CommodityCode;
        private decimal _GrossMass;
        private RDTransportChargesMethodOfPayment _MethodOfPayment;
        private AESEXTConsignment _Consignment;

        public AESEXTConsignmentItem(Session session) : base(session)
        {
        }

        /// <summary>
        /// Nothing is added after base construction, so DeclarationGoodsItemNumber stays 0 until a
        /// Consignment is assigned.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

        }

        protected override void OnDeleted()
        {
            base.OnDeleted();
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
        }

        /// <summary>
        /// UpdateTotals is called before base.OnSaving on every save of an item that belongs to a
        /// consignment, and it is skipped for an item that has none.
        /// </summary>
        protected override void OnSaving()
        {
            if (Consignment != null)
                Consignment.UpdateTotals();
            base.OnSaving();
        }

        /// <summary>
        /// The alias turns the item number into text, so item 3 shows as "3".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName => Convert.ToString(EvaluateAlias("DisplayName"));

        /// <summary>
        /// NonCloneable keeps a copied item from inheriting its number, so the Consignment setter
        /// assigns a new one. Editing is disabled only in the view whose id is
        /// AESGoodsShipmentItem_DetailView.
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber"), ToolTip("Declaration Goods Item Number")]
        [NonCloneable]
        [Appearance("DeclarationGoodsItemNumberDisabled", Enabled = false, Context= "AESGoodsShipmentItem_DetailView", AppearanceItemType = "ViewItem")]
        public int DeclarationGoodsItemNumber
        {
            get => _DeclarationGoodsItemNumber;
            set => SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value);
        }

        [XafDisplayName("ReferenceNumberUCR"), ToolTip("Reference Number UCR")]
        [Size(35), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string ReferenceNumberUCR
        {
            get => _ReferenceNumberUCR;
            set => SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value);
        }

        [XafDisplayName("Consignor"), ToolTip("Consignor")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Party Consignor
        {
            get => _Consignor;
            set => SetPropertyValue(nameof(Consignor), ref _Consignor, value);
        }

        [XafDisplayName("Consignee"), ToolTip("Consignee")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Party Consignee
        {
            get => _Consignee;
            set => SetPropertyValue(nameof(Consignee), ref _Consignee, value);
        }

        /// <summary>
        /// Collections marked Aggregated are owned by this item, so their members are deleted
        /// together with it.
        /// </summary>
        [Association("AESEXTConsignmentItem - AESEXTAdditionalSupplyChainActor"), Aggregated]
        public XPCollection<AESEXTAdditionalSupplyChainActor> AdditionalSupplyChainActor => GetCollection<AESEXTAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor));

        [XafDisplayName("DescriptionOfGoods"), ToolTip("Description Of Goods")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string DescriptionOfGoods
        {
            get => _DescriptionOfGoods;
            set => SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value);
        }

        /// <summary>
        /// Size(9) caps the CUS code at 9 characters.
        /// </summary>
        [XafDisplayName("CUSCode"), ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CUSCode
        {
            get => _CUSCode;
            set => SetPropertyValue(nameof(CUSCode), ref _CUSCode, value);
        }

        [XafDisplayName("CommodityCode"), ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        {
            get => _CommodityCode;
            set => SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
        }

        [Association("AESEXTConsignmentItem - AESEXTDangerousGoods"), Aggregated]
        public XPCollection<AESEXTDangerousGoods> DangerousGoods => GetCollection<AESEXTDangerousGoods>(nameof(DangerousGoods));

        /// <summary>
        /// The display format shows up to six decimals without trailing zeros, so 12.5 appears as
        /// "12.5", while the edit mask uses three decimals.
        /// </summary>
        [XafDisplayName("GrossMass"), ToolTip("Gross Mass")]
        [ModelDefault("DisplayFormat", "0.######"), ModelDefault("EditMask", "n3")]
        public decimal GrossMass
        {
            get => _GrossMass;
            set => SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);
        }

        [Association("AESEXTConsignmentItem - AESEXTPackaging"), Aggregated]
        public XPCollection<AESEXTPackaging> Packaging => GetCollection<AESEXTPackaging>(nameof(Packaging));

        [Association("AESEXTConsignmentItem - AESEXTPreviousDocument"), Aggregated]
        public XPCollection<AESEXTPreviousDocument> PreviousDocument => GetCollection<AESEXTPreviousDocument>(nameof(PreviousDocument));

        [Association("AESEXTConsignmentItem - AESEXTSupportingDocument"), Aggregated]
        public XPCollection<AESEXTSupportingDocument> SupportingDocument => GetCollection<AESEXTSupportingDocument>(nameof(SupportingDocument));

        [Association("AESEXTConsignmentItem - AESEXTAdditionalReference"), Aggregated]
        public XPCollection<AESEXTAdditionalReference> AdditionalReference => GetCollection<AESEXTAdditionalReference>(nameof(AdditionalReference));

        [Association("AESEXTConsignmentItem - AESEXTAdditionalInformation"), Aggregated]
        public XPCollection<AESEXTAdditionalInformation> AdditionalInformation => GetCollection<AESEXTAdditionalInformation>(nameof(AdditionalInformation));

        [XafDisplayName("TransportChargesMethodOfPayment"), ToolTip("Method Of Payment of transport charges")]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get => _MethodOfPayment;
            set => SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value);
        }

        /// <summary>
        /// Setting this reference also places the item in the consignment's ConsignmentItem
        /// collection through the association.
        /// </summary>
        [Association("AESEXTConsignment - AESEXTConsignmentItem"), Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get => _Consignment;
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
                // The guard keeps loaded or saving items from being renumbered, and detaching the
                // item (null) leaves its number unchanged.
                if (!IsLoading
                && !IsSaving
                && value != null)
                {
                    // The count skips deleted items and this item, whether or not the association
                    // has added it yet. For example, with items A and B live and C deleted, the
                    // new number is 2 + 1 = 3. Removing an item does not renumber the rest, so
                    // gaps can remain.
                    DeclarationGoodsItemNumber = value.ConsignmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                }
            }
        }
    }
}
