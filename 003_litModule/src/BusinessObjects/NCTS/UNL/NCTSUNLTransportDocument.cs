/*
 * Persists one transport document in the UNL discrepancy data. A row can be linked to a
 * consignment, a house consignment or a consignment item through three independent associations.
 * XAF validation requires Type and ReferenceNumber on save, and each raises its own D.E. flag when
 * assigned outside XPO loading and saving. New objects start as Unexpected, and lists show that
 * state through a computed one-character flag.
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
    [XafDisplayName("TransportDocument")]
    public class NCTSUNLTransportDocument : BaseObject, IDiscrepancyType
    {
        public NCTSUNLTransportDocument(Session session) : base(session) { }

        /// <summary>
        /// This runs only for newly created objects; stored documents keep their saved
        /// DiscrepancyType.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = DiscrepancyType.Unexpected;
        }

        /// <summary>
        /// The alias yields the type part, then " - " and the reference number; for example,
        /// ReferenceNumber "R1" ends the text with " - R1".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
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

        /// <summary>
        /// RuleRequiredField blocks saving while Type is null. Because the check runs only in the
        /// Save context, an empty Type can exist in memory until then.
        /// </summary>
        private RDTransportDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField(DefaultContexts.Save)]
        [Index(0)]
        public RDTransportDocumentType Type
        {
            get { return _Type; }
            // TypeDE is raised only for assignments outside loading and saving, so database loads
            // leave the stored flag alone. Reassigning the same type still sets it to true.
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
                if (!IsSaving && !IsLoading)
                {
                    this.TypeDE = true;
                }
            }
        }

        private bool _TypeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in type of transport document")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool TypeDE
        {
            get { return _TypeDE; }
            set { SetPropertyValue(nameof(TypeDE), ref _TypeDE, value); }
        }

        /// <summary>
        /// The column holds up to 70 characters, and the required rule rejects an empty string on
        /// save as well as null.
        /// </summary>
        private string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
                if (!IsSaving && !IsLoading)
                {
                    this.ReferenceNumberDE = true;
                }
            }
        }

        /// <summary>
        /// Index 3 puts this flag directly below ReferenceNumber (Index 2) in the left column,
        /// matching the TypeDE placement after Type.
        /// </summary>
        private bool _ReferenceNumberDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in reference number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool ReferenceNumberDE
        {
            get { return _ReferenceNumberDE; }
            set { SetPropertyValue(nameof(ReferenceNumberDE), ref _ReferenceNumberDE, value); }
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
        /// The flag shows 0 as a blank, 1 as '-', 2 as '+', 3 as '≠', and any other value as '?'.
        /// For example, a document with value 2 shows '+'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        /// <summary>
        /// These three parent links are hidden in the UI. Nothing in this class requires one of
        /// them to be set or prevents several being set at once.
        /// </summary>
        [Association(@"NCTSUNLConsignment - NCTSUNLTransportDocument"), Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        private NCTSUNLConsignment _Consignment;

        [Association(@"NCTSUNLHouseConsignment - NCTSUNLTransportDocument"), Browsable(false)]
        public NCTSUNLHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        private NCTSUNLHouseConsignment _HouseConsignment;

        [Association(@"NCTSUNLConsignmentItem - NCTSUNLTransportDocument"), Browsable(false)]
        public NCTSUNLConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
        private NCTSUNLConsignmentItem _ConsignmentItem;
    }
}
