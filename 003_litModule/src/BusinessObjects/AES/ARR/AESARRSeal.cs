/*
 * Stores one seal identifier belonging to a transport equipment record, together with its
 * discrepancy marking. Setting Identifier outside XPO loading and saving turns IdentifierDE on, so
 * only edits made after the object is loaded count as discrepancies. DiscrepancyType is persisted,
 * and DiscrepancyTypeFlag turns it into a symbol for the list view. Seals are owned by
 * AESARRTransportEquipment through its aggregated Seal collection, so they are deleted along with
 * their equipment.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.BusinessObjects.AES.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [DevExpress.ExpressApp.DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [XafDisplayName("Seal")]
    public class AESARRSeal : BaseObject, IDiscrepancyType
    {
        public AESARRSeal(Session session) : base(session)
        {
        }

        /// <summary>
        /// With a single argument, concat simply yields Identifier as the display text.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Identifier)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber"), ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value);
        }

        private string _Identifier;
        /// <summary>
        /// Because ResultType is Warning, an empty identifier is reported on save but can be
        /// ignored by the user instead of blocking it. Size(20) caps the column at twenty
        /// characters.
        /// </summary>
        [XafDisplayName("Identifier"), ToolTip("Identifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(20)]
        public string Identifier
        {
            get => _Identifier;
            set
            {
                SetPropertyValue(nameof(Identifier), ref _Identifier, value);
                // Values assigned while the object is loading or committing leave IdentifierDE
                // untouched. Any other assignment, including one with an unchanged value, sets it.
                if (!IsSaving && !IsLoading)
                {
                    this.IdentifierDE = true;
                }
            }
        }

        private bool _IdentifierDE;
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in ")]
        public bool IdentifierDE { get => _IdentifierDE; set => SetPropertyValue(nameof(IdentifierDE), ref _IdentifierDE, value); }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType"), ToolTip("Discrepancy type")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType { get => _DiscrepancyType; set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }

        /// <summary>
        /// Uses the same mapping as the other discrepancy-aware objects: for example, 2 shows '+'
        /// and an unknown value shows '?'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F."), ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag => Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag"));

        /// <summary>
        /// Must carry the same association name as the Seal collection on the equipment side.
        /// </summary>
        [Association("AESARRTransportEquipment - AESARRSeal"), Browsable(false)]
        public AESARRTransportEquipment TransportEquipment
        {
            get => _TransportEquipment;
            set => SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
        }

        private AESARRTransportEquipment _TransportEquipment;
    }
}
