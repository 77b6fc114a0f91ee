/*
 * Persists one packaging line under a consignment item in the UNL discrepancy data.
 * TypeOfPackages, NumberOfPackages and ShippingMarks each raise their own D.E. flag when assigned
 * outside XPO loading and saving, so the detail view shows which of them were touched.
 * DiscrepancyType, set to Unexpected for new objects, classifies the whole row, and list views
 * render it through a computed one-character flag.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Packaging")]
    public class NCTSUNLPackaging : BaseObject, IDiscrepancyType
    {
        public NCTSUNLPackaging(Session session) : base(session) { }

        /// <summary>
        /// This applies to new objects only. Because it runs before any field is assigned, code
        /// that fills a fresh object afterwards raises every D.E. flag it touches.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = DiscrepancyType.Unexpected;
        }

        /// <summary>
        /// For example, NumberOfPackages 10 and ShippingMarks "ABC" give the type part followed by
        /// " - 10 - ABC", recomputed on each read.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        private RDKindOfPackages _TypeOfPackages;
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            // The flag is written after SetPropertyValue and only when XPO is neither loading nor
            // saving, so values read from the database leave TypeOfPackagesDE as stored. Assigning
            // an unchanged value still sets it to true.
            set
            {
                SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
                if (!IsSaving && !IsLoading)
                {
                    this.TypeOfPackagesDE = true;
                }
            }
        }

        /// <summary>
        /// Each D.E. flag takes the odd Index just after its field in the left column, which pairs
        /// them visually in the detail view.
        /// </summary>
        private bool _TypeOfPackagesDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in type of packages")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool TypeOfPackagesDE
        {
            get { return _TypeOfPackagesDE; }
            set { SetPropertyValue(nameof(TypeOfPackagesDE), ref _TypeOfPackagesDE, value); }
        }

        /// <summary>
        /// NumberOfPackages is an int, so an unset value reads 0, and assigning 0 still raises
        /// NumberOfPackagesDE.
        /// </summary>
        private int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set
            {
                SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
                if (!IsSaving && !IsLoading)
                {
                    this.NumberOfPackagesDE = true;
                }
            }
        }

        private bool _NumberOfPackagesDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in number of packages")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool NumberOfPackagesDE
        {
            get { return _NumberOfPackagesDE; }
            set { SetPropertyValue(nameof(NumberOfPackagesDE), ref _NumberOfPackagesDE, value); }
        }

        /// <summary>
        /// The text is stored in up to 512 characters. ModelDefault RowCount 1 keeps the detail
        /// editor to a single line despite that length, and the property is explicitly shown in
        /// list views.
        /// </summary>
        private string _ShippingMarks;
        [XafDisplayName("ShippingMarks")]
        [ToolTip("ShippingMarks")]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [VisibleInListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(4)]
        public string ShippingMarks
        {
            get { return _ShippingMarks; }
            set
            {
                SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
                if (!IsSaving && !IsLoading)
                {
                    this.ShippingMarksDE = true;
                }
            }
        }

        private bool _ShippingMarksDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in shipping marks")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(5)]
        public bool ShippingMarksDE
        {
            get { return _ShippingMarksDE; }
            set { SetPropertyValue(nameof(ShippingMarksDE), ref _ShippingMarksDE, value); }
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get { return _DiscrepancyType; }
            set { SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }
        }

        /// <summary>
        /// The flag is computed from the enum's number: 0 gives a blank, 1 '-', 2 '+', 3 '≠', and
        /// anything else '?'. Size(1) matches the single character this expression returns.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        [Size(1)]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        /// <summary>
        /// This hidden parent link means the packaging row belongs to at most one consignment item
        /// through this association.
        /// </summary>
        [Association(@"NCTSUNLConsignmentItem - NCTSUNLPackaging"), Browsable(false)]
        public NCTSUNLConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
        private NCTSUNLConsignmentItem _ConsignmentItem;
    }
}
