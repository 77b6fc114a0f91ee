/*
 * A persistent packaging line of an ARR goods shipment item that records, for each field, whether
 * a discrepancy exists. The setters for package type, package count and shipping marks raise their
 * matching "D.E." flag whenever a value is assigned outside XPO loading and saving. Values read
 * from the database therefore leave the flags as stored, while edits mark them. A DiscrepancyType
 * enum is also kept, and a one-character flag derived from it is shown in list views.
 */
using lit.Module.BusinessObjects.NCTS;
namespace lit.Module.BusinessObjects.AES.ARR
{
    using System;
    using System.ComponentModel;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Security;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [XafDisplayName("Packaging")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    public class AESARRPackaging : BaseObject, IDiscrepancyType
    {
        /// <summary>
        /// Each editable field has a paired Boolean "DE" field that marks a discrepancy on that
        /// field.
        /// </summary>
        private int _SequenceNumber;
        private RDKindOfPackages _TypeOfPackages;
        private Boolean _TypeOfPackagesDE;
        private int _NumberOfPackages;
        private Boolean _NumberOfPackagesDE;
        private string _ShippingMarks;
        private Boolean _ShippingMarksDE;
        private DiscrepancyType _DiscrepancyType;
        private AESARRGoodsShipmentItem _GoodsShipmentItem;

        public AESARRPackaging(Session session) : base(session)
        {
        }

        /// <summary>
        /// The display text joins package type, count and shipping marks with " - ", evaluated from
        /// the alias.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName => Convert.ToString(EvaluateAlias("DisplayName"));

        /// <summary>
        /// SequenceNumber is shown in the right column of the detail layout, and this class never
        /// assigns it.
        /// </summary>
        [XafDisplayName("SequenceNumber"), ToolTip("Sequence Number")]
        [Index(1)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public int SequenceNumber { 
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); 
        }

        [XafDisplayName("TypeOfPackages"), ToolTip("Type Of Packages")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Index(0)]
        public RDKindOfPackages TypeOfPackages 
        {
            get => _TypeOfPackages;
            set
            {
                SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
                // XPO assigns persisted values through this setter while loading, so without the
                // guard every loaded record would come back flagged. The result of
                // SetPropertyValue is not checked, which means even assigning the same value sets
                // the flag. No setter here clears a flag; only a direct assignment of false does
                // that.
                if (!IsSaving && !IsLoading)
                {
                    TypeOfPackagesDE = true;
                }
            }
        }

        /// <summary>
        /// This flag appears only in the detail view, in its left column, next to the field it
        /// qualifies.
        /// </summary>
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in type of packages")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public Boolean TypeOfPackagesDE 
        { 
            get => _TypeOfPackagesDE;
            set => SetPropertyValue(nameof(TypeOfPackagesDE), ref _TypeOfPackagesDE, value); 
        }

        [XafDisplayName("NumberOfPackages"), ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages 
        { 
            get => _NumberOfPackages;
            set
            {
                // NumberOfPackages follows the same rule as TypeOfPackages: any assignment outside
                // load or save sets NumberOfPackagesDE.
                SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
                if (!IsSaving && !IsLoading)
                {
                    NumberOfPackagesDE = true;
                }
            }
        }

        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in number of packages")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public Boolean NumberOfPackagesDE 
        { 
            get => _NumberOfPackagesDE;
            set => SetPropertyValue(nameof(NumberOfPackagesDE), ref _NumberOfPackagesDE, value); 
        }

        /// <summary>
        /// The shipping marks are labelled "Code" in the UI and must be filled before save. They
        /// hold up to 512 characters in a single-row editor.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(512)]
        [Index(2), VisibleInListView(true)]
        [ModelDefault("RowCount", "1")]
        public string ShippingMarks 
        { 
            get => _ShippingMarks;
            set
            {
                // Any edit outside load or save sets ShippingMarksDE.
                SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
                if (!IsSaving && !IsLoading)
                {
                    ShippingMarksDE = true;
                }
            }
        }

        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in shipping marks")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(5)]
        public Boolean ShippingMarksDE 
        { 
            get => _ShippingMarksDE;
            set => SetPropertyValue(nameof(ShippingMarksDE), ref _ShippingMarksDE, value); 
        }

        /// <summary>
        /// DiscrepancyType is edited only in the detail view, and the list view shows it through
        /// DiscrepancyTypeFlag.
        /// </summary>
        [XafDisplayName("DiscrepancyType"), ToolTip("Discrepancy type")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get => _DiscrepancyType;
            set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value);
        }

        /// <summary>
        /// The iif maps the stored numeric value of DiscrepancyType to a character: 0 gives a
        /// space, 1 gives "-", 2 gives "+", 3 gives "≠", and any other value gives "?". For
        /// example, a stored value of 2 shows "+". The mapping uses numbers, so renumbering the
        /// enum members changes which flag appears.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F."), ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        [Size(1)]
        public string DiscrepancyTypeFlag 
        {
            get => Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag"));
        }

        /// <summary>
        /// The owning goods shipment item, hidden in the UI.
        /// </summary>
        [Association("AESARRGoodsShipmentItem - AESARRPackaging")]
        [Browsable(false)]
        public AESARRGoodsShipmentItem GoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
