/*
 * Stores one supporting document of a transit record as an XPO object and tracks per-field
 * discrepancies. A new document starts as Unexpected. Assigning Type or ReferenceNumber outside
 * XPO loading and saving raises the matching D.E. flag, while ComplementOfInformation and
 * SequenceNumber raise none. DisplayName and DiscrepancyTypeFlag are computed through
 * EvaluateAlias from PersistentAlias expressions. Three independent associations can attach the
 * document to a consignment, a house consignment or a consignment item.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    [DefaultProperty("DisplayName")]
    [XafDisplayName("SupportingDocument")]
    public class NCTSUNLSupportingDocument : BaseObject, IDiscrepancyType
    {
        public NCTSUNLSupportingDocument(Session session) : base(session) { }

        /// <summary>
        /// XPO calls this only for newly created objects, not for loaded ones, so a persisted
        /// DiscrepancyType survives reloading.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = lit.Module.BusinessObjects.NCTS.DiscrepancyType.Unexpected;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias(@"concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias("DisplayName"));
            }
        }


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

        RDSupportingDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Supporting Document Type")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public RDSupportingDocumentType Type
        {
            get => _Type;
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
                // XPO's own assignments during loading and saving must not flag a discrepancy;
                // without the guard, every loaded document would appear flagged. Any other
                // assignment sets TypeDE, even if it repeats the current value, and this setter
                // never clears it.
                if (!IsSaving && !IsLoading)
                {
                    TypeDE = true;
                }
            }
        }

        bool _TypeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in type of document")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool TypeDE
        {
            get => _TypeDE;
            set => SetPropertyValue(nameof(TypeDE), ref _TypeDE, value);
        }

        string _ReferenceNumber;
        /// <summary>
        /// Unlike ReferenceNumber in NCTSUNLAdditionalReference, this one has no save-time pattern
        /// rule. Only Size(70) limits it, as the column length.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [Size(70)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
                // Same guard as Type: only assignments outside XPO loading and saving raise
                // ReferenceNumberDE.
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

        /// <summary>
        /// A free-text note limited to 35 characters by its column size. Its setter has no D.E.
        /// flag, so edits here are not marked as discrepancies.
        /// </summary>
        string _ComplementOfInformation;
        [XafDisplayName("ComplementOfInformation")]
        [ToolTip("Complement of information")]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(4)]
        public string ComplementOfInformation
        {
            get => _ComplementOfInformation;
            set => SetPropertyValue(nameof(ComplementOfInformation), ref _ComplementOfInformation, value);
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
                // Convert.ToString turns a null result into an empty string, whereas DisplayName's
                // cast would return null.
                return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag)));
            }
        }

        /// <summary>
        /// No rule in this class requires exactly one of the three parent links. Each Association
        /// name must match the collection on the parent class for XPO to join the two ends.
        /// </summary>
        [Association("NCTSUNLConsignment - NCTSUNLSupportingDocument")]
        [Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get => _Consignment;
            set => SetPropertyValue(nameof(Consignment), ref _Consignment, value);
        }
        NCTSUNLConsignment _Consignment;

        [Association("NCTSUNLHouseConsignment - NCTSUNLSupportingDocument")]
        [Browsable(false)]
        public NCTSUNLHouseConsignment HouseConsignment
        {
            get => _HouseConsignment;
            set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
        }
        NCTSUNLHouseConsignment _HouseConsignment;

        [Association("NCTSUNLConsignmentItem - NCTSUNLSupportingDocument")]
        [Browsable(false)]
        public NCTSUNLConsignmentItem ConsignmentItem
        {
            get => _ConsignmentItem;
            set => SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value);
        }
        NCTSUNLConsignmentItem _ConsignmentItem;
    }
}
