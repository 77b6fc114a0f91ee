/*
 * Represents one packaging line: the kind of packages, their count and the shipping marks. Each
 * line links to a goods shipment item and, separately, to a header. Each time a packaging object
 * is saved, it asks the header reached through its item and shipment to recompute that header's
 * totals. Edits made in the inline list therefore reach the header without a separate call.
 */
namespace lit.Module.BusinessObjects
{
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Packaging")]

    public class HRAIS2H1H5Packaging : BaseObject
    {
        public HRAIS2H1H5Packaging(Session session)
            : base(session) { }

        /// <summary>
        /// base.OnSaving runs first, so the framework's own save preparation happens before the
        /// totals pass.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();

            // Recalculation runs only when both the item and its shipment are set. A packaging
            // line with no item skips it.
            if (this.HRAIS2H1H5GoodsShipmentItem != null && this.HRAIS2H1H5GoodsShipmentItem.GoodsShipment != null)
            {
                try
                {
                    // The header used here is the one reached through the shipment, not this
                    // object's own HRAIS2H1H5Header reference.
                    this.HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.UpdateTotals();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The caption joins type, count and marks with ' - '. For example, type P, count 3 and
        /// marks M give "P - 3 - M".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private RDKindOfPackages _TypeOfPackages;
        /// <summary>
        /// Index 0 to 2 fix the list-view column order as type, count, marks. An empty type gives a
        /// save warning.
        /// </summary>
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [Index(0)]
        [VisibleInListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDKindOfPackages TypeOfPackages
        {
            get { return this._TypeOfPackages; }
            set { SetPropertyValue(nameof(this.TypeOfPackages), ref this._TypeOfPackages, value); }
        }

        private int _NumberOfPackages;
        /// <summary>
        /// There is no required rule, so an unset count stays 0 and saves without a warning. The
        /// "d" edit mask accepts whole numbers.
        /// </summary>
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [ModelDefault("EditMask", "d")]
        [Index(1)]
        [VisibleInListView(true)]
        public int NumberOfPackages
        {
            get { return this._NumberOfPackages; }
            set { SetPropertyValue(nameof(this.NumberOfPackages), ref this._NumberOfPackages, value); }
        }

        private string _ShippingMarks;
        /// <summary>
        /// Shown under the caption "Code". Size(512) sets the column length, and RowCount 1 gives a
        /// single-line editor.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [Size(512)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [ModelDefault("RowCount", "1")]
        [Index(2)]
        [VisibleInListView(true)]
        public string ShippingMarks
        {
            get { return this._ShippingMarks; }
            set { SetPropertyValue(nameof(this.ShippingMarks), ref this._ShippingMarks, value); }
        }

        private HRAIS2H1H5GoodsShipmentItem _HRAIS2H1H5GoodsShipmentItem;
        /// <summary>
        /// Hidden in all views. It is filled when the line is added to the item's collection with
        /// the matching association name.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5Packaging")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get { return this._HRAIS2H1H5GoodsShipmentItem; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5GoodsShipmentItem), ref this._HRAIS2H1H5GoodsShipmentItem, value); }
        }

        private HRAIS2H1H5Header _HRAIS2H1H5Header;
        /// <summary>
        /// A direct header link, hidden in all views. OnSaving does not read it.
        /// </summary>
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Packaging")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get { return this._HRAIS2H1H5Header; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5Header), ref this._HRAIS2H1H5Header, value); }
        }
    }
}
