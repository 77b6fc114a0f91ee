/*
 * Defines a stored manifest item that belongs to a manifest header and owns a collection of
 * customs data. Attaching it to a header assigns the next item number. Class-level criteria rules
 * checked on save require that number to lie within the header's item count. Further rules require
 * positive gross mass, and require the package count and gross mass to equal the sums over the
 * customs data. A unique-value rule keeps the customs data sequence numbers distinct.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Xpo;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable DX8585 // Obsolete methods should not be used
namespace lit.Module.BusinessObjects.AES.MAN
{
    // All rules run in the Save context with Error severity. SkipNullOrEmptyValues = false makes
    // the sum rules run even when the values are empty. Wherever an equality rule holds, its
    // matching ">=" rule holds too. For example, customs data with 3 and 4 packages need
    // NumberOfPackages = 7, and gross masses of 10.5 and 2.25 need GrossMass = 12.75.
    [XafDisplayName("ConsignmentItem")]
    [DefaultProperty("DeclarationGoodsItemNumber")]
    [RuleCriteria("AESMAN-R0887-mi", DefaultContexts.Save, "ManifestItemNumber > 0 And ManifestItemNumber <= Header.ManifestItem.Count()", Name = "R0887", CustomMessageTemplate = "PE Broj stavke manifesta mora biti veći od 0 i manji od ili jednak ukupnom broja stavki na manifestu. U više različitih stavki manifesta se ne smije deklarirati ista vrijednost.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESMAN-mi-GrossMass", DefaultContexts.Save, "GrossMass > 0 ", Name = "GrossMass", UsedProperties = "GrossMass", CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa mora biti veća od nule.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESMAN-R0233-mi-NumberOfPackages", DefaultContexts.Save, "NumberOfPackages >= CustomsData.sum(NumberOfPackages)", UsedProperties = "NumberOfPackages,CustomsData", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Broj pakiranja mora biti jednak ili veći od zbroja podataka unesenih na nivou carinskog podatka.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESMAN-NPXXX-mi-NumberOfPackages", DefaultContexts.Save, "NumberOfPackages = CustomsData.sum(NumberOfPackages)", UsedProperties = "NumberOfPackages,CustomsData", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Broj paketa na nivou prijevozne isprave ne odgovara sumi broja paketa svih pripadajućih pošiljki.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESMAN-R0232-mi-GrossMass", DefaultContexts.Save, "GrossMass >= CustomsData.sum(GrossMass)", UsedProperties = "GrossMass,CustomsData", SkipNullOrEmptyValues = false, CustomMessageTemplate = "PE 18 04 Bruto masa mora biti jednak ili veći od zbroja podataka unesenih na nivou carinskog podatka.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("AESMAN-NP001-mi-GrossMass", DefaultContexts.Save, "GrossMass = CustomsData.sum(GrossMass)", UsedProperties = "GrossMass,CustomsData", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Zbroj bruto mase po stavkama mora biti jednak bruto masi na razini pošiljke.", ResultType = ValidationResultType.Error)]
    public class AESMANManifestItem : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://supportcenter.devexpress.com/ticket/details/e1864).
    {
        public AESMANManifestItem(Session session) : base(session) { }
        // In XPO, AfterConstruction runs only for newly created objects, not for objects loaded
        // from the database. Here it only calls the base.
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        // The delete and save hooks only forward to the base implementation. Any added logic
        // should keep the base call.
        protected override void OnDeleted() {
            base.OnDeleted();
        }
        protected override void OnDeleting() {
            base.OnDeleting();
        }

        protected override void OnSaving() {
            base.OnSaving();
        }

        // The caption is the item number as text, produced by the alias. The cast returns null if
        // the result is not a string.
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(ManifestItemNumber)")]
        public string DisplayName {
            get {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        // Assigned when the item is attached to a Header, and excluded from cloning so a copy gets
        // its own position. R0887 checks at save that it is above zero and within the header's
        // item count.
        int _ManifestItemNumber;
        // The Appearance rule disables this editor only in the view whose ID matches the named
        // context. Elsewhere the number stays editable.
        [XafDisplayName("ManifestItemNumber")]
        [ToolTip("Manifest Item Number")]
        [Appearance("ManifestItemNumberDisabled", AppearanceItemType = "ViewItem", Enabled = false, Context = "AESManifestItemNumber_DetailView")]
        [NonCloneable]
        public int ManifestItemNumber
        {
            get { return _ManifestItemNumber; }
            set { SetPropertyValue<int>(nameof(ManifestItemNumber), ref _ManifestItemNumber, value); }
        }

        // A required save rule and a 35-character column. The value is shown only in the detail
        // view.
        string _TransportDocumentReference;
        [XafDisplayName("TransportDocumentReference")]
        [ToolTip("Transport document reference")]
        [Size(35)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string TransportDocumentReference
        {
            get { return _TransportDocumentReference; }
            set { SetPropertyValue<string>(nameof(TransportDocumentReference), ref _TransportDocumentReference, value); }
        }

        string _ShippingMarks;
        [XafDisplayName("ShippingMarks")]
        [ToolTip("Shipping Marks")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ShippingMarks
        {
            get { return _ShippingMarks; }
            set { SetPropertyValue<string>(nameof(ShippingMarks), ref _ShippingMarks, value); }
        }

        // Index 0 and 1 order the package kind and the count in the views. Only the kind has a
        // required rule.
        RDKindOfPackages _TypeOfPackages;
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            set { SetPropertyValue<RDKindOfPackages>(nameof(TypeOfPackages), ref _TypeOfPackages, value); }
        }

        // The class-level equality rule compares this count against the sum of NumberOfPackages
        // across the customs data.
        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("Number of packages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue<int>(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        // Must be greater than zero and equal the customs data sum. It is displayed with up to six
        // decimals and edited with a three-decimal mask.
        decimal _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [ModelDefault("DisplayFormat", "0.######")]
        [ModelDefault("EditMask", "n3")]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue<decimal>(nameof(GrossMass), ref _GrossMass, value); }
        }

        // An optional reference to a goods nomenclature entry. No rule requires it.
        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code (Harmonized System sub-heading code)")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); }
        }

        string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512), ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue<string>(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        // Aggregated makes the customs data owned parts of this item: they are edited inside it
        // and deleted with it. The unique rule requires SequenceNumber to differ among the entries
        // of this collection.
        [Association("AESMANManifestItem - AESMANCustomsData"), Aggregated]
        [RuleUniqueValue("AESMAN-R0987-CustomsData", DefaultContexts.Save, Name = "R0987", TargetPropertyName = "SequenceNumber", CustomMessageTemplate = "SequenceNumber is the sequential number of the listed items in this message.", ResultType = ValidationResultType.Error)]
        public XPCollection<AESMANCustomsData> CustomsData
        {
            get { return GetCollection<AESMANCustomsData>(nameof(CustomsData)); }
        }


        // Hidden owner link. Its association name must match the header's ManifestItem collection.
        AESMANHeader _Header;
        [Association("AESMANHeader - AESMANManifestItem"), Browsable(false)]
        public AESMANHeader Header
        {
            get { return _Header; }
            set
            {
                SetPropertyValue<AESMANHeader>(nameof(Header), ref _Header, value);
                // The guard keeps a stored item number from being recounted during load or save. A
                // null header leaves the number unchanged.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // The header's live items other than this one are counted, plus one. For
                    // example, three live items give number 4. Unlike the routing-country setter,
                    // this assigns the number even when it already has that value.
                    ManifestItemNumber = value.ManifestItem.Where(x => x.IsDeleted == false && x != this).Count() + 1;
                }
            }
        }
    }
}
