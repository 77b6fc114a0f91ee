/*
 * Defines a stored record for one packaging line of a consignment item. It holds a package kind, a
 * package count and shipping marks, which the Index attributes order in the views. The kind and
 * the marks are required on save. Its caption joins all three values.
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
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewAndDetailView, true, NewItemRowPosition.Top)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Packaging")]
    public class AESEXTPackaging : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://supportcenter.devexpress.com/ticket/details/e1864).
    {
        public AESEXTPackaging(Session session) : base(session) { }
        /// <summary>
        /// Unlike its sibling classes, this caption is only hidden from the list view, so it can
        /// still appear in the detail view.
        /// </summary>
        [VisibleInListView(false), PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        /// <summary>
        /// Index 0 puts the package kind first in the views. The kind is required when the record
        /// is saved.
        /// </summary>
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

        /// <summary>
        /// The count has no validation rule here. A new record starts at 0, and 0 can be saved.
        /// </summary>
        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue<int>(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        /// <summary>
        /// The field is labelled "Code" in the UI while storing the shipping marks. It holds up to
        /// 512 characters in a one-row editor and must be non-empty on save.
        /// </summary>
        string _ShippingMarks;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(512), ModelDefault("RowCount", "1")]
        [Index(2)]
        [VisibleInListView(true)]
        public string ShippingMarks
        {
            get { return _ShippingMarks; }
            set { SetPropertyValue<string>(nameof(ShippingMarks), ref _ShippingMarks, value); }
        }

        AESEXTConsignmentItem _ConsignmentItem;
        /// <summary>
        /// This association omits Browsable(false), so the item link stays visible in the views,
        /// unlike the other child records.
        /// </summary>
        [Association("AESEXTConsignmentItem - AESEXTPackaging")]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue<AESEXTConsignmentItem>(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }

    }
}
