/*
 * Stores one packaging entry of a goods item: the kind of package, the package count and the
 * shipping marks. It is tied to the item through the aggregated association behind the item's
 * Packaging collection. The kind and the marks are required on save; the count is not checked.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.Reflection;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base.General;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Edited inline in an editable list, with the new row at the bottom.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Packaging")]
    public class HRAIS2I2Packaging : DevExpress.Persistent.BaseImpl.BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public HRAIS2I2Packaging(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Caption that joins the package kind and the package count with " - ", evaluated from the
        /// stored fields.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        private RDKindOfPackages _TypeOfPackages;
        [XafDisplayName(@"TypeOfPackages")]
        [ToolTip(@"Type Of Packages")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            set { SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value); }
        }
        private int _NumberOfPackages;
        [XafDisplayName(@"NumberOfPackages")]
        [ToolTip(@"NumberOfPackages")]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }
        /// <summary>
        /// Shown with the caption Code. It holds up to 512 characters in a two-row editor.
        /// </summary>
        private string _ShippingMarks;
        [XafDisplayName(@"Code")]
        [ToolTip(@"Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string ShippingMarks
        {
            get { return _ShippingMarks; }
            set { SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value); }
        }

        /// <summary>
        /// Back-reference for the goods item's Packaging collection; assigning it places this entry
        /// in that collection.
        /// </summary>
        private HRAIS2I2GoodsShipmentItem _GoodsShipmentItem;
        [Association(@"HRAIS2I2GoodsShipmentItem - HRAIS2I2Packaging")]
        public HRAIS2I2GoodsShipmentItem HRAIS2I2GoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(HRAIS2I2GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }
}
