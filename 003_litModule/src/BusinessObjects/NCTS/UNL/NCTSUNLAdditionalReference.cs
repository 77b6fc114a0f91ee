/*
 * Stores one additional reference of a transit record as an XPO object and marks discrepancies
 * field by field. A new object starts as Unexpected. After that, any assignment to Code or
 * ReferenceNumber outside XPO loading and saving raises the matching D.E. flag, and nothing here
 * lowers it again. DisplayName and DiscrepancyTypeFlag are not stored; each is evaluated from its
 * PersistentAlias expression through EvaluateAlias. Three separate associations can attach the
 * object to a consignment, a house consignment or a consignment item.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Validation;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    [DefaultProperty("DisplayName")]
    [XafDisplayName("AdditionalReference")]
    public class NCTSUNLAdditionalReference : BaseObject, IDiscrepancyType
    {
        public NCTSUNLAdditionalReference(Session session) : base(session) { }

        /// <summary>
        /// XPO runs AfterConstruction only for objects created in code, not for objects loaded from
        /// the database, so a stored DiscrepancyType is never overwritten here.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = lit.Module.BusinessObjects.NCTS.DiscrepancyType.Unexpected;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias(@"concat(Code,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias("DisplayName"));
            }
        }

        /// <summary>
        /// An ordering number only: unlike Code and ReferenceNumber, its setter raises no D.E.
        /// flag.
        /// </summary>
        int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value);
        }

        RDAdditionalReference _Code;
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public RDAdditionalReference Code
        {
            get => _Code;
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
                // The guard keeps XPO's own assignments during loading and saving from raising the
                // flag; without it, every object read from the database would come up flagged. Any
                // other assignment raises it, even one that repeats the old value, because the
                // result of SetPropertyValue is not checked.
                if (!IsSaving && !IsLoading)
                {
                    CodeDE = true;
                }
            }
        }

        bool _CodeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in type of identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool CodeDE
        {
            get => _CodeDE;
            set => SetPropertyValue(nameof(CodeDE), ref _CodeDE, value);
        }

        string _ReferenceNumber;
        /// <summary>
        /// The save rule's pattern describes a value that starts and ends with a character outside
        /// the Unicode separator class, such as "AB 12". A single non-space character matches
        /// through the first part alone. A breach is reported as a warning, not as an error.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference number")]
        [RuleRegularExpression("NCTSUNL-AddRef", DefaultContexts.Save, @"\P{Z}(.*\P{Z})?", Name = "AlphaNumeric_MAX70_NoSpaces", CustomMessageTemplate = "Podatak u polju mora biti upisan bez praznih mjesta", ResultType = ValidationResultType.Warning)]
        [Size(70)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
                if (!IsSaving && !IsLoading)
                {
                    ReferenceNumberDE = true;
                }
            }
        }

        bool _ReferenceNumberDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in reference number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool ReferenceNumberDE
        {
            get => _ReferenceNumberDE;
            set => SetPropertyValue(nameof(ReferenceNumberDE), ref _ReferenceNumberDE, value);
        }

        DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get => _DiscrepancyType;
            set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value);
        }

        /// <summary>
        /// Mapping, tested in order: 0 gives a blank, 1 gives '-', 2 gives '+', 3 gives '≠', and
        /// any other value gives '?'.
        /// </summary>
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag
        {
            get
            {
                // Convert.ToString turns a null result into an empty string, whereas the cast in
                // DisplayName would pass null through.
                return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag)));
            }
        }

        /// <summary>
        /// The three parent links are independent, and this class does not require exactly one of
        /// them to be set. XPO pairs each end with the parent's collection by the Association name,
        /// so the names must match on both sides.
        /// </summary>
        [Association("NCTSUNLConsignment - NCTSUNLAdditionalReference")]
        [Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get => _Consignment;
            set => SetPropertyValue(nameof(Consignment), ref _Consignment, value);
        }
        NCTSUNLConsignment _Consignment;

        [Association("NCTSUNLHouseConsignment - NCTSUNLAdditionalReference")]
        [Browsable(false)]
        public NCTSUNLHouseConsignment HouseConsignment
        {
            get => _HouseConsignment;
            set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
        }
        NCTSUNLHouseConsignment _HouseConsignment;

        [Association("NCTSUNLConsignmentItem - NCTSUNLAdditionalReference")]
        [Browsable(false)]
        public NCTSUNLConsignmentItem ConsignmentItem
        {
            get => _ConsignmentItem;
            set => SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value);
        }
        NCTSUNLConsignmentItem _ConsignmentItem;
    }
}
