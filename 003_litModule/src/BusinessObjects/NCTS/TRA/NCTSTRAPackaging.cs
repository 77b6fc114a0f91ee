/*
 * Describes one packaging line of a consignment item: a package kind, a package count and shipping
 * marks. Saving a row asks the header reached through item, house consignment and consignment to
 * recompute its totals, so values entered here feed the header figures. Index attributes fix the
 * column order as kind, count, marks.
 */
namespace lit.Module.BusinessObjects.NCTS.TRA {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System;
    using System.ComponentModel;

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Packaging")]
    public class NCTSTRAPackaging : BaseObject {
        // Fields...
        private RDKindOfPackages _TypeOfPackages;
        private int _NumberOfPackages;
        private string _ShippingMarks;
        private NCTSTRAConsignmentItem _ConsignmentItem;
        public NCTSTRAPackaging(Session session) : base(session) {

        }

        /// <summary>
        /// base.OnSaving runs before the totals step, which happens only when the whole chain from
        /// item to header exists. A row with no item, or whose item has no house consignment, skips
        /// the update. Any exception thrown by UpdateTotals is caught and discarded, so the
        /// packaging row itself is still saved.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            //UpdateTotals
            if (this.ConsignmentItem?.HouseConsignment?.Consignment?.Header != null) {
                try {
                    this.ConsignmentItem?.HouseConsignment?.Consignment?.Header?.UpdateTotals();
                }
                catch (Exception) {
                }
            }
        }

        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        [VisibleInListView(false)]
        public string DisplayName {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }


        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDKindOfPackages TypeOfPackages {
            get { return _TypeOfPackages; }
            set { SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value); }
        }

        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages {
            // A plain int with no validation attribute, so a new row starts at 0.
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        /// <summary>
        /// Shown under the caption Code although it stores the shipping marks, in a 512-character
        /// single-line editor.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [Index(2)]
        [VisibleInListView(true)]
        public string ShippingMarks {
            get { return _ShippingMarks; }
            set { SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value); }
        }

        /// <summary>
        /// Unlike the owner links in the sibling classes, this one is not marked Browsable(false),
        /// so the owning item can appear in generic views.
        /// </summary>
        [Association(@"NCTSTRAConsignmentItem - NCTSTRAPackaging")]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }
}
