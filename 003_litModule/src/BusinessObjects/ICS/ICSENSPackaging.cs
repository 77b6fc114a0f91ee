/*
 * Persistent packaging line of an ICSENSGoodsItem that records the kind, count and marks of its
 * packages. Before each save it asks the header, reached through the goods item, to recompute its
 * totals, so header figures follow package edits. Its caption is built from the three package
 * fields.
 */
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using System;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects.ICS
{
    [DefaultListViewOptions(masterDetailMode: DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, allowLinkUnlink: true, newItemRowPosition: DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [DefaultProperty(name: nameof(DisplayName))]
    [XafDisplayName(_name: "Packaging")]
    public class ICSENSPackaging : BaseObject
    {
        public ICSENSPackaging(Session session) : base(session) { }

        /// <summary>
        /// Base logic runs first. The header totals are then refreshed only when both the goods
        /// item and its header are set.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if ((GoodsItem?.Header) != null)
            {
                // Any exception from UpdateTotals is discarded here, so a failure there never
                // stops the packaging record from being saved.
                try
                {
                    GoodsItem?.Header?.UpdateTotals();
                }
                catch (Exception)
                {

                }
            }
        }

        [VisibleInListView(isVisible: false)]
        [PersistentAlias(expression: "concat(KindOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get => (string)(EvaluateAlias(aliasName: nameof(DisplayName)));
        }
        RDKindOfPackages _KindOfPackages;
        [ToolTip(_text: "Kind Of Packages")]
        [XafDisplayName(_name: "KindOfPackages")]
        [Index(value: 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDKindOfPackages KindOfPackages
        {
            get => _KindOfPackages;
            set => SetPropertyValue(name: nameof(KindOfPackages), ref _KindOfPackages, value);
        }
    
        /// <summary>
        /// No rule is attached to this field, so an unset count is stored as 0.
        /// </summary>
        int _NumberOfPackages;
        [ToolTip(_text: "Number Of Packages or Pieces")]
        [XafDisplayName(_name: "NumberOfPackagesPieces")]
        [Index(value: 1)]
        public int NumberOfPackages
        {
            get => _NumberOfPackages;
            set => SetPropertyValue(name: nameof(NumberOfPackages), ref _NumberOfPackages, value);
        }
    
        string _ShippingMarks;
        [ToolTip(_text: "Marks & numbers of packages (long)")]
        [XafDisplayName(_name: "Marks")]
        [Index(value: 2)]
        [Size(value: 512)]
        [ModelDefault("RowCount", "1")]
        [VisibleInListView(isVisible:true)]
        public string ShippingMarks
        {
            get => _ShippingMarks;
            set => SetPropertyValue(name: nameof(ShippingMarks), ref _ShippingMarks, value);
        }
    
        ICSENSGoodsItem _GoodsItem;
        /// <summary>
        /// This link is not marked Browsable(false), so the owning goods item stays visible in
        /// views. Changing it also changes which header OnSaving updates.
        /// </summary>
        [Association("ICSGoodsItem - ICSPackaging")]
        public ICSENSGoodsItem GoodsItem
        {
            get => _GoodsItem;
            set => SetPropertyValue(name: nameof(GoodsItem), ref _GoodsItem, value);
        }
    }
}
